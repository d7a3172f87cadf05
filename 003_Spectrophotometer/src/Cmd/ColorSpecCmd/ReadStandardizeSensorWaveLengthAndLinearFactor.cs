/*
 * Abstract CmdInt command that returns two structures from one read: a sensor wavelength structure
 * and a linear factor structure. Each is held in its own property, and only subclasses can assign
 * them.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Structs;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 读取校正传感器波长和线性系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeSensorWaveLengthAndLinearFactor : CmdInt
    {
        /// <summary>
        /// A default of 10000, twice that of the matching send command.
        /// </summary>
        internal override int Timeout { get; set; } = 10000;
        protected ReadStandardizeSensorWaveLengthAndLinearFactor(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 传感器波长
        /// </summary>
        public StructSensorWaveLength Result_SensorWaveLength { get; protected set; }
        /// <summary>
        /// 线性系数
        /// </summary>
        public StructLinearFactor Result_LinearFactor { get; protected set; }
    }
}
