/*
 * Abstract CmdStruct command that sends gloss coefficient data. It adds only a default Timeout of
 * 10000 and a protected constructor.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 发送标定系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeCoefficient : CmdStruct
    {
        internal override int Timeout { get; set; } = 10000;

        protected SendStandardizeCoefficient(DeviceInfo info) : base(info) { }
    }
}
