/*
 * Abstract CmdBase command that starts a standardization measurement for a measure mode and keeps
 * the outcome in Result. Unlike its siblings, Result has an internal setter, so any code in the
 * assembly can assign it, not just subclasses.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正光谱测量命令的抽象类
    /// </summary>
    public abstract class SendStandardizeMeasure : CmdBase
    {
        /// <summary>
        /// Only the measure mode is needed to build the request.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode);
        /// <summary>
        /// A default of 10000, double that of the factor read and write commands.
        /// </summary>
        internal override int Timeout { get; set; } = 10000;

        protected SendStandardizeMeasure(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 两次测量得到的标定测量结果
        /// </summary>
        public ColorMeterStandardizeMeasureResult Result { get; internal set; } 
    }
}
