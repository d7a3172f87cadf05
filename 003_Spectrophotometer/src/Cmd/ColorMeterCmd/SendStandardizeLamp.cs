/*
 * Abstract CmdBool command that switches the lamp. Its only additions are a public constructor and
 * a default Timeout of 1000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正开关灯命令的抽象类
    /// </summary>
    public abstract class SendStandardizeLamp : CmdBool
    {
        internal override int Timeout { get; set; } = 1000;
        public SendStandardizeLamp(DeviceInfo info) : base(info) { }
    }
}
