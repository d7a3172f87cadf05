/*
 * Sends one calibration frame built from a calibration type, light source, integration time and
 * current, and checks the status in the reply. The constructor queues nothing, so InitPackages
 * must be called before the command has a frame to send.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendStandardizeCalibration:CmdBase
    {
        internal override int Timeout { get; set; } = 6000;
        public SendStandardizeCalibration(DeviceInfo info):base(info)
        {
            Attempt = 1;
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x05;
        }

        internal override void Handle(byte[] buf)
        {
            // A nonzero byte 4 records a send error. A zero status sets nothing, so Success keeps
            // its earlier value.
            if (buf[4]!=0)
            {
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
                Message = "Send Error";
                return;
            }
        }
        internal void InitPackages(EnumCaliberateType caliberateType,EnumMultiAngleLightSource lightSource,
            short integralTime,short current)
        {
            // Byte 4 is 0x55 for Black and 0xAA for every other type. The two shorts follow as two
            // bytes each at offsets 5 to 6 and 7 to 8, in the machine's byte order.
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x30;
            package[2] = 0x05;
            package[3] = (byte)lightSource;
            package[4] = caliberateType == EnumCaliberateType.Black ? (byte)0x55 : (byte)0xAA;
            System.BitConverter.GetBytes(integralTime).CopyTo(package, 5);
            System.BitConverter.GetBytes(current).CopyTo(package, 7);
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
