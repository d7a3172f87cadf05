using Spectrophotometer.Enums;
using System;

namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 色差标准化原始数据返回
    /// </summary>
    public class ColorMeterStandardizeRawDataResult
    {
        /// <summary>
        /// 信号类型
        /// </summary>
        public EnumSignalType SignalType { get; set; }

        /// <summary>
        /// 测量模式
        /// </summary>
        public EnumMeasureMode MeasureMode { get; set; }

        /// <summary>
        /// 主管M1
        /// </summary>
        public Int16 M1 { get; set; }

        /// <summary>
        /// 主管M2
        /// </summary>
        public Int16 M2 { get; set; }

        /// <summary>
        /// 主管M3
        /// </summary>
        public Int16 M3 { get; set; }

        /// <summary>
        /// 主管M4
        /// </summary>
        public Int16 M4 { get; set; }

        /// <summary>
        /// 主管M5
        /// </summary>
        public Int16 M5 { get; set; }

        /// <summary>
        /// 主管M6
        /// </summary>
        public Int16 M6 { get; set; }

        /// <summary>
        /// 主管M7
        /// </summary>
        public Int16 M7 { get; set; }

        /// <summary>
        /// 主管M8
        /// </summary>
        public Int16 M8 { get; set; }

        /// <summary>
        /// 辅管S1
        /// </summary>
        public Int16 S1 { get; set; }

        /// <summary>
        /// 辅管S2
        /// </summary>
        public Int16 S2 { get; set; }

        /// <summary>
        /// 辅管S3
        /// </summary>
        public Int16 S3 { get; set; }

        /// <summary>
        /// 辅管S4
        /// </summary>
        public Int16 S4 { get; set; }

        /// <summary>
        /// 辅管S5
        /// </summary>
        public Int16 S5 { get; set; }

        /// <summary>
        /// 辅管S6
        /// </summary>
        public Int16 S6 { get; set; }

        /// <summary>
        /// 辅管S7
        /// </summary>
        public Int16 S7 { get; set; }

        /// <summary>
        /// 辅管S8
        /// </summary>
        public Int16 S8 { get; set; }
    }
}
