/*
 * Abstract CmdBase command for reading standardization measurement data. Subclasses build the
 * request from a pixel count, and they alone set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 读取标定测量原始数据命令的抽象类
    /// </summary>
    /// <remarks>此命令用于读取灰版和白版的测量数据</remarks>
    public abstract class ReadStandardizeRawData : CmdBase
    {
        /// <summary>
        /// The pixel count is mandatory and has no default value.
        /// </summary>
        internal abstract void InitPackages(int pixels);
        internal override int Timeout { get; set; } = 2000;

        protected ReadStandardizeRawData(DeviceInfo info) : base(info) { }

        public StandardizeMeasureResult Result { get; protected set; }
    }
}
