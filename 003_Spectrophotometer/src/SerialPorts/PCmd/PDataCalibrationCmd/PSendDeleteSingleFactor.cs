/*
 * Deletes one calibration record by sending a single 60-byte frame with command bytes 0xBB 0x23
 * 0x03 and the record number. The reply's status byte decides whether ErrorCode is set.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    public class PSendDeleteSingleFactor : SendDeleteSingleFactor
    {
        public PSendDeleteSingleFactor(DeviceInfo info) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x23 && buf[2] == 3;
        }

        internal override void Handle(byte[] buf)
        {
            // Byte 5 of the reply is read as the status; a nonzero value marks the command as
            // failed.
            if (buf[5] != 0)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
            }
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x23;
            buf[2] = 0x03;
            // The value is written as a 4-byte int at bytes 3-6 in BitConverter's byte order. On a
            // little-endian host, 5 becomes 05 00 00 00.
            BitConverter.GetBytes(packageIndex).CopyTo(buf, 3);

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
