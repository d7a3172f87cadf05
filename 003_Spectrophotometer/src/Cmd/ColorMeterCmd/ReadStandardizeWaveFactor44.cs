/*
 * Abstract CmdBase command that reads the 44-variant wave factor structure for a measure mode. Its
 * shape mirrors the 31 variant except for the result type.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正波长表的抽象类
    /// </summary>
    public abstract class ReadStandardizeWaveFactor44 : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so a mode-only call addresses package 0.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        /// <summary>
        /// The internal constructor keeps subclasses inside this assembly.
        /// </summary>
        internal ReadStandardizeWaveFactor44(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 波长偏移的结构体
        /// </summary>
        public StructColorMeterWaveFactor44 Result { get; protected set; }
    }
}
