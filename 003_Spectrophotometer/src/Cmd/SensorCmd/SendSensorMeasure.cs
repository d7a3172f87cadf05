/*
 * Abstract CmdBase command for a sensor measurement. It takes the dark-current subtraction flag in
 * addition to the arguments used by the dark current command.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.SensorCmd
{
    /// <summary>
    /// 发送传感器测量命令的抽象类
    /// </summary>
    public abstract class SendSensorMeasure : CmdBase
    {
        /// <summary>
        /// The extra bool is the only difference from the dark current command's parameters.
        /// </summary>
        internal abstract void InitPackages(ushort[] pixels, bool isDeductDarkcurrent, uint integralTime, ushort accumulationTimes);
        internal override int Timeout { get; set; } = 3000;
        public SendSensorMeasure(DeviceInfo info) : base(info) { }

        public ushort[][] Result { get; set; }
    }
}
