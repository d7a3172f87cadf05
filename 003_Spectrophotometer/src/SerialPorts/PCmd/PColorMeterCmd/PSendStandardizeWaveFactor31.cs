/*
 * Sends the 31-wavelength standardization factors. InitPackages serializes the struct, splits it
 * into 48-byte chunks and queues one 54-byte frame per chunk, then a terminator frame with index
 * 0xFF and an empty payload. Check accepts replies of at least 54 bytes that start 0xCC, then 5 or
 * 6, then 0x04, which is the same command byte as the 44-wavelength variant. Handle does not parse
 * the reply.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    /// <summary>
    /// 下发标准化31波长参数
    /// </summary>
    public class PSendStandardizeWaveFactor31 : SendStandardizeWaveFactor31
    {
        internal PSendStandardizeWaveFactor31(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength => 54;
        internal override int SendLength => 54;
        /// <summary>
        /// Only the header, mode and command bytes are tested; the reply index and checksum are
        /// ignored.
        /// </summary>
        internal override bool Check(List<byte> buf)
        {
            if (buf.Count >= ReceiveLength)
            {
                if (buf[0] == 0xCC)
                {
                    if (buf[1] == 5 || buf[1] == 6)//RFL TRX
                    {
                        return buf[2] == 0x04;
                    }
                }
            }
            return false;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(EnumMeasureMode measureMode, StructColorMeterWaveFactor31 content)
        {
            byte[] data = StructHelper.StructToBytes(content);
            List<byte[]> ls;
            // Chunk bytes are copied to offsets 4 to 51; offset 52 holds 0xFF and offset 53 the
            // checksum.
            CmdHelper.SubPackage(48, data, out ls);
            // The loop's extra step adds the terminator: two chunks give three frames, with
            // indexes 0, 1 and 0xFF.
            for (int i = 0; i <= ls.Count; i++)
            {
                // The mode byte is 5 for SCI and 6 otherwise. CmdHelper.Sum runs before the last
                // byte is written, while it is still zero.
                byte[] package = new byte[this.SendLength];
                package[0] = 0xCC;
                package[1] = (byte)(measureMode == EnumMeasureMode.SCI ? 5 : 6);
                package[2] = 0x04;
                package[3] = (byte)(i == ls.Count ? 0xFF : i);
                if (i < ls.Count)
                {
                    Array.Copy(ls[i], 0, package, 4, ls[i].Length);
                }
                package[SendLength - 2] = (byte)0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                // Frames are queued in order, with the terminator last.
                SendPackages.Add(package);
            }
        }
    }
}
