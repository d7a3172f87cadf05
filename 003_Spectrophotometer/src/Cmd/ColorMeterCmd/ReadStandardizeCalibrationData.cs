/*
 * Abstract CmdInt command whose result is a calibration data structure. Only concrete subclasses
 * can reach the protected setter of Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正标准数据命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeCalibrationData : CmdInt
    {
        /// <summary>
        /// Overrides the inherited Timeout with a default of 8000, the same as the black-and-white
        /// calibration read.
        /// </summary>
        internal override int Timeout { get; set; } = 8000;
        protected ReadStandardizeCalibrationData(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 标准数据的结构体
        /// </summary>
        public StructColorMeterCalibrationData Result { get; protected set; }
    }
}
