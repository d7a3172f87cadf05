/*
 * Abstract CmdBase command that reads a repetitive data structure selected by a repetitive type.
 * Subclasses build the request and set Result through its protected setter.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 读取校正重复性数据命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeRepetitiveData : CmdBase
    {
        /// <summary>
        /// packageIndex defaults to 0, so a call that gives only the type targets the first
        /// package.
        /// </summary>
        internal abstract void InitPackages(EnumRepetitiveType repetitiveType, int packageIndex = 0);
        internal override int Timeout { get; set; } = 5000;

        protected ReadStandardizeRepetitiveData(DeviceInfo info) : base(info) { }

        public StructStandardizeRepetitiveData Result { get; protected set; }
    }
}
