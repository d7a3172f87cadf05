/*
 * Base for commands whose frames come from one enum value; the generic constraint accepts any enum
 * type rather than tying a subclass to one.
 */
using System;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.CmdType
{
    /// <summary>
    /// 枚举参数指令
    /// </summary>
    public abstract class CmdEnum : CmdBase
    {
        protected CmdEnum(DeviceInfo info) : base(info) { }

        /// <summary>生成发送包</summary>
        internal abstract void InitPackages<T>(T content) where T : Enum;
    }
}
