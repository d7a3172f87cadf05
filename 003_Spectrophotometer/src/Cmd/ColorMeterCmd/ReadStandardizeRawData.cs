/*
 * Abstract CmdBase command for raw standardization data. It is parameterized by signal type and
 * measure mode, and only subclasses can set its Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正光谱测量原始数据命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeRawData : CmdBase
    {
        /// <summary>
        /// Both arguments are required here, unlike the sibling reads that accept a defaulted
        /// package index.
        /// </summary>
        internal abstract void InitPackages(EnumSignalType signalType, EnumMeasureMode measureMode);
        /// <summary>
        /// The default of 5000 matches the other ColorMeter standardization reads that use
        /// InitPackages.
        /// </summary>
        internal override int Timeout { get; set; } = 5000;

        protected ReadStandardizeRawData(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 校正测量的原始数据结果
        /// </summary>
        public ColorMeterStandardizeRawDataResult Result { get; protected set; }
    }
}
