/*
 * Abstract command derived from CmdType.CmdInt that reads the platinum-cobalt factor into a
 * StructPlatinumCobaltFactor Result. Only derived classes can set Result, and the timeout is a
 * long 5000.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 读取铂钴因子
    /// </summary>
    public abstract class ReadPlatinumCobaltFactor : CmdType.CmdInt
    {
        internal override int Timeout { get; set; } = 5000;

        protected ReadPlatinumCobaltFactor(DeviceInfo info) : base(info) { }

        /// <summary>
        /// 铂钴因子
        /// </summary>
        public StructPlatinumCobaltFactor Result { get; protected set; }
    }
    
}
