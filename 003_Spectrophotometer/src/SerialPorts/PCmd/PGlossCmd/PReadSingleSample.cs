/*
 * Reads the three gloss values of one sample. The 38-byte 0xAA 0x03 0x03 request names the
 * standard in byte 3 and the sample in byte 4, and the matching reply holds three 4-byte floats.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PReadSingleSample : ReadSingleSample
    {
        public PReadSingleSample(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x03 && buf[2] == 0x03;
        }

        internal override void Handle(byte[] buf)
        {
            // The floats sit back to back at offsets 17, 21 and 25. BitConverter reads them in the
            // host's byte order, which is little-endian on usual PCs.
            Result = new GlossMeasureResult
            {
                Gloss_20 = System.BitConverter.ToSingle(buf, 17),
                Gloss_60 = System.BitConverter.ToSingle(buf, 21),
                Gloss_85 = System.BitConverter.ToSingle(buf, 25)
            };
        }

        internal override void InitPackages(int standardIndex, int sampleIndex)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x03;
            buf[2] = 0x03;
            buf[3] = (byte)standardIndex;
            // Both indices are cast to byte and wrap past 255.
            buf[4] = (byte)sampleIndex;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
