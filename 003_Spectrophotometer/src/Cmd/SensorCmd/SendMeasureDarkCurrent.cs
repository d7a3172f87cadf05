/*
 * Abstract CmdBase command that measures dark current from a pixel array, an integral time and an
 * accumulation count. It returns a jagged ushort array.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.SensorCmd
{
    /// <summary>
    /// 发送测量暗电流的抽象类
    /// </summary>
    public abstract class SendMeasureDarkCurrent : CmdBase
    {
        /// <summary>
        /// All three arguments are required, and pixels is passed as an array reference.
        /// </summary>
        internal abstract void InitPackages(ushort[] pixels, uint integralTime, ushort accumulationTimes);
        internal override int Timeout { get; set; } = 3000;
        public SendMeasureDarkCurrent(DeviceInfo info) : base(info) { }

        public ushort[][] Result { get; set; }
    }
}
