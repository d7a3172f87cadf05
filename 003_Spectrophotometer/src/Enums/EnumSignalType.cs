namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 0 reads the signal and 1 reads the dark current.
    /// </summary>
    public enum EnumSignalType
    {
        /// <summary>
        /// 信号
        /// </summary>
        Signal = 0,
        /// <summary>
        /// 暗电流
        /// </summary>
        DarkCurrent = 1
    }
}
