/*
 * Abstract CmdNoPara command that restores factory settings. Its success flag is internal, so only
 * code in this assembly can read or set it.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 发送恢复出厂设置命令的抽象类
    /// </summary>
    public abstract class SendRestoreFactory : CmdNoPara
    {
        /// <summary>
        /// A default of 2000, twice that of most other CmdNoPara commands here.
        /// </summary>
        internal override int Timeout { get; set; } = 2000;
        protected SendRestoreFactory(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 结果：如果为True，发送成功，否则失败
        /// </summary>
        internal bool Result { get; set; }
    }
}
