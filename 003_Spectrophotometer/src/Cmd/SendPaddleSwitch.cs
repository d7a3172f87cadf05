/*
 * Abstract command that switches the lens filter paddle, derived from CmdType.CmdBool, with a
 * timeout of 1000.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发拨片开关(镜头过滤片开关)
    /// </summary>
    public abstract class SendPaddleSwitch : CmdType.CmdBool
    {
        internal override int Timeout { get; set; } = 1000;

        protected SendPaddleSwitch(DeviceInfo info) : base(info) { }
    }
}
