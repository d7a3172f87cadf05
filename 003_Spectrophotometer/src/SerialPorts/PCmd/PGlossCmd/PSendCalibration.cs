/*
 * Starts a gloss calibration with a 38-byte 0xAA 0x01 0x00 0x04 frame, and turns a failure status
 * in the reply into an error on the command.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PSendCalibration : SendCalibration
    {
        public PSendCalibration(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x01 && buf[2] == 0x00 &&
                   buf[3] == 0x04;
        }

        internal override void Handle(byte[] buf)
        {
            // Any status other than 0x01 marks the command failed with ExeError and a message. On
            // 0x01, nothing is changed.
            if (buf[4] != 0x01)
            {
                Success = false;
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Calibration error";
            }
        }

        internal override void InitPackages(EnumGlossCalibrationType calibrationType)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x01;
            buf[2] = 0x00;
            buf[3] = 0x04;
            // Only the All type sends 2; every other calibration type sends 0.
            buf[4] = calibrationType == EnumGlossCalibrationType.All ? (byte)2 : (byte)0;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
