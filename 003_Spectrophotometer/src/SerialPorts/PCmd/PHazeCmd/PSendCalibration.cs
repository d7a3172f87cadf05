/*
 * Starts a haze calibration with a 60-byte 0xAA 0x95 0x00 frame naming the calibration type, light
 * source and angle. From the reply it reads either an error or two float results.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
{
    public class PSendCalibration : SendCalibration
    {
        public PSendCalibration(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // Byte 2 is not checked, so any full-length reply starting 0xAA 0x95 completes this
            // command.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95;
        }

        internal override void Handle(byte[] buf)
        {
            // A status other than 0x01 in byte 6 sets ExeError and returns before Result_T1 and
            // Result_T3 are touched.
            if (buf[6] != 0x01)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Calibration error";
                return;
            }

            Result_T1 = System.BitConverter.ToSingle(buf, 7);
            Result_T3 = System.BitConverter.ToSingle(buf, 11);
        }

        internal override void InitPackages(EnumHazeCalibrationType calibrationType, EnumHazeLightSource lightSource,
            EnumHazeAngle angle)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x95;
            buf[2] = 0x00;
            // The three enums are sent as their underlying values, truncated to a byte.
            buf[3] = (byte)calibrationType;
            buf[4] = (byte)lightSource;
            buf[5] = (byte)angle;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
