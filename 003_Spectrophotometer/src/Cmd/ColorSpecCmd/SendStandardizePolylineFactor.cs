/*
 * Abstract CmdStruct command that sends polyline factor data. It adds only a default Timeout of
 * 10000 and a protected constructor.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送校正分段系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizePolylineFactor : CmdStruct
    {
        internal override int Timeout { get; set; } = 10000;
        protected SendStandardizePolylineFactor(DeviceInfo info) : base(info) { }
    }
}
