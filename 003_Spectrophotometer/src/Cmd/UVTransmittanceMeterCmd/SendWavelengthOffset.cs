/*
 * Abstract CmdBase command without a result property. Its only additions are InitPackages and a
 * public constructor.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 发送读取波长偏移量命令的抽象类
    /// </summary>
    public abstract class SendWavelengthOffset : CmdBase
    {
        internal abstract void InitPackages();
        public SendWavelengthOffset(DeviceInfo info) : base(info) { }
    }
}
