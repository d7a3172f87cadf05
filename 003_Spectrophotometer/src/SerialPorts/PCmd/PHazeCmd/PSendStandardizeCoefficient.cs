using System.Collections.Generic;
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
{
    /// <summary>
    /// Haze coefficient write; only the reply header is checked here and the reply carries no data.
    /// </summary>
    public class PSendStandardizeCoefficient : SendStandardizeCoefficient
    {
        public PSendStandardizeCoefficient(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // The reply must start AA 95 03 01.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95 && buf[2] == 0x03 &&
                   buf[3] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
        }
    }
}
