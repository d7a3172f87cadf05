/*
 * Reads a one-byte sample count for a given standard. A 38-byte 0xAA 0x03 0x02 request carries the
 * standard index, and byte 4 of the matching reply becomes Result.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PReadSamplesCount : ReadSamplesCount
    {
        public PReadSamplesCount(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x03 && buf[2] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            Result = buf[4];
        }

        internal override void InitPackages(int standardIndex)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x03;
            buf[2] = 0x02;
            // The index is truncated to one byte, so 256 is sent as 0.
            buf[3] = (byte)standardIndex;
            // Byte 36 carries 0xFF, and byte 37 then takes the checksum over the rest of the
            // frame.
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
