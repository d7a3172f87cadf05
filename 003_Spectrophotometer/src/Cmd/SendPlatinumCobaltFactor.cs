/*
 * Abstract struct-parameter command that writes the platinum-cobalt factor. Its 5000 timeout
 * matches the timeout of the read command.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Structs;

namespace Spectrophotometer.Cmd
{
    /// <summary>
    /// 下发铂钴因子
    /// </summary>
    public abstract class SendPlatinumCobaltFactor : CmdType.CmdStruct
    {
        internal override int Timeout { get; set; } = 5000;
        public SendPlatinumCobaltFactor(DeviceInfo info) : base(info) { }
    }
}
