/*
 * Writes a StructColorMeterRegressFactor for one measure mode. The struct is serialized, split
 * into 48-byte chunks by CmdHelper.SubPackage and sent as one 54-byte frame per chunk. Each frame
 * has 0x00 in byte 2 and the chunk index in byte 3. A closing frame with index 0xff and an empty
 * payload follows. Replies are only matched, and Handle keeps nothing.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PSendStandardizeRegressFactor : SendStandardizeRegressFactor
    {
        internal PSendStandardizeRegressFactor(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Byte 2 must be 0x00, the write code; the matching read uses 0x01.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && (buf[1] == 0x05 || buf[1] == 0x06) && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(EnumMeasureMode measureMode, StructColorMeterRegressFactor content)
        {
            var data = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(48, data, out List<byte[]> packages);

            // Runs one iteration beyond the chunks to add the closing frame. Two chunks, for
            // example, give frames 0, 1 and 0xff.
            for (int i = 0; i <= packages.Count; i++)
            {
                var bytes = new byte[SendLength];
                bytes[0] = 0xcc;
                bytes[1] = measureMode == EnumMeasureMode.SCI ? (byte)0x05 : (byte)0x06;
                bytes[2] = 0x00;
                bytes[3] = i == packages.Count ? (byte)0xff : (byte)i;
                if (i < packages.Count)
                {
                    // A shorter final chunk leaves the remaining payload bytes zero.
                    System.Array.Copy(packages[i], 0, bytes, 4, packages[i].Length);
                }

                bytes[SendLength - 2] = 0xff;
                // The checksum is computed last so that it covers the payload and the 0xff at
                // offset 52.
                bytes[SendLength - 1] = CmdHelper.Sum(bytes);

                SendPackages.Add(bytes);
            }
        }
    }
}
