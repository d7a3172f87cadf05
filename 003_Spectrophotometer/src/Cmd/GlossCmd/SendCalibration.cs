/*
 * Abstract CmdBase command that sends a gloss calibration of a given type. Subclasses build the
 * packages, and no result is exposed.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 发送校正信号命令抽象类
    /// </summary>
    public abstract class SendCalibration : CmdBase
    {
        /// <summary>
        /// Requires a calibration type, and no other parameter is taken.
        /// </summary>
        internal abstract void InitPackages(EnumGlossCalibrationType calibrationType);
        internal override int Timeout { get; set; } = 10000;
        public SendCalibration(DeviceInfo info) : base(info) { }
    }
}
