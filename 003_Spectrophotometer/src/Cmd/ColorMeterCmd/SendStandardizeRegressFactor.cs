/*
 * Abstract CmdBase command that writes a regress factor structure for one measure mode. A subclass
 * packs both arguments in InitPackages, and the command returns no result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正滤光片系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeRegressFactor : CmdBase
    {
        /// <summary>
        /// Sends the whole structure at once, with no package index, in contrast to the matching
        /// read.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, StructColorMeterRegressFactor content);
        internal override int Timeout { get; set; } = 5000;
        protected SendStandardizeRegressFactor(DeviceInfo info) : base(info) { }
    }
}
