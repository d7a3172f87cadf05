/*
 * Groups the measurements of one sample under a name, a standard and a creation time; each
 * instance gets a new GUID and starts with an empty measurement list.
 */
using System;
using System.Collections.Generic;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class SampleResult
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();
        public string Name { get; set; }
        public DateTimeOffset CreateTime { get; set; } = DateTimeOffset.Now;
        public EnumStandard Standard { get; set; }
        public List<MeasureResult> MeasureResults { get; set; } = new List<MeasureResult>();
    }
}
