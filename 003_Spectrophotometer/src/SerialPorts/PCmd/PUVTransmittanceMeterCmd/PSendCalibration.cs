/*
 * Starts a calibration on the transmittance meter. The constructor queues one frame with command
 * bytes 0xBB 0x40 0x00, and byte 6 of the matching reply decides success.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PSendCalibration : SendCalibration
    {
        internal override int Timeout { get; set; } = 5000;

        public PSendCalibration(DeviceInfo info) : base(info)
        {
            // The frame is built in the constructor, so the command is ready to send as soon as it
            // exists.
            InitPackages();
        }

        internal override int ReceiveLength
        {
            get { return 60; }
        }

        internal override int SendLength
        {
            get { return 60; }
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x00 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            // Byte 6 of the reply is the acknowledgement. Only 1 counts as success; any other
            // value leaves Success false with SendError.
            if (buf[6] != 1)
            {
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
                Message = "Send Error";
                return;
            }
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x40;
            buf[2] = 0x00;

            buf[SendLength - 2] = 0xFF;
            // The checksum is computed with the 0xFF trailer at byte 58 and the last byte still
            // zero.
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
