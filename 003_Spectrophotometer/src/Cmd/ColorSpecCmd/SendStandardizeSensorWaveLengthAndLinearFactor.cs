/*
 * Abstract CmdBase command that writes a sensor wavelength structure and a linear factor structure
 * together, packed by a subclass in InitPackages.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Structs;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 发送校正传感器波长和线性系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeSensorWaveLengthAndLinearFactor : CmdBase
    {
        /// <summary>
        /// Declared public, unlike the internal InitPackages of its siblings, so code outside the
        /// assembly can call it on a concrete instance.
        /// </summary>
        public abstract void InitPackages(StructSensorWaveLength sensorWaveLength, StructLinearFactor linearFactor);
        internal override int Timeout { get; set; } = 5000;

        protected SendStandardizeSensorWaveLengthAndLinearFactor(DeviceInfo info) : base(info) { }
    }
}
