/*
 * Sends one standardization-measure frame with light source, integration time and current, and
 * checks the reply status. Nothing is queued until InitPackages is called, since the constructor
 * only sets Attempt.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendStandardizeMeasure:CmdBase
    {
        internal override int Timeout { get; set; } = 6000;
        public SendStandardizeMeasure(DeviceInfo info):base(info)
        {
            Attempt = 1;
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x03;
        }

        internal override void Handle(byte[] buf)
        {
            // Only a nonzero byte 4 changes state, marking a send error.
            if (buf[4] != 0)
            {
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
                Message = "Send Error";
                return;
            }
        }
        internal void InitPackages(EnumMultiAngleLightSource lightSource, short integralTime, short current)
        {
            // Byte 4 is fixed at zero here. The two shorts occupy bytes 5 to 6 and 7 to 8, in the
            // machine's byte order.
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x30;
            package[2] = 0x03;
            package[3] = (byte)lightSource;
            package[4] = 0x00;
            System.BitConverter.GetBytes(integralTime).CopyTo(package, 5);
            System.BitConverter.GetBytes(current).CopyTo(package, 7);
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
