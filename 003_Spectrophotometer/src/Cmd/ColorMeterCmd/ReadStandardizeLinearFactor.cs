/*
 * Abstract CmdBase command that reads a linear factor structure for one measure mode. A subclass
 * prepares the request in InitPackages, and only subclasses may assign Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正线性系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeLinearFactor : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so leaving it out selects the first package.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        /// <summary>
        /// The constructor is internal, so only types in this assembly can derive from this public
        /// class.
        /// </summary>
        internal ReadStandardizeLinearFactor(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 线性系数的结构体
        /// </summary>
        public StructColorMeterLinearFactor Result { get; protected set; }
    }
}
