/*
 * Abstract CmdBase command that starts a standardization measurement from two times and a pixel
 * count. Subclasses build the request and set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送校正测量命令的抽象类
    /// </summary>
    public abstract class SendStandardizeMeasure : CmdBase
    {
        /// <summary>
        /// All three integers are required, and none of them has a default value.
        /// </summary>
        internal abstract void InitPackages(int sci_time, int sce_time, int pixels);
        internal override int Timeout { get; set; } = 25000;

        protected SendStandardizeMeasure(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 校正测量结果
        /// </summary>
        public StandardizeMeasureResult Result { get; protected set; }
    }
}
