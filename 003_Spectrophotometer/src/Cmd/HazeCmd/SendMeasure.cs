/*
 * Abstract CmdBase command that runs a haze measurement of a given type, light source and angle.
 * It holds the outcome in a Result that is created up front.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;

namespace Spectrophotometer.Cmd.HazeCmd
{
    /// <summary>
    /// 发送测量命令的抽象类
    /// </summary>
    public abstract class SendMeasure : CmdBase
    {
        /// <summary>
        /// All three selectors are required, and none of them has a default value.
        /// </summary>
        internal abstract void InitPackages(EnumHazeMeasureType measureType, EnumHazeLightSource lightSource, EnumHazeAngle angle);
        internal override int Timeout { get; set; } = 15000;
        public HazeMeasureResult Result { get; protected set; } = new HazeMeasureResult();

        public SendMeasure(DeviceInfo info) : base(info) { }
    }
}
