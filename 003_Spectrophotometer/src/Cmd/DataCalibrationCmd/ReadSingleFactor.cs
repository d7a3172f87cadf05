/*
 * Abstract CmdBase command that reads one factor structure by index. Subclasses build the request
 * in InitPackages and set Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd.DataCalibrationCmd
{
    /// <summary>
    /// 读取单个系数命令抽象类
    /// </summary>
    public abstract class ReadSingleFactor : CmdBase
    {
        /// <summary>
        /// Both parameters default to 0, so a call with no arguments selects index 0 and package 0.
        /// </summary>
        internal abstract void InitPackages(int index = 0, int packageIndex = 0);
        internal override int Timeout { get; set; } = 2000;
        public ReadSingleFactor(DeviceInfo info) : base(info) { }

        public StructRefCal Result { get; protected set; }
    }
}
