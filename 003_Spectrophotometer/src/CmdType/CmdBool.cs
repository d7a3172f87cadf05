/*
 * Base for device commands whose send frames are built from a single on/off value.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 开关参数指令
    /// </summary>
    public abstract class CmdBool : CmdBase
    {
        protected CmdBool(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages(bool status);
    }
}
