/*
 * Writes the irradiance coefficient struct in 60-byte frames. InitPackages serializes the struct,
 * splits it into 50-byte chunks and appends one all-zero chunk. Each chunk goes into a frame 12 07
 * 01 00 with its index, payload at offsets 7 to 56 and a checksum in the last byte. Handle only
 * flags an error when reply byte 6 is 1.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd
{
    /// <summary>
    /// 下发辐照度系数
    /// </summary>
    public class SendIrradianceCoefficient : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 5000;
        public SendIrradianceCoefficient(DeviceInfo info) : base(info)
        {
            this.Attempt = 1;
        }
        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;
        internal override bool Check(List<byte> buf)
        {
            // A reply matches on length 60 or more and the bytes 12 07 01, regardless of which
            // frame it answers.
            return buf.Count >= ReceiveLength && buf[0] == 0x12 && buf[1] == 0x07 && buf[2] == 0x01;
        }
        internal override void Handle(byte[] buf)
        {
            // Byte 6 equal to 1 marks a device-side send error; any other value leaves the
            // command's state untouched.
            if (buf[6] == 0x01)
            {
                this.Success = false;
                this.ErrorCode = Enums.EnumErrorCode.SendError;
                this.Message = "Send Error";
                return;
            }
        }
        internal void InitPackages(StructIrradiance data)
        {
            byte[] bytes = StructHelper.StructToBytes(data);
            List<byte[]> ls;
            CmdHelper.SubPackage(50, bytes, out ls);
            // The empty chunk becomes the closing frame.
            ls.Add(new byte[50]);//发送最后一包空包
            for (int i = 0; i < ls.Count; i++)
            {
                byte[] command = new byte[SendLength];
                command[0] = 0x12;
                command[1] = 0x07;
                command[2] = 0x01;
                command[3] = 0x00;
                // Only the last frame gets index 0xFF: three data chunks plus the empty one give
                // indexes 0, 1, 2 and 0xFF.
                command[4] = i == ls.Count - 1 ? (byte)0xFF : (byte)i;
                Array.Copy(ls[i], 0, command, 7, ls[i].Length);
                // The checksum is computed over the whole frame while the last byte is still zero.
                command[SendLength - 1] = CmdHelper.Sum(command);
                SendPackages.Add(command);
            }
        }
    }
}
