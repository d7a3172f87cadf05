/*
 * Sends a language block in 55-byte frames headed 0xCA 0x36, with the id in byte 2 and a one-byte
 * chunk index in byte 3. The last real chunk is marked 0xFF instead of being followed by an empty
 * chunk. Handle reports the echoed index as progress.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PDownloadResources
{
    public class PSendLanguageLength : CmdBase
    {
        public PSendLanguageLength(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override int Timeout { get; set; } = 5000;

        internal override bool Check(List<byte> buf)
        {
            var send = SendPackages[SendIndex];
            return buf.Count >= ReceiveLength && buf.Count >= ReceiveLength && buf[0] == 0xCA && buf[1] == 0x36 &&
                   buf[2] == send[2] && buf[3] == send[3];
        }

        internal override void Handle(byte[] buf)
        {
            // Only indices up to 16 are reported, so the 0xFF on the final frame is skipped.
            if (buf[3] > 16)
            {
                return;
            }

            long a = buf[3];
            DeviceEventHandler.OnProgressBar(SendPackages.Count, a);
        }

        internal void InitPackages(int id, byte[] data)
        {
            CmdHelper.SubPackage(48, data, out var subPackages);
            for (var i = 0; i < subPackages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xCA;
                package[1] = 0x36;
                package[2] = (byte)id;
                package[3] = (byte)(i == subPackages.Count - 1 ? 0xFF : i);
                // A 48-byte piece fills bytes 4 to 51, ahead of the checksum in byte 54.
                Array.Copy(subPackages[i], 0, package, 4, subPackages[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
