/*
 * Abstract CmdBase command that writes a linear factor structure for one measure mode. Subclasses
 * turn the mode and the structure into packages, and the command exposes no result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正线性系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeLinearFactor : CmdBase
    {
        /// <summary>
        /// Takes the full structure to send, with no package index, unlike the matching read
        /// command.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, StructColorMeterLinearFactor content);
        internal override int Timeout { get; set; } = 5000;
        protected SendStandardizeLinearFactor(DeviceInfo info) : base(info) { }
    }
}
