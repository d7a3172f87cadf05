/*
 * Abstract CmdBase command that starts a gloss measurement and keeps the outcome in a pre-built
 * GlossMeasureResult that only subclasses can replace.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 发送测量命令的抽象类
    /// </summary>
    public abstract class SendMeasure : CmdBase
    {
        /// <summary>
        /// Takes no arguments, so every request a subclass builds comes from its own state.
        /// </summary>
        internal abstract void InitPackages();
        internal override int Timeout { get; set; } = 10000;

        public GlossMeasureResult Result { get; protected set; } = new GlossMeasureResult();
        public SendMeasure(DeviceInfo info) : base(info) { }
    }
}
