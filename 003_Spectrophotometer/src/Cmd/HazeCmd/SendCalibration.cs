/*
 * Abstract CmdBase command that runs a haze calibration given a calibration type, a light source
 * and an angle. It reports two float values.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.HazeCmd
{
    /// <summary>
    /// 发送校正命令的抽象类
    /// </summary>
    public abstract class SendCalibration : CmdBase
    {
        internal abstract void InitPackages(EnumHazeCalibrationType calibrationType, EnumHazeLightSource lightSource, EnumHazeAngle angle);
        internal override int Timeout { get; set; } = 15000;

        public SendCalibration(DeviceInfo info) : base(info) { }

        /// <summary>
        /// Result_T1 and Result_T3 have public setters, so any caller can overwrite them, unlike
        /// the protected setters elsewhere.
        /// </summary>
        public float Result_T1 { get; set; }
        public float Result_T3 { get; set; }
    }
}
