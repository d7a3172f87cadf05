/*
 * Base for commands whose frames need nothing beyond the DeviceInfo given at construction.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 无参数指令
    /// </summary>
    public abstract class CmdNoPara : CmdBase
    {
        protected CmdNoPara(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages();
    }
}
