/*
 * Abstract CmdBase command that returns a data directory object. Like the other UV commands, it
 * keeps the inherited Timeout, and only subclasses set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.UVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取数据目录命令
    /// </summary>
    public abstract class ReadDataDirectory : CmdBase
    {
        internal abstract void InitPackages();

        protected ReadDataDirectory(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 数据目录结果
        /// </summary>
        public UVTransmittanceMeterDataDirectory Result { get; protected set; }
    }
}
