/*
 * Static hub through which library code raises device notifications: internal code calls the On
 * methods, and each one forwards its arguments to the matching public event. When no one has
 * subscribed, the call does nothing. The events are static, so subscribers stay attached for the
 * life of the process until they unsubscribe.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer
{
    /// <summary>
    /// 设备事件：连接变化、设备按键测量、传输进度
    /// </summary>
    public static class DeviceEventHandler
    {
        /// <summary>连接状态变化</summary>
        public static event ConnectChangeEventHandler ConnectChange;
        /// <summary>设备按键（测量）</summary>
        public static event ClickEventHandler Click;
        /// <summary>传输进度</summary>
        public static event ProgressBarEventHandler ProgressBar;

        internal static void OnConnectChange(string connectName, bool connected) => ConnectChange?.Invoke(connectName, connected);

        internal static void OnClick(string connectName, MeasureResult measureResult) => Click?.Invoke(connectName, measureResult);

        internal static void OnProgressBar(long totalSize, long currentIndex) => ProgressBar?.Invoke(totalSize, currentIndex);
    }
}
