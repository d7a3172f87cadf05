/*
 * Abstract CmdInt command that returns a polyline factor structure. Result can be assigned only by
 * subclasses, and those must live in this assembly because the constructor is internal.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Structs;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.ColorSpecCmd
{
    /// <summary>
    /// 读取校正分段系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizePolylineFactor : CmdInt
    {
        /// <summary>
        /// At 15000, this is the longest default among the ColorSpec read commands shown.
        /// </summary>
        internal override int Timeout { get; set; } = 15000;
        internal ReadStandardizePolylineFactor(DeviceInfo info) : base(info) { }
        /// <summary>
        /// 分段系数结构体
        /// </summary>
        public StructPolylineFactor Result { get; protected set; }
    }
}
