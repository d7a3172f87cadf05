/*
 * Abstract CmdStruct command that sends sensor coefficient data. It adds only a public constructor
 * and a default Timeout of 3000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.SensorCmd
{
    /// <summary>
    /// 发送传感器系数的抽象类
    /// </summary>
    public abstract class SendSensorCoefficient : CmdStruct
    {
        internal override int Timeout { get; set; } = 3000;
        public SendSensorCoefficient(DeviceInfo info) : base(info) { }
    }
}
