/*
 * Groups the measurements taken for one named sample under one standard, and numbers each
 * measurement as it is added.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils.Extensions;
using ProtoBuf;
using Spectrophotometer.Entitys;
using UV_TransmittanceMeter.Domain;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    public class SampleResult
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();

        public DateTimeOffset CreateTime { get; set; } = DateTimeOffset.Now;

        public List<MeasureResult> MeasureResults { get; set; } = new List<MeasureResult>();
    
        public string Name { get; set; }

        public EnumStandard Standard { get; set; }

        public int measureNumber = 1;

        public void AddMeasureResultAndGenerateName(params MeasureResult[] measureResults)
        {
            measureResults.ForEach(v =>
            {
                // measureNumber starts at 1 and is only increased here. Adding two results to a
                // new sample passes 1 and then 2 and leaves it at 3, so numbers are never reused
                // within the sample.
                v.TestName = UserCaseCreateTestName.Invoke(measureNumber++, 4);
                MeasureResults.Add(v);
            });
        }
    }
}
