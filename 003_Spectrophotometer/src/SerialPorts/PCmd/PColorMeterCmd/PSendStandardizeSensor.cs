/*
 * Sends a colour-meter sensor struct for standardization. InitPackages serializes the struct,
 * splits it into 48-byte chunks and queues one 54-byte frame per chunk, then a final frame with
 * index 0xFF and no payload. Check accepts any reply of at least 54 bytes with header 0xCC, mode
 * byte 5 or 6 and command byte 0x06. Handle reads nothing from the reply.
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
    /// 下发标准化传感器
    /// </summary>
    public class PSendStandardizeSensor : SendStandardizeSensor
    {
        public PSendStandardizeSensor(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength => 54;
        internal override int SendLength => 54;
        /// <summary>
        /// Only the first three bytes are tested; the chunk index and the checksum in the reply are
        /// not examined.
        /// </summary>
        internal override bool Check(List<byte> buf)
        {
            if (buf.Count >= ReceiveLength)
            {
                if (buf[0] == 0xCC)
                {
                    if (buf[1] == 5 || buf[1] == 6)
                    {
                        return buf[2] == 0x06;
                    }
                }
            }
            return false;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(EnumMeasureMode measureMode, StructColorMeterSensor sensor)
        {
            byte[] data = StructHelper.StructToBytes(sensor);
            List<byte[]> ls;
            // Each chunk lands at offsets 4 to 51 of a frame; offset 52 is the 0xFF marker and
            // offset 53 is the checksum.
            CmdHelper.SubPackage(48, data, out ls);
            // The loop runs one step past the last chunk to add the terminator frame: three chunks
            // give four frames, with indexes 0, 1, 2 and 0xFF.
            for (int i = 0; i <= ls.Count; i++)
            {
                // Mode byte 5 is sent for SCI and 6 for any other mode. The checksum is computed
                // while the last byte is still zero.
                byte[] package = new byte[this.SendLength];
                package[0] = 0xCC;
                package[1] = (byte)(measureMode == EnumMeasureMode.SCI ? 5 : 6);//RFL
                package[2] = 0x06;
                package[3] = (byte)(i == ls.Count ? 0xFF : i);
                if (i < ls.Count)
                {
                    Array.Copy(ls[i], 0, package, 4, ls[i].Length);
                }
                package[SendLength - 2] = (byte)0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                // Frames are queued in index order, so the terminator always goes last.
                SendPackages.Add(package);
            }
        }
    }
}
