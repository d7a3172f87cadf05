/*
 * Sends the 44-wavelength standardization factors, using the same framing as the 31-wavelength
 * command. InitPackages serializes the struct, splits it into 48-byte chunks and queues one
 * 54-byte frame per chunk, plus a terminator frame with index 0xFF and an empty payload. Check
 * accepts a reply of at least 54 bytes starting 0xCC, 5 or 6, then 0x04. Handle reads nothing from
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
    /// 下发标准化44波长参数
    /// </summary>
    public class PSendStandardizeWaveFactor44 : SendStandardizeWaveFactor44
    {
        internal PSendStandardizeWaveFactor44(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength => 54;
        internal override int SendLength => 54;
        /// <summary>
        /// The reply's index byte and checksum are not checked, only its first three bytes.
        /// </summary>
        internal override bool Check(List<byte> buf)
        {
            if (buf.Count >= ReceiveLength)
            {
                if (buf[0] == 0xCC)
                {
                    if (buf[1] == 5 || buf[1] == 6)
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

        internal override void InitPackages(EnumMeasureMode measureMode, StructColorMeterWaveFactor44 content)
        {
            byte[] data = StructHelper.StructToBytes(content);
            List<byte[]> ls;
            // Chunks are copied to frame offsets 4 to 51; offset 52 holds 0xFF and offset 53 the
            // checksum.
            CmdHelper.SubPackage(48, data, out ls);
            // The extra loop step adds the terminator frame: four chunks give five frames, with
            // indexes 0 to 3 and then 0xFF.
            for (int i = 0; i <= ls.Count; i++)
            {
                // The mode byte is 5 for SCI and 6 otherwise, and the sum is taken while the last
                // byte is still zero.
                byte[] package = new byte[this.SendLength];
                package[0] = 0xCC;
                package[1] = (byte)(measureMode == EnumMeasureMode.SCI ? 5 : 6);//RFL
                package[2] = 0x04;
                package[3] = (byte)(i == ls.Count ? 0xFF : i);
                if (i < ls.Count)
                {
                    Array.Copy(ls[i], 0, package, 4, ls[i].Length);
                }
                package[SendLength - 2] = (byte)0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                // Frames are queued in index order, and the terminator goes last.
                SendPackages.Add(package);
            }
        }
    }
}
