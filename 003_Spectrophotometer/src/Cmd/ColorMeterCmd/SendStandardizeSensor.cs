/*
 * Abstract CmdBase command that writes a sensor structure for a measure mode. Subclasses build the
 * packages from both arguments, and nothing is returned.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 发送校正传感器系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeSensor : CmdBase
    {
        /// <summary>
        /// Both arguments are required, and no package index is taken.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, StructColorMeterSensor sensor);
        internal override int Timeout { get; set; } = 5000;
        protected SendStandardizeSensor(DeviceInfo info) : base(info) { }
    }
}
