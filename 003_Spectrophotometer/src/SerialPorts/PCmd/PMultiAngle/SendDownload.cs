/*
 * Splits the serialized MultiAngleDeviceData into 20 request frames of 50 data bytes each, all
 * queued by the constructor, and reads one status reply. Handle maps the reply's byte 3 to
 * ErrorCode, Message and Success.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendDownload : CmdBase
    {
        internal override int Timeout { get; set; } = 10000;
        public SendDownload(DeviceInfo info, MultiAngleDeviceData deviceData):base(info)
        {
            // The count is fixed, so frames cover bytes 0 to 999 of the data. GetBytes must return
            // at least 950 bytes, because a shorter array makes a copy length negative and
            // Array.Copy throws.
            int packageCount = 20;
            var filledData = deviceData.GetBytes();
            for (int i = 0; i < packageCount; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x21;
                package[2] = 0x0A;
                package[6] = i == packageCount - 1 ? (byte)0xFF : (byte)i;
                // Only the tail is copied when fewer than 50 bytes remain. With 980 bytes, frame
                // 19 copies bytes 950 to 979 and leaves the rest of its payload zero.
                if (filledData.Length - (i * 50) < 50)
                {
                    Array.Copy(filledData, i * 50, package, 7, filledData.Length - (i * 50));
                }
                else
                {
                    Array.Copy(filledData, i * 50, package, 7, 50);
                }
                package[58] = 0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x0A;
        }
        internal override void Handle(byte[] buf)
        {
            if (buf[3]==0)
            {
                ErrorCode = EnumErrorCode.None;
            }
            else if (buf[3]==1)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Download fail";
            }
            else if (buf[3]==2)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Download fail,storage is full";
            }
            // Success is set after the status checks, so a status other than 0, 1 or 2 still gives
            // false with ErrorCode and Message unchanged.
            Success = buf[3] == 0;
        }
    }
}
