/*
 * Builds one 38-byte frame driving a motor: byte 1 is 04 to open or 05 to close, and byte 2
 * selects the motor. The frame ends with 0xFF and a checksum. Handle ignores the reply.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    internal class PSendStandardizeMotor : SendStandardizeMotor
    {
        public PSendStandardizeMotor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            // Matches every combination of open or close with either motor code, not just the one
            // sent.
            return buf.Count >= ReceiveLength && buf[0] == 0x01 && (buf[1] == 0x04 || buf[1] == 0x05) && (buf[2] == 0x00 || buf[2] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(bool isOpen, EnumMotorType motorType)
        {
            var data = new byte[SendLength];
            data[0] = 0x01;
            // Open is sent as 0x04 and close as 0x05.
            data[1] = (byte)(isOpen ? 0x04 : 0x05);
            // Any motor type other than MeasureMode is sent as 0x00.
            data[2] = (byte)(motorType == EnumMotorType.MeasureMode ? 0x01 : 0x00);
            data[SendLength - 2] = 0xFF;
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
