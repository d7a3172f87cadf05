/*
 * Abstract command that sends upgrade firmware, built on CmdType.CmdBase, with a long timeout of
 * 30000.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发升级固件
    /// </summary>
    public abstract class SendUpgradeFirmware : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 30000;

        protected SendUpgradeFirmware(DeviceInfo info) : base(info) { }
    }
}
