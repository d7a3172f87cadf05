/*
 * Abstract CmdBase command that reads a sensor structure for a measure mode. Subclasses prepare
 * the request in InitPackages and set Result through its protected setter.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正传感器系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeSensor : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so omitting it addresses the first package.
        /// </summary>
        internal abstract void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;
        /// <summary>
        /// The constructor is protected, so subclasses outside this assembly are allowed, unlike
        /// the internal constructors of some sibling reads.
        /// </summary>
        protected ReadStandardizeSensor(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 传感器系数的结构体
        /// </summary>
        public StructColorMeterSensor Result { get; protected set; }
    }
}
