/*
 * Abstract CmdBase command that reads one sample as a gloss measurement result. Subclasses set
 * Result after building the request.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读取单条样本数据命令抽象类
    /// </summary>
    public abstract class ReadSingleSample : CmdBase
    {
        /// <summary>
        /// Both indices are required: one picks the standard, the other picks the sample inside it.
        /// </summary>
        internal abstract void InitPackages(int standardIndex, int sampleIndex);
        internal override int Timeout { get; set; } = 2000;
        public ReadSingleSample(DeviceInfo info) : base(info) { }
        public GlossMeasureResult Result { get; protected set; }
    }
}
