/*
 * Abstract parameterless command that reads the instrument working status. Only derived classes
 * can set WorkingStatus from the reply, and the timeout is 500.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取仪器工作状态
    /// </summary>
    public abstract class ReadInstrumentWorkingStatus : CmdType.CmdNoPara
    {
        internal override int Timeout { get; set; } = 500;
        protected ReadInstrumentWorkingStatus(DeviceInfo info) : base(info) { }
        public EnumInstrumentWorkingStatus WorkingStatus { get; protected set; }
    }
}
