/*
 * Tells the device to delete all calibration records with one 60-byte frame (command bytes 0xBB
 * 0x23 0x02), and sets ExeError when the reply's status byte is nonzero.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    public class PSendDeleteAllFactor : SendDeleteAllFactor
    {
        public PSendDeleteAllFactor(DeviceInfo info) : base(info)
        {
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x23 && buf[2] == 2;
        }

        internal override void Handle(byte[] buf)
        {
            // Byte 3 of the reply is the status; zero is success and any other value fails the
            // command.
            if (buf[3] != 0)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
            }
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x23;
            buf[2] = 0x02;

            buf[SendLength - 2] = 0xFF;
            // The checksum is computed over the frame with the 0xFF trailer already at byte 58 and
            // the last byte still zero.
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
