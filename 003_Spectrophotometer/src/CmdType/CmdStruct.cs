/*
 * Base for commands built from one value-type argument; the struct constraint also admits enums
 * and primitive types.
 */
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 结构体参数指令
    /// </summary>
    public abstract class CmdStruct : CmdBase
    {
        protected CmdStruct(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages<T>(T content) where T : struct;
    }
}
