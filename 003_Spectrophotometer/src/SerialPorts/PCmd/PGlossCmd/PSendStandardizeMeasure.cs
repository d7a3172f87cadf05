/*
 * Runs a standardization measurement on the gloss device with a 38-byte 0xAA 0x01 0x00 0x08
 * request, and reads the six floats of the matching reply into a GlossMeasureResult.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PSendStandardizeMeasure : SendStandardizeMeasure
    {
        public PSendStandardizeMeasure(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            // Only the subcommand in byte 3 tells this reply apart from a plain measurement: 0x08
            // here, 0x03 there.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x01 && buf[2] == 0x00 && buf[3] == 0x08;
        }

        internal override void Handle(byte[] buf)
        {
            // The layout matches a plain measurement: the 20, 60 and 85 values are at offsets 4, 8
            // and 12, and the Ori values at 16, 20 and 24.
            Result = new GlossMeasureResult
            {
                Gloss_20 = System.BitConverter.ToSingle(buf, 4),
                Gloss_60 = System.BitConverter.ToSingle(buf, 8),
                Gloss_85 = System.BitConverter.ToSingle(buf, 12),
                OriGloss_20 = System.BitConverter.ToSingle(buf, 16),
                OriGloss_60 = System.BitConverter.ToSingle(buf, 20),
                OriGloss_85 = System.BitConverter.ToSingle(buf, 24)
            };
        }

        internal override void InitPackages()
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x01;
            buf[2] = 0x00;
            buf[3] = 0x08;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
