/*
 * Abstract command that sends the upgrade program, with a 30000 timeout. Derived classes set
 * IsQuitDFU when leaving DFU mode is the reason no reply came back.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发升级固件
    /// </summary>
    public abstract class SendUpgradeProgram : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 30000;

        protected SendUpgradeProgram(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 是否退出Dfu模式导致无返回值
        /// </summary>
        public bool IsQuitDFU { get; protected set; }
    }
}
