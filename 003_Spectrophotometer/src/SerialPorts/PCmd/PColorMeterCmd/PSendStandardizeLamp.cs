/*
 * Sends a single lamp on/off frame built from a boolean and matches a reply with 0x00 or 0x01 in
 * byte 2. No result is kept.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;


namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PSendStandardizeLamp : SendStandardizeLamp
    {
        internal PSendStandardizeLamp(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // The reply must be a full frame with header 0xcc 0x09 and byte 2 equal to 0x00 or
            // 0x01.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x09 && (buf[2] == 0x00 || buf[2] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
            var result = buf[2];
        }

        internal override void InitPackages(bool status)
        {
            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = 0x09;
            // The mapping is inverted from the boolean: true is sent as 0x00 and false as 0x01.
            bytes[2] = !status ? (byte)0x01 : (byte)0x00;
            bytes[SendLength - 2] = 0xff;
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
