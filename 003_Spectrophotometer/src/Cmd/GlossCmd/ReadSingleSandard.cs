/*
 * Abstract CmdBase command that reads one standard entry as a gloss measurement result. Only
 * subclasses can set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读取单条标准数据命令抽象类
    /// </summary>
    public abstract class ReadSingleSandard : CmdBase
    {
        /// <summary>
        /// index defaults to 0, so a call with no arguments reads the first entry.
        /// </summary>
        internal abstract void InitPackages(int index = 0);
        internal override int Timeout { get; set; } = 2000;
        public ReadSingleSandard(DeviceInfo info) : base(info) { }
        public GlossMeasureResult Result { get; protected set; }
    }
}
