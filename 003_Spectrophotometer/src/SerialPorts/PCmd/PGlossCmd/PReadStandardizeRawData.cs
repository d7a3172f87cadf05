/*
 * Fetches gloss standardization raw readings with one 60-byte 0xAA 0x01 0x00 0x09 request. The
 * reply, recognized by the same four header bytes, carries twelve 32-bit integers that become
 * Result.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PReadStandardizeRawData : ReadStandardizeRawData
    {
        public PReadStandardizeRawData(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x01 && buf[2] == 0x00 && buf[3] == 0x09;
        }

        internal override void Handle(byte[] buf)
        {
            // The integers lie back to back from offset 4 to 51 in four groups of three: main dark
            // current, auxiliary dark current, main signal and auxiliary signal, each ordered 20,
            // 60, 85. BitConverter reads them in the host's byte order.
            Result = new GlossStandardizeRawData
            {
                MainDarkCurrent_20 = System.BitConverter.ToInt32(buf, 4),
                MainDarkCurrent_60 = System.BitConverter.ToInt32(buf, 8),
                MainDarkCurrent_85 = System.BitConverter.ToInt32(buf, 12),
                AuxDarkCurrent_20 = System.BitConverter.ToInt32(buf, 16),
                AuxDarkCurrent_60 = System.BitConverter.ToInt32(buf, 20),
                AuxDarkCurrent_85 = System.BitConverter.ToInt32(buf, 24),
                MainSignal_20 = System.BitConverter.ToInt32(buf, 28),
                MainSignal_60 = System.BitConverter.ToInt32(buf, 32),
                MainSignal_85 = System.BitConverter.ToInt32(buf, 36),
                AuxSignal_20 = System.BitConverter.ToInt32(buf, 40),
                AuxSignal_60 = System.BitConverter.ToInt32(buf, 44),
                AuxSignal_85 = System.BitConverter.ToInt32(buf, 48)
            };
        }

        internal override void InitPackages()
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x01;
            buf[2] = 0x00;
            buf[3] = 0x09;
            // Byte 58 is set to 0xFF before the checksum in byte 59 is computed over the frame.
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
