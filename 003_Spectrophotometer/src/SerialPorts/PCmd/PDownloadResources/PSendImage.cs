/*
 * Uploads image data as numbered 55-byte frames with command byte 0x06. InitPackages places each
 * piece from CmdHelper.SubPackage at offset 10, behind a big-endian index in bytes 2 to 5. It then
 * adds an all-zero end frame indexed 0xFFFFFFFF. Handle turns the index echoed in each accepted
 * reply into a progress report.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PDownloadResources
{
    public class PSendImage : CmdBase
    {
        public PSendImage(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override int Timeout { get; set; } = 2000;

        internal override bool Check(List<byte> buf)
        {
            var send = SendPackages[SendIndex];
            // The reply must echo the index bytes of the frame at SendIndex, so only the answer to
            // the current frame is accepted.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x06 && buf[2] == send[2] &&
                   buf[3] == send[3] && buf[4] == send[4] && buf[5] == send[5];
        }

        internal override void Handle(byte[] buf)
        {
            if (SendPackages.Count == SendIndex)
            {
                return;
            }

            long a = ((buf[2] & 0xFF) << 24) | ((buf[3] & 0xFF) << 16) |
                     ((buf[4] & 0xFF) << 8) | (buf[5] & 0xFF);
            DeviceEventHandler.OnProgressBar(SendPackages.Count, a);
        }

        internal void InitPackages(byte[] data)
        {
            CmdHelper.SubPackage(32, data, out var subPackages);
            subPackages.Add(new byte[32]);
            for (var i = 0; i < subPackages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xAA;
                package[1] = 0x06;
                // For example, i = 5 gives 00 00 00 05, while the appended zero frame is tagged FF
                // FF FF FF.
                var index = i == subPackages.Count - 1 ? 0xFFFFFFFFL : i;
                package[2] = (byte)(index >> 24);
                package[3] = (byte)(index >> 16);
                package[4] = (byte)(index >> 8);
                package[5] = (byte)index;
                package[6] = 0;
                package[7] = 0;
                package[8] = 0;
                package[9] = 0;
                // Bytes 6 to 9 stay zero. The checksum in byte 54 is written last, after the
                // payload, because Sum is given the whole frame.
                Array.Copy(subPackages[i], 0, package, 10, subPackages[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
