/*
 * Abstract parameterless command that reads the device settings into a DeviceSetting Result:
 * temperature, humidity, measure method, UV and caliber modes, caliber size and light source.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取设备设置
    /// </summary>
    public abstract class ReadDeviceSetting : CmdType.CmdNoPara
    {
        internal override int Timeout { get; set; } = 500;

        public ReadDeviceSetting(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 反馈内容
        /// </summary>
        public DeviceSetting Result { get; set; }
    }
}
