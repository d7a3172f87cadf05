/*
 * Abstract parameterless command for reading a calibration record. Only derived classes can set
 * Result, which carries the black and white calibration times.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取校准记录
    /// </summary>
    public abstract class ReadCalibrationRecord : CmdType.CmdNoPara
    {
        internal override int Timeout { get; set; } = 200;

        protected ReadCalibrationRecord(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 记录
        /// </summary>
        public CalibrationRecord Result { get; protected set; }
    }
}
