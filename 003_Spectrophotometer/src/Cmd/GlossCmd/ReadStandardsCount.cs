/*
 * Abstract CmdNoPara command that returns the number of standards as an integer that only
 * subclasses can set.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读标定标准数量命令抽象类
    /// </summary>
    public abstract class ReadStandardsCount : CmdNoPara
    {
        /// <summary>
        /// A short default of 200, the same as the sample count read.
        /// </summary>
        internal override int Timeout { get; set; } = 200;
        public ReadStandardsCount(DeviceInfo info) : base(info) { }

        public int Result { get; protected set; }
    }
}
