/*
 * Abstract CmdBase command that returns an integer sample count for one standard, chosen by index
 * when the request is built.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读标定样本数量命令抽象类
    /// </summary>
    public abstract class ReadSamplesCount : CmdBase
    {
        /// <summary>
        /// standardIndex has no default, so each call must name the standard.
        /// </summary>
        internal abstract void InitPackages(int standardIndex);
        internal override int Timeout { get; set; } = 200;
        public ReadSamplesCount(DeviceInfo info) : base(info) { }

        public int Result { get; protected set; }
    }
}
