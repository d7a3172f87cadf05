/*
 * Abstract CmdEnum base for measurement commands. Result starts as a new MeasureResult, and only
 * subclasses can replace it.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 发送测量命令的抽象类
    /// </summary>
    public abstract class SendMeasure : CmdEnum
    {
        internal override int Timeout { get; set; } = 10000;
        public MeasureResult Result { get; protected set; } = new MeasureResult();

        protected SendMeasure(DeviceInfo info) : base(info) { }
    }
}
