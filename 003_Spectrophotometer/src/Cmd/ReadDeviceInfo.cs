/*
 * Abstract CmdNoPara command that exposes a device info structure as its result, with a default
 * Timeout of 1000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Structs;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取设备信息命令的抽象类
    /// </summary>
    public abstract class ReadDeviceInfo : CmdNoPara
    {
        /// <summary>
        /// A public field rather than a property, so callers can read or write it directly.
        /// </summary>
        public StructDeviceInfo Result;
        internal override int Timeout { get; set; } = 1000;

        public ReadDeviceInfo(DeviceInfo info) : base(info) { }
    }
}
