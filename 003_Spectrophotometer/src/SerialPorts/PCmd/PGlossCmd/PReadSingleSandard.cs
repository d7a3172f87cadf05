/*
 * Reads the three gloss values stored for one standard, using a 38-byte 0xAA 0x03 0x01 request
 * whose byte 3 selects the standard and defaults to 0.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PReadSingleSandard : ReadSingleSandard
    {
        public PReadSingleSandard(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x03 && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            // The 20, 60 and 85 values are 4-byte floats at offsets 5, 9 and 13, twelve bytes
            // earlier than in the single-sample reply.
            Result = new GlossMeasureResult
            {
                Gloss_20 = System.BitConverter.ToSingle(buf, 5),
                Gloss_60 = System.BitConverter.ToSingle(buf, 9),
                Gloss_85 = System.BitConverter.ToSingle(buf, 13)
            };
        }

        internal override void InitPackages(int index = 0)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x03;
            buf[2] = 0x01;
            buf[3] = (byte)index;
            // 0xFF goes into byte 36 first, so the checksum computed for byte 37 afterwards covers
            // it.
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
