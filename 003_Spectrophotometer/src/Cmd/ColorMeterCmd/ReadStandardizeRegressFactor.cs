/*
 * Abstract CmdBase command that reads a regress factor structure for one measure mode. Subclasses
 * build the request through InitPackages and alone can assign Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正滤光片系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeRegressFactor : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so a call that gives only the mode targets package 0.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        /// <summary>
        /// The internal constructor restricts derivation to this assembly, even though the class
        /// itself is public.
        /// </summary>
        internal ReadStandardizeRegressFactor(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 滤光片系数的结构体
        /// </summary>
        public StructColorMeterRegressFactor Result { get; protected set; }
    }
}
