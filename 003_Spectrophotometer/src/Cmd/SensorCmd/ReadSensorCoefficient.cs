/*
 * Abstract CmdBase command that reads a sensor wavelength structure into a property with a public
 * setter. Subclasses build the request in InitPackages.
 */
using Spectrophotometer.Structs;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.SensorCmd
{
    /// <summary>
    /// 发送读取传感器系数的抽象类
    /// </summary>
    public abstract class ReadSensorCoefficient : CmdBase
    {
        internal abstract void InitPackages();
        internal override int Timeout { get; set; } = 2000;
        public ReadSensorCoefficient(DeviceInfo info) : base(info) { }

        public StructSensorWaveLength SensorWaveLength { get; set; }
    }
}
