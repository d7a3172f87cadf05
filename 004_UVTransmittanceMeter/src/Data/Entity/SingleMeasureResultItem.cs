/*
 * Holds one measurement row for display, with results as formatted strings and a new GUID for each
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace UV_TransmittanceMeter.Data.Entity
{
    public class SingleMeasureResultItem
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();
        public string SampleName { get; set; }
        public string TestName { get; set; }
        public string CreateTime { get; set; }
        public int Number { get; set; }
        public string UPF { get; set; }
        public string AvgTransSpectrum { get; set; }
        public string UVA { get; set; }
        public string UVB { get; set; }
        public string UVACut { get; set; }
        public string UVBCut { get; set; }
        public string UVCut { get; set; }
        [Browsable(false)]
        public List<float> Spectrums { get; set; }
        [Browsable(false)]
        public List<float> Wavelengths { get; set; }
    }
}
