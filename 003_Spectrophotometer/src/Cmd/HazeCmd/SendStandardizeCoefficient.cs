/*
 * Abstract CmdBase command that writes haze coefficients. Subclasses pack any struct value
 * together with a caliber.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.HazeCmd
{
    /// <summary>
    /// 发送标定系数命令的抽象类
    /// </summary>
    public abstract class SendStandardizeCoefficient : CmdBase
    {
        /// <summary>
        /// The struct constraint lets one method accept different coefficient layouts.
        /// </summary>
        internal abstract void InitPackages<T>(T content, int caliber) where T : struct;
        internal override int Timeout { get; set; } = 10000;

        protected SendStandardizeCoefficient(DeviceInfo info) : base(info) { }
    }
}
