/*
 * Abstract CmdBase command that triggers a calibration and returns a standardization measurement
 * result. Subclasses build the request from an enum value and three integers, and they set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using System;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送校正命令的抽象类
    /// </summary>
    public abstract class SendStandardizeCalibrate : CmdBase
    {
        /// <summary>
        /// The Enum constraint lets callers pass any enum type as content, along with the two times
        /// and the pixel count.
        /// </summary>
        internal abstract void InitPackages<T>(T content, int sci_time, int sce_time, int pixels) where T : Enum;
        /// <summary>
        /// At 50000, this is the longest default Timeout of every command shown.
        /// </summary>
        internal override int Timeout { get; set; } = 50000;

        protected SendStandardizeCalibrate(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 校正测量结果
        /// </summary>
        public StandardizeMeasureResult Result { get; protected set; }
    }
}
