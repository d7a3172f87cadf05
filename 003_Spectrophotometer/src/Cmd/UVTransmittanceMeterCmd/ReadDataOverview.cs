/*
 * Abstract CmdBase command that returns a data overview object. It keeps the inherited Timeout,
 * and only subclasses can set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取数据概览命令
    /// </summary>
    public abstract class ReadDataOverview : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadDataOverview(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 数据概览
        /// </summary>
        public UVTransmittanceMeterDataOverview Result { get; protected set; }
    }
}
