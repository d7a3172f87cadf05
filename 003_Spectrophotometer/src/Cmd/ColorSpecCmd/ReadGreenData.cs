/*
 * Abstract CmdInt command that yields a green data structure. Its internal constructor limits
 * subclasses to this assembly, and its default Timeout is 10000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 读取绿板数据命令的抽象类
    /// </summary>
    public abstract class ReadGreenData : CmdInt
    {
        internal override int Timeout { get; set; } = 10000;
        internal ReadGreenData(DeviceInfo info) : base(info) { }

        public StructGreen Result { get; protected set; }
    }
}
