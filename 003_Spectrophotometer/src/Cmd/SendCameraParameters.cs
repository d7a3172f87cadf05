/*
 * Abstract command that sends the camera settings, derived from CmdType.CmdEnum, with the same
 * 1000 timeout as the camera read.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发摄像头设置
    /// </summary>
    public abstract class SendCameraParameters : CmdType.CmdEnum
    {
        internal override int Timeout { get; set; } = 1000;

        protected SendCameraParameters(DeviceInfo info) : base(info) { }
    }
}
