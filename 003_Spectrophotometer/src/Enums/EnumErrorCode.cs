namespace Spectrophotometer.Enums
{
    /// <summary>
    /// Values are fixed codes. Executing means the command is still in progress, not that it
    /// failed.
    /// </summary>
    public enum EnumErrorCode
    {
        /// <summary>
        /// 无错误
        /// </summary>
        None = 0x00,
        /// <summary>
        /// 命令执行中
        /// </summary>
        Executing = 0x01,
        /// <summary>
        /// 超时
        /// </summary>
        Timeout = 0x02,
        /// <summary>
        /// 设备型号未匹配
        /// </summary>
        NotConnected = 0x03,
        /// <summary>
        /// 命令发送失败
        /// </summary>
        SendError = 0x04,
        /// <summary>
        /// 命令执行失败
        /// </summary>
        ExeError = 0x05,
        /// <summary>
        /// 解析数据失败
        /// </summary>
        ParseError = 0x06
    }
}
