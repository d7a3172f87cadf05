/*
 * Abstract CmdBase command that yields an array of doubles. It sets no Timeout of its own, so the
 * inherited value applies.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取标准标定原始数据命令的抽象类
    /// </summary>
    public abstract class ReadOriginData : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadOriginData(DeviceInfo info) : base(info) { }

        public double[] Result { get; protected set; }
    }
}
