namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 仪器工作状态
    /// </summary>
    public enum EnumInstrumentWorkingStatus : int
    {
        /// <summary>
        /// 空闲
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 自动校正中
        /// </summary>
        AutoCalibration = 1
    }
}
