/*
 * Abstract CmdEnum command for triggering calibration. Its default Timeout of 20000 is the largest
 * among the ColorMeter commands here.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校准命令的抽象类
    /// </summary>
    public abstract class SendStandardizeCalibrate : CmdEnum
    {
        internal override int Timeout { get; set; } = 20000;

        protected SendStandardizeCalibrate(DeviceInfo info) : base(info) { }
    }
}
