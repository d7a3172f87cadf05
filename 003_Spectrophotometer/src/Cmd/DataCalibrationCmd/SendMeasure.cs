/*
 * Abstract CmdEnum command that starts a measurement and keeps its outcome in a MeasureResult that
 * only subclasses can replace.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 发送测量命令的抽象类
    /// </summary>
    public abstract class SendMeasure : CmdEnum
    {
        internal override int Timeout { get; set; } = 10000;
        /// <summary>
        /// Result starts as a newly constructed MeasureResult rather than the type's default.
        /// </summary>
        public MeasureResult Result { get; protected set; } = new MeasureResult();

        public SendMeasure(DeviceInfo info) : base(info) { }
    }
}
