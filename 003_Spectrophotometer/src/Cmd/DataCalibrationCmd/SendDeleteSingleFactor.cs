/*
 * Abstract CmdInt command that deletes a single factor. It adds only a public constructor and a
 * default Timeout of 500.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 发送删除单个系数命令抽象类
    /// </summary>
    public abstract class SendDeleteSingleFactor : CmdInt
    {
        internal override int Timeout { get; set; } = 500;
        public SendDeleteSingleFactor(DeviceInfo info) : base(info) { }
    }
}
