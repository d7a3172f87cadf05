/*
 * Abstract CmdBase command that gathers calibration structures into a list rather than holding one
 * value. Subclasses build packages through InitPackages and write into Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取校正标准12组13通道数据的抽象类
    /// </summary>
    public abstract class ReadStandardizeCalibrationData44 : CmdBase
    {
        /// <summary>
        /// Both indices default to 0, so a call with no arguments selects board 0 and package 0.
        /// </summary>
        internal abstract void InitPackages(int boardIndex = 0, int packageIndex = 0);
        /// <summary>
        /// A default of 1000, much shorter than the 8000 used by the single-structure calibration
        /// reads.
        /// </summary>
        internal override int Timeout { get; set; } = 1000;

        /// <summary>
        /// 标准的12组13通道数据
        /// </summary>
        public List<StructColorMeterCalibrationData44> Result { get; protected set; } = new List<StructColorMeterCalibrationData44>();

        protected ReadStandardizeCalibrationData44(DeviceInfo info) : base(info) { }
    }
}
