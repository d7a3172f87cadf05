/*
 * Uploads a font resource in numbered 55-byte frames. InitPackages splits the data and wraps each
 * piece with 0xAA, the id and a big-endian index. It then appends a zero-filled end frame indexed
 * 0xFFFFFFFF. Each reply must echo the id and index of the frame at SendIndex, and Handle reports
 * that index as progress against the frame count.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PDownloadResources
{
    public class PSendFontLibrary : CmdBase
    {
        public PSendFontLibrary(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override int Timeout { get; set; } = 2000;

        internal override bool Check(List<byte> buf)
        {
            // Comparing bytes 1 to 5 with the frame just sent keeps a reply to an earlier frame
            // from being taken as the answer to this one.
            var send = SendPackages[SendIndex];
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == send[1] && buf[2] == send[2] &&
                   buf[3] == send[3] && buf[4] == send[4] && buf[5] == send[5];
        }

        internal override void Handle(byte[] buf)
        {
            // No progress is raised once SendIndex has reached the end of SendPackages.
            if (SendPackages.Count == SendIndex)
            {
                return;
            }

            long a = ((buf[2] & 0xFF) << 24) | ((buf[3] & 0xFF) << 16) |
                     ((buf[4] & 0xFF) << 8) | (buf[5] & 0xFF);
            DeviceEventHandler.OnProgressBar(SendPackages.Count, a);
        }

        internal void InitPackages(int id, byte[] data)
        {
            CmdHelper.SubPackage(32, data, out var subpackages);
            subpackages.Add(new byte[32]);
            for (var i = 0; i < subpackages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xAA;
                package[1] = (byte)id;
                // For example, i = 258 is written as 00 00 01 02, while the final all-zero frame
                // gets FF FF FF FF instead.
                var index = i == subpackages.Count - 1 ? 0xFFFFFFFFL : i;
                package[2] = (byte)(index >> 24);
                package[3] = (byte)(index >> 16);
                package[4] = (byte)(index >> 8);
                package[5] = (byte)index;
                package[6] = 0;
                package[7] = 0;
                package[8] = 0;
                package[9] = 0;
                Array.Copy(subpackages[i], 0, package, 10, subpackages[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
