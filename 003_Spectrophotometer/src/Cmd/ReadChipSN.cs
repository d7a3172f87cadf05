/*
 * Abstract parameterless command that reads the chip serial number. The reply is stored as a
 * string in Result, which has a public setter, and the timeout is overridden to 200.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取芯片序列号
    /// </summary>
    public abstract class ReadChipSN : CmdType.CmdNoPara
    {
        /// <summary>
        /// ChipSN Result
        /// </summary>
        public string Result { get; set; }

        internal override int Timeout { get; set; } = 200;

        public ReadChipSN(DeviceInfo info) : base(info) { }
    }
}
