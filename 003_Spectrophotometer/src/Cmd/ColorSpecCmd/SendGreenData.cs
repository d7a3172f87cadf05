/*
 * Abstract CmdStruct command that sends green data. It adds only a default Timeout of 5000 and a
 * protected constructor.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送绿板数据命令的抽象类
    /// </summary>
    public abstract class SendGreenData : CmdStruct
    {
        internal override int Timeout { get; set; } = 5000;

        protected SendGreenData(DeviceInfo info) : base(info) { }
    }
}
