using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 写入设备设置
    /// </summary>
    public abstract class SendDeviceSetting : CmdType.CmdClass
    {
        internal override int Timeout { get; set; } = 1000;

        /// <summary>
        /// Each of the four settings reports its own success flag.
        /// </summary>
        protected SendDeviceSetting(DeviceInfo info) : base(info) { }

        /// <summary>
        /// UV模式设置结果
        /// </summary>
        public bool UVSuccess { get; set; }

        /// <summary>
        /// 口径模式设置结果
        /// </summary>
        public bool CaliberSuccess { get; set; }

        /// <summary>
        /// 测量方法设置结果
        /// </summary>
        public bool MeasureMethodSuccess { get; set; }

        /// <summary>
        /// 光源类型设置结果
        /// </summary>
        public bool SetMeasureModeSuccess { get; set; }
    }
}
