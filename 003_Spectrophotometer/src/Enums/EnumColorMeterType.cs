namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 0 and 1 are the values sent to the device.
    /// </summary>
    public enum EnumColorMeterType
    {
        /// <summary>
        /// 小
        /// </summary>
        Small = 0,
        /// <summary>
        /// 大
        /// </summary>
        Large = 1
    }
}
