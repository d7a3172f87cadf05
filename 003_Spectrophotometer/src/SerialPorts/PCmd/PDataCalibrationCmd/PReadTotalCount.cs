/*
 * Asks the device how many calibration records it holds, using a single 60-byte frame with command
 * bytes 0xBB 0x23 0x00, and stores the count from the reply in Result.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    public class PReadTotalCount : ReadTotalCount
    {
        public PReadTotalCount(DeviceInfo info) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x23 && buf[2] == 0;
        }

        internal override void Handle(byte[] buf)
        {
            // The count is a signed 16-bit value in bytes 3-4. The value -1 (bytes 0xFF 0xFF) is
            // treated as a failure.
            Result = (int)BitConverter.ToInt16(buf, 3);

            if (Result == -1)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
            }
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x23;
            // Bytes 3-4 of the request are filled with 0xFF. Byte 2 stays zero as the command code
            // that Check expects back.
            buf[3] = 0xFF;
            buf[4] = 0xFF;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
