/*
 * Writes a StructMultiAngleCoefficient to the device as a run of 60-byte frames. InitPackages
 * serializes the struct, splits it into 48-byte chunks and queues one frame per chunk plus a
 * trailing empty frame. Handle only checks the status byte of the reply.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendStandardizeCoefficient:CmdBase
    {
        internal override int Timeout { get; set; } = 6000;
        public SendStandardizeCoefficient(DeviceInfo info):base(info)
        {
            Attempt = 1;
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x08 && buf[3]==0x01;
        }

        internal override void Handle(byte[] buf)
        {
            // A nonzero byte 4 records a send error; zero leaves Success untouched.
            if (buf[4] != 0)
            {
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
                Message = "Send Error";
                return;
            }
        }

        internal void InitPackages(StructMultiAngleCoefficient waveLength,EnumMultiAngleMeasureMode mode)
        {
            var data = StructHelper.StructToBytes(waveLength);
            List<byte[]> pacakges;
            CmdHelper.SubPackage(48, data, out pacakges);
            // The appended empty chunk is always the frame marked 0xFF, so every data chunk keeps
            // its numeric index 0, 1, 2 and so on.
            pacakges.Add(new byte[48]);
            for (int i = 0; i < pacakges.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x30;
                package[2] = 0x08;
                package[3] = 0x01;
                package[5] = i == pacakges.Count - 1 ? (byte)0xFF : (byte)i;
                package[6] = (byte)mode;
                // The chunk fills bytes 7 to 54. Byte 5 holds the index and byte 6 the measure
                // mode.
                Array.Copy(pacakges[i], 0, package, 7, pacakges[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
