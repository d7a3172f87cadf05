/*
 * Abstract CmdBase command that returns a single UV measurement result. Unlike the list-returning
 * command, it holds one entry.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取测量结果数据命令的抽象类
    /// </summary>
    public abstract class ReadMeasureData : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadMeasureData(DeviceInfo info) : base(info) { }

        public UVTransmittanceMeterMeasureResult Result { get; protected set; }
    }
}
