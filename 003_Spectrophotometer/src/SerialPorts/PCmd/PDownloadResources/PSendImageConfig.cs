/*
 * Sends an image configuration struct as one 55-byte frame: 0xAA 0x07, the struct's bytes from
 * offset 9, and a checksum in the last byte. Any reply starting 0xAA 0x07 is accepted, and its
 * contents are not read.
 */
using System;
using System.Collections.Generic;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;

namespace Spectrophotometer.SerialPorts.PCmd.PDownloadResources
{
    public class PSendImageConfig : CmdBase
    {
        public PSendImageConfig(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override int Timeout { get; set; } = 3000;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x07;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal void InitPackages(StructImageConfig content)
        {
            var bytes = StructHelper.StructToBytes(content);
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x07;
            buf[2] = 0x00;
            // Bytes 3 to 8 stay zero, and only 45 bytes lie between offset 9 and the checksum byte
            // at 54.
            Array.Copy(bytes, 0, buf, 9, bytes.Length);
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
