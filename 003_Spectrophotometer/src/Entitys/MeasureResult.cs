/*
 * Spectral measurement result holding the wavelength start, count and interval (default 10),
 * caliber size, UV mode (default UV400), temperature, humidity and a list of Spectrum entries.
 * Each Spectrum is tagged with a measure mode. Its setter copies any non-empty input and replaces
 * every infinite, NaN or negative sample with zero.
 */
using Spectrophotometer.Enums;
using System.Collections.Generic;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 测量结果结构
    /// </summary>
    public class MeasureResult
    {
        /// <summary>
        /// 开始波长
        /// </summary>
        public int wave_start { get; set; }
        /// <summary>
        /// 波长数
        /// </summary>
        public int wave_number { get; set; }
        /// <summary>
        /// 波长间隔
        /// </summary>
        public int wave_interval { get; set; } = 10;
        /// <summary>
        /// 镜头直径
        /// </summary>
        public float caliber_size { get; set; }
        /// <summary>
        /// UV模式
        /// </summary>
        public EnumUVMode uv_mode { get; set; } = EnumUVMode.UV400;
        /// <summary>
        /// 测量时的温度
        /// </summary>
        public float temperature { get; set; }
        /// <summary>
        /// 测量时的湿度
        /// </summary>
        public float humidity { get; set; }
        /// <summary>
        /// 光谱数据
        /// </summary>
        public List<Spectrum> spectrums { get; set; } = new List<Spectrum>();
    }
    /// <summary>
    /// 光谱结构
    /// </summary>
    public class Spectrum
    {
        /// <summary>
        /// 测量模式
        /// </summary>
        public EnumMeasureMode measure_mode { get; set; }
        /// <summary>
        /// 光谱数据
        /// </summary>
        private float[] _spectral_data = new float[0];
        /// <summary>
        /// The getter returns the stored array itself, so changes made through it are not cleaned
        /// by the setter.
        /// </summary>
        public float[] spectral_data
        {
            get { return _spectral_data; }
            set
            {
                // Passing null throws a NullReferenceException when Length is read.
                if (value.Length > 0)
                {
                    _spectral_data = new float[value.Length];
                    for (int i = 0; i < value.Length; i++)
                    {
                        // Example: {1.2, NaN, -0.5, +Infinity} is stored as {1.2, 0, 0, 0}.
                        _spectral_data[i] = (float.IsInfinity(value[i]) || float.IsNaN(value[i]) || value[i] < 0) ? 0 : value[i];
                    }
                }
                else
                {
                    // An empty array is stored as given, without a copy.
                    _spectral_data = value;
                }
            }
        }
    }
}
