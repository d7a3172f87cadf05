/*
 * Abstract CmdNoPara command that reports an integer count in Result, which only subclasses can
 * set.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 读取系数总数命令抽象类
    /// </summary>
    public abstract class ReadTotalCount : CmdNoPara
    {
        /// <summary>
        /// At 200, this is one of the shortest defaults in this set.
        /// </summary>
        internal override int Timeout { get; set; } = 200;
        public ReadTotalCount(DeviceInfo info) : base(info) { }

        public int Result { get; protected set; }
    }
}
