/*
 * Base for commands built from one integer argument; callers that omit it get package index 0.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 整数参数指令（多包读取时为包序号）
    /// </summary>
    public abstract class CmdInt : CmdBase
    {
        protected CmdInt(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages(int packageIndex = 0);
    }
}
