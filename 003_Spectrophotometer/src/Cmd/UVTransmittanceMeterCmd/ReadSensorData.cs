/*
 * Abstract CmdBase command that yields an array of doubles. Only subclasses can set it, and the
 * inherited Timeout applies.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取传感器数据命令的抽象类
    /// </summary>
    public abstract class ReadSensorData : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadSensorData(DeviceInfo info) : base(info) { }

        public double[] Result { get; protected set; }
    }
}
