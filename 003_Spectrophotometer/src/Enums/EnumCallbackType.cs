namespace Spectrophotometer.Enums
{
    /// <summary>
    /// 枚举 - 回调类型
    /// </summary>
    public enum EnumCallbackType
    {
        /// <summary>
        /// 设备打开成功
        /// </summary>
        DeviceOpened,
        /// <summary>
        /// 设备被断开
        /// </summary>
        DeviceClosed,
        /// <summary>
        /// 设备按键
        /// </summary>
        DeviceButton
    }
}
