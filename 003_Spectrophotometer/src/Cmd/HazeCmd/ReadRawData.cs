/*
 * Abstract CmdBase command that reads haze raw data into a Result created at construction, which
 * only subclasses can replace.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.HazeCmd
{
    /// <summary>
    /// 读取原始数据命令的抽象类
    /// </summary>
    public abstract class ReadRawData : CmdBase
    {
        internal abstract void InitPackages();
        /// <summary>
        /// A default of 3000, shorter than the haze commands that trigger a measurement.
        /// </summary>
        internal override int Timeout { get; set; } = 3000;

        public HazeStandardizeRawData Result { get; protected set; } = new HazeStandardizeRawData();

        public ReadRawData(DeviceInfo info) : base(info) { }
    }
}
