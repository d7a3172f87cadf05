/*
 * Abstract CmdEnum base for calibration commands. Its default Timeout of 30000 is the only
 * addition.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 发送校正命令基类
    /// </summary>
    public abstract class SendCalibration : CmdEnum
    {
        internal override int Timeout { get; set; } = 30000;

        public SendCalibration(DeviceInfo info) : base(info) { }
    }
}
