/*
 * Abstract CmdBase command that starts a gloss standardization measurement. It returns a
 * GlossMeasureResult that is created up front and set only by subclasses.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 发送标定命令的抽象类
    /// </summary>
    public abstract class SendStandardizeMeasure : CmdBase
    {
        /// <summary>
        /// Takes no arguments, so the packages come entirely from subclass state.
        /// </summary>
        internal abstract void InitPackages();
        internal override int Timeout { get; set; } = 10000;

        public GlossMeasureResult Result { get; protected set; } = new GlossMeasureResult();
        public SendStandardizeMeasure(DeviceInfo info) : base(info) { }
    }
}
