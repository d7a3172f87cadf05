/*
 * UV transmittance spectrum with a wavelength count, start and interval. The values are kept in a
 * list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 紫外透光率光谱
    /// </summary>
    public class UVTransmittanceMeterMeasureResult
    {
        public int WaveCount { get; set; }

        public int WaveStart { get; set; }

        public int WaveInterval { get; set; }

        public List<float> Spectrums { get; set; } = new List<float>();
    }
}
