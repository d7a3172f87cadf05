/*
 * Abstract CmdBase command that reads the 31-variant wave factor structure for a measure mode.
 * Subclasses create the request in InitPackages, and only they can assign Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正波长偏移命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeWaveFactor31 : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so a mode-only call targets the first package.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        /// <summary>
        /// The internal constructor means only types in this assembly can derive from this class.
        /// </summary>
        internal ReadStandardizeWaveFactor31(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 波长偏移的结构体
        /// </summary>
        public StructColorMeterWaveFactor31 Result { get; protected set; }
    }
}
