/*
 * Abstract CmdBase command, generic over a struct type T, so one class serves any coefficient
 * layout. Result holds default(T) until a subclass assigns it.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.Cmd.GlossCmd
{
    /// <summary>
    /// 读取标定系数命令的抽象类
    /// </summary>
    public abstract class ReadStandardizeCoefficient<T> : CmdBase where T : struct
    {
        /// <summary>
        /// packageIndex defaults to 0, so a call with no arguments targets the first package.
        /// </summary>
        internal abstract void InitPackages(int packageIndex = 0);
        internal override int Timeout { get; set; } = 2000;
        public ReadStandardizeCoefficient(DeviceInfo info) : base(info) { }

        public T Result { get; protected set; }
    }
}
