/*
 * Base for commands whose frames come from one reference-type argument; the type is chosen per
 * call, not per class.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 类参数指令
    /// </summary>
    public abstract class CmdClass : CmdBase
    {
        protected CmdClass(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages<T>(T content) where T : class;
    }
}
