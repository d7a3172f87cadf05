/*
 * Abstract command that reads the device backlight time, built on CmdType.CmdBase, with a timeout
 * of 500.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取设备背光时间
    /// </summary>
    public abstract class ReadDeviceClick : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 500;

        protected ReadDeviceClick(DeviceInfo info) : base(info) { }
    }
}
