/*
 * Abstract CmdBase command that reports a channel count and a per-channel pixel array. Both
 * properties have public setters, and nothing here keeps the array length in step with
 * ChannelCount.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.SensorCmd
{
    /// <summary>
    /// 读取通道数量命令的抽象类
    /// </summary>
    /// <remarks>此命令是基础命令，必须先发送此命令取得，通道像素数量</remarks>
    public abstract class ReadChannelCount : CmdBase
    {
        /// <summary>
        /// Takes no arguments, so the request comes entirely from subclass state.
        /// </summary>
        internal abstract void InitPackages();
        internal override int Timeout { get; set; } = 1000;
        public ReadChannelCount(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 通道数量
        /// </summary>
        public int ChannelCount { get; set; }
        /// <summary>
        /// 通道像素数量
        /// </summary>
        public ushort[] ChannelPixels { get; set; }
    }
}
