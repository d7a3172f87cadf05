/*
 * Adds an ID, a creation time, a test name and cached calculation results to the instrument's
 * measurement result. A result can be rebuilt from a stored ProjectData.MeasureData and can
 * compute its metrics for a chosen standard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using Spectrophotometer.Entitys;
using UV_TransmittanceMeter.Tool;
using static UV_TransmittanceMeter.Data.Entity.ProjectData;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    [ProtoContract()]
    public class MeasureResult : UVTransmittanceMeterMeasureResult
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();

        public DateTimeOffset CreateTime { get; set; } = DateTimeOffset.Now;

        public MeasureResult() { }

        public MeasureResult(MeasureData measureData) 
        {
            // Rebuilding keeps the stored ID, so a reloaded result matches its saved record rather
            // than getting a new GUID. The time string is parsed back by TimeFormat, and the
            // spectrum is copied into a new list.
            ID = measureData.ID;
            TestName = measureData.TestName;
            CreateTime = TimeFormat.ToDateTimeOffset(measureData.CreateTime);
            WaveStart = measureData.WaveStart;
            WaveInterval = measureData.WaveInterval;
            WaveCount = measureData.WaveCount; 
            Spectrums = measureData.Spectrums.ToList();
        }
        public string TestName { get; set; }

        public Dictionary<string, double> CalcResult { get; set; }

        public Dictionary<string, double> Calculate(EnumStandard standard)
        {
            // Inside this class the bare name Calculate means this method, so the type must be
            // fully qualified. Each call replaces CalcResult with the new dictionary.
            UV_TransmittanceMeter.Tool.Calculate cr = new UV_TransmittanceMeter.Tool.Calculate(WaveStart, WaveInterval, WaveCount, Spectrums, standard);
            CalcResult = cr.ToDictionary();
            return CalcResult;
        }
    }
}
