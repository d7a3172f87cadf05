/*
 * Abstract CmdNoPara command that yields gloss standardization raw data through a Result that only
 * subclasses can set.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读取标定原始数据命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeRawData : CmdNoPara
    {
        /// <summary>
        /// A default of 2000, matching the other gloss reads that return a full record.
        /// </summary>
        internal override int Timeout { get; set; } = 2000;

        public ReadStandardizeRawData(DeviceInfo info) : base(info) { }

        public GlossStandardizeRawData Result { get; protected set; }
    }
}
