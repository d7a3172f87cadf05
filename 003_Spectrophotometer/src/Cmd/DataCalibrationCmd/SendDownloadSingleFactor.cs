/*
 * Abstract CmdStruct command that sends a single factor structure. It adds only a public
 * constructor and a default Timeout of 500.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 发送读取单个系数命令抽象类
    /// </summary>
    public abstract class SendDownloadSingleFactor : CmdStruct
    {
        internal override int Timeout { get; set; } = 500;
        public SendDownloadSingleFactor(DeviceInfo info) : base(info) { }
    }
}
