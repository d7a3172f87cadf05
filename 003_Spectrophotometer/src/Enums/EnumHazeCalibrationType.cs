namespace Spectrophotometer.Enums
{
    /// <summary>
    /// These numbers are calibration codes. They are a separate numbering from EnumHazeMeasureType.
    /// </summary>
    public enum EnumHazeCalibrationType
    {
        /// <summary>
        /// ASTM标准 0，ISO标准 1，空气标定 2，
        /// </summary>
        ASTM = 0,
        ISO = 1,

        /// <summary>
        /// 透明度标定空气 2，
        /// </summary>
        Clarity_Air = 2,

        /// <summary>
        /// 标板标定 3，
        /// </summary>
        Clarity_Template = 3
    }
}
