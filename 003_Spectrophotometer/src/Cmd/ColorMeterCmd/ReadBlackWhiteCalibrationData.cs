/*
 * Abstract CmdInt command whose result is a black-and-white calibration structure. Result has a
 * protected setter, so only subclasses can fill it, and the inherited Timeout default is raised to
 * 8000.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.ColorMeterCmd
{
    /// <summary>
    /// 读取黑白校准数据命令的抽象类
    /// </summary>
    public abstract class ReadBlackWhiteCalibrationData : CmdInt
    {
        /// <summary>
        /// Replaces the base default with 8000. The setter stays open, so a single instance can
        /// still change it.
        /// </summary>
        internal override int Timeout { get; set; } = 8000;
        protected ReadBlackWhiteCalibrationData(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 黑白校准数据结构体
        /// </summary>
        public StructBlackWhiteCalibrationData Result { get; protected set; }
    }
}
