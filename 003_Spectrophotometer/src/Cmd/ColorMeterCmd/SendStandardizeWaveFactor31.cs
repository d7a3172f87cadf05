/*
 * Abstract CmdBase command that writes the 31-variant wave factor structure for a measure mode.
 * Subclasses pack the arguments in InitPackages, and no result is exposed.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正波长偏移命令的抽象类
    /// </summary>
    public abstract class SendStandardizeWaveFactor31 : CmdBase
    {
        /// <summary>
        /// Takes the complete structure, with no package index, unlike the paired read command.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, StructColorMeterWaveFactor31 content);
        internal override int Timeout { get; set; } = 5000;
        protected SendStandardizeWaveFactor31(DeviceInfo info) : base(info) { }
    }
}
