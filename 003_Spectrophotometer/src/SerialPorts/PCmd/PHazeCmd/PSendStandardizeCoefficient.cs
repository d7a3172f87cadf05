/*
 * Writes a haze coefficient struct for one caliber in 60-byte frames headed 0xAA 0x95 0x03 0x01.
 * Replies with that header are accepted without their contents being read.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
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
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95 && buf[2] == 0x03 &&
                   buf[3] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages<T>(T content, int caliber)
        {
            // Mirrors the read: 50-byte chunks at offset 7, chunk index at [6], one reply per chunk.
            CmdHelper.SubPackage(50, StructHelper.StructToBytes(content), out var packages);
            // In every frame of the struct, byte 4 stays zero and byte 5 holds the caliber,
            // truncated to a byte.
            for (int i = 0; i < packages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xAA;
                package[1] = 0x95;
                package[2] = 0x03;
                package[3] = 0x01;
                package[5] = (byte)caliber;
                package[6] = (byte)i;
                // A 50-byte piece fills bytes 7 to 56, leaving byte 57 zero before the 0xFF in
                // byte 58 and the checksum in byte 59.
                Array.Copy(packages[i], 0, package, 7, packages[i].Length);
                package[SendLength - 2] = 0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
