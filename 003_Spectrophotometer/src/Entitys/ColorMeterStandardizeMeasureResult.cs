namespace Spectrophotometer.Entitys
{
    /// <summary>
    /// 色差标准化测量Response
    /// </summary>
    public class ColorMeterStandardizeMeasureResult
    {
        /// <summary>
        /// CH1 值
        /// </summary>
        public float CH1 { get; set; }

        /// <summary>
        /// CH2 值
        /// </summary>
        public float CH2 { get; set; }

        /// <summary>
        /// CH3 值
        /// </summary>
        public float CH3 { get; set; }

        /// <summary>
        /// CH4 值
        /// </summary>
        public float CH4 { get; set; }

        /// <summary>
        /// CH5 值
        /// </summary>
        public float CH5 { get; set; }

        /// <summary>
        /// CH6 值
        /// </summary>
        public float CH6 { get; set; }

        /// <summary>
        /// CH7 值
        /// </summary>
        public float CH7 { get; set; }

        /// <summary>
        /// CH8 值
        /// </summary>
        public float CH8 { get; set; }

        /// <summary>
        /// X 值
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// Y 值
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Z 值
        /// </summary>
        public float Z { get; set; }
    }
}
