/*
 * Writes a coefficient struct to the gloss device in 60-byte frames headed 0x55 0x00. The struct's
 * bytes are cut into 56-byte pieces, each sent with its index in byte 2. Every reply with that
 * header is accepted without being inspected.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PSendStandardizeCoefficient : SendStandardizeCoefficient
    {
        public PSendStandardizeCoefficient(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0x55 && buf[1] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages<T>(T content)
        {
            var bytes = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(56, bytes, out var packages);
            for (var i = 0; i < packages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0x55;
                package[1] = 0x00;
                package[2] = (byte)i;
                // A 56-byte piece fills bytes 3 to 58, right up to the checksum in byte 59, so no
                // 0xFF marker is written in these frames.
                Array.Copy(packages[i], 0, package, 3, packages[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
