/*
 * Abstract CmdBase command with no result, whose requests are built in InitPackages. It keeps the
 * inherited Timeout.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 发送标准标定命令的抽象类
    /// </summary>
    public abstract class SendCalibration : CmdBase
    {
        internal abstract void InitPackages();

        protected SendCalibration(DeviceInfo info) : base(info) { }
    }
}
