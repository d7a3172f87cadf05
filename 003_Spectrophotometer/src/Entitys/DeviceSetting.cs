using Spectrophotometer.Enums;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 仪器设置
    /// </summary>
    public class DeviceSetting
    {
        /// <summary>
        /// 温度
        /// </summary>
        public float Temperature { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public float Humidity { get; set; }
        /// <summary>
        /// 测量方法
        /// </summary>
        public EnumMeasureMethod MeasureMethod { get; set; }
        /// <summary>
        /// UV模式
        /// </summary>
        public EnumUVMode UVMode { get; set; }
        /// <summary>
        /// 口径模式
        /// </summary>
        public EnumCaliberMode CaliberMode { get; set; }
        /// <summary>
        /// 口径大小
        /// </summary>
        public float CaliberSize { get; set; }
        /// <summary>
        /// 光源类型
        /// </summary>
        public EnumMeasureModeSet MeasureModeSet { get; set; }

    }
}
