/*
 * Extends the device's measurement result with an ID, a creation time and the figures computed
 * from its spectrum. It is built either fresh, with a new GUID and the current time, or from a
 * loaded ProjectData.MeasureData, whose values replace those defaults.
 */
using ProtoBuf;
using Spectrophotometer.Entitys;
using System;
using System.Collections.Generic;
using System.Linq;
using UV_TransmittanceMeter.Tool;

namespace UV_TransmittanceMeter.Data.Entity
{
    /// <summary>
    /// Of its own members CalcResult is not copied into ProjectData.
    /// </summary>
    [ProtoContract]
    public class MeasureResult: UVTransmittanceMeterMeasureResult
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();
        public string TestName { get; set; }
        public DateTimeOffset CreateTime { get; set; } = DateTimeOffset.Now;

        /// <summary>
        /// 计算后的结果
        /// </summary>
        public Dictionary<string, double> CalcResult { get; set; }
        public Dictionary<string, double> Calculate(EnumStandard standard) 
        {
            // Builds a Calculate from the wavelength layout and spectrum under the chosen
            // standard, then stores the dictionary in CalcResult and returns it, so a later call
            // with another standard overwrites it.
            Calculate calculate = new Calculate(WaveStart, WaveInterval, WaveCount, Spectrums, standard);
            return CalcResult = calculate.ToDictionary();
        }

        public MeasureResult()
        {

        }
        public MeasureResult(ProjectData.MeasureData measureData)
        {
            ID = measureData.ID;
            TestName = measureData.TestName;
            CreateTime = TimeFormat.ToDateTimeOffset(measureData.CreateTime);
            WaveStart = measureData.WaveStart;
            WaveInterval = measureData.WaveInterval;
            WaveCount = measureData.WaveCount;
            Spectrums = measureData.Spectrums.ToList();
        }
    }
}
