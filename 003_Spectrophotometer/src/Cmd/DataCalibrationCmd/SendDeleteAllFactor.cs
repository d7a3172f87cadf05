/*
 * Abstract CmdNoPara command that deletes all factors. It adds only a public constructor and a
 * default Timeout of 1000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 发送删除所有系数命令抽象类
    /// </summary>
    public abstract class SendDeleteAllFactor : CmdNoPara
    {
        internal override int Timeout { get; set; } = 1000;
        public SendDeleteAllFactor(DeviceInfo info) : base(info) { }
    }
}
