/*
 * Defines the settings for the wavelength, transmittance and UPF verification steps. These hold
 * reference samples or peaks, judgment criteria, and slots for measurement results that are kept
 * out of saved output.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
#nullable disable

namespace UV_TransmittanceMeter.Data.Entity
{
    public class TransmittanceVerificationConfig
    {
        public List<VerificationSample> Samples { get; set; } = new List<VerificationSample>();
        public Dictionary<string, MeasureResult> MeasureResults { get; set; } = new();
        /// <summary>
        /// Serializers that follow .NET's ShouldSerialize naming pattern skip MeasureResults
        /// because this returns false, so the results exist only in memory.
        /// </summary>
        public bool ShouldSerializeMeasureResults()
        {
            return false;
        }
    }

    public class UPFVerificationConfig
    {
        public List<VerificationSample> Samples { get; set; } = new List<VerificationSample>();
        public Dictionary<string, MeasureResult> MeasureResults { get; set; } = new();
        public bool ShouldSerializeMeasureResults()
        {
            return false;
        }
    }

    public class VerificationSample
    {
        public string ID { get; set; } = Guid.NewGuid().ToString();

        public string Name { get; set; }

        public List<float> Spectrums { get; set; } = new List<float>();

        public int WaveCount { get; set; }

        public int WaveStart { get; set; }

        public int WaveInterval { get; set; }

        /// <summary>
        /// Each sample carries its own judgment value next to its reference spectrum.
        /// </summary>
        public double JudgmentCriteria { get; set; }
    }

    public class WavelengthVerificationConfig
    {
        public List<double> StandardPeaks { get; set; } = new  List<double>();

        public List<double> JudgmentCriterias { get; set; } = new List<double>();

        public MeasureResultF MeasureResult { get; set; }

        /// <summary>
        /// Same pattern: the measured result is left out of serialized settings.
        /// </summary>
        public  bool ShouldSerializeMeasureResult()
        {
            return false;
        }
    }
}
