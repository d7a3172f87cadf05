/*
 * Builds one 38-byte frame that switches the lamp: bytes 01, then 02 to open or 03 to close, then
 * 01, ending with 0xFF and a checksum. Handle ignores the reply.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PSendStandardizeLamp : SendStandardizeLamp
    {
        public PSendStandardizeLamp(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            // Accepts either the open or the close reply, whichever command was sent.
            return buf.Count >= ReceiveLength && buf[0] == 0x01 && buf[2] == 0x01 && (buf[1] == 0x02 || buf[1] == 0x03);
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(bool isOpen)
        {
            var data = new byte[SendLength];
            data[0] = 0x01;
            data[1] = (byte)(isOpen ? 0x02 : 0x03);
            data[2] = 0x01;
            data[SendLength - 2] = 0xFF;
            // The checksum is taken after the 0xFF marker is set and while the last byte is still
            // zero.
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
