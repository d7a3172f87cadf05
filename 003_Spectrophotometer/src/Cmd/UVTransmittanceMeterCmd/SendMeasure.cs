/*
 * Abstract CmdBase command with no result property. It relies on InitPackages and the inherited
 * Timeout.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 发送测量命令的抽象类
    /// </summary>
    public abstract class SendMeasure : CmdBase
    {
        internal abstract void InitPackages();

        protected SendMeasure(DeviceInfo info) : base(info) { }
    }
}
