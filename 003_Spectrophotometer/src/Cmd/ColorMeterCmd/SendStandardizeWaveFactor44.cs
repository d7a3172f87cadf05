/*
 * Abstract CmdBase command that writes the 44-variant wave factor structure for a measure mode. It
 * mirrors the 31 variant except for the content type.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正波长表命令的抽象类
    /// </summary>
    public abstract class SendStandardizeWaveFactor44 : CmdBase
    {
        /// <summary>
        /// Takes the complete structure, with no package index, unlike the paired read command.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, StructColorMeterWaveFactor44 content);
        internal override int Timeout { get; set; } = 5000;
        protected SendStandardizeWaveFactor44(DeviceInfo info) : base(info) { }
    }
}
