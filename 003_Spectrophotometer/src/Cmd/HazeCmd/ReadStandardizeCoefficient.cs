/*
 * Abstract CmdBase command that reads a haze coefficient structure selected by standardize type
 * and caliber. Subclasses build the request and alone can set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.HazeCmd
{
    /// <summary>
    /// 读取标定系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeCoefficient : CmdBase
    {
        /// <summary>
        /// The type and the caliber are required, while packageIndex defaults to 0 and so selects
        /// the first package.
        /// </summary>
        internal abstract void InitPackages(EnumHazeStandardizeType standardizeType, int caliber, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        public ReadStandardizeCoefficient(DeviceInfo info) : base(info) { }

        public StructHazeCoefficient Result { get; protected set; }
    }
}
