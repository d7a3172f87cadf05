/*
 * Abstract command that sends the device DFU request, derived from CmdType.CmdBool, with a timeout
 * of 500.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发设备DFU
    /// </summary>
    public abstract class SendDeviceDFU : CmdType.CmdBool
    {
        internal override int Timeout { get; set; } = 500;

        public SendDeviceDFU(DeviceInfo info) : base(info) { }
    }
}
