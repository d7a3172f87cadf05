/*
 * Abstract command that starts automatic calibration, derived from CmdType.CmdBool, with a timeout
 * override of 1000.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 自动校准
    /// </summary>
    public abstract class SendAutoCalibration : CmdType.CmdBool
    {
        internal override int Timeout { get; set; } = 1000;

        protected SendAutoCalibration(DeviceInfo info) : base(info) { }
    }
}
