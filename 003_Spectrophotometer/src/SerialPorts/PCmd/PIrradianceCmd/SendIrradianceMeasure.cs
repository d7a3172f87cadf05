/*
 * Starts a single irradiance measurement. InitPackages queues one 60-byte request made of 12 07
 * 00, zeros, 0xFF at byte 58 and a checksum at byte 59. Check accepts replies starting 12 07 00,
 * and Handle reads two floats from the reply unless the device reports a measurement error.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd
{
    /// <summary>
    /// 下发辐照度测量
    /// </summary>
    public class SendIrradianceMeasure : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 3000;
        public SendIrradianceMeasure(DeviceInfo info) : base(info)
        {
            this.Attempt = 1;
        }
        public float OrginData { get; set; }
        public float Data { get; set; }
        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;
        internal override bool Check(List<byte> buf)
        {
            // Only length and the first three bytes decide a match; the reply checksum is not
            // checked.
            return buf.Count >= ReceiveLength && buf[0] == 0x12 && buf[1] == 0x07 && buf[2] == 0x00;
        }
        internal override void Handle(byte[] buf)
        {
            // The error flag sits at byte 3 in this reply, not at byte 6 as in the coefficient
            // commands. A value of 1 sets ExeError and skips reading the values.
            if (buf[3] == 0x01)
            {
                this.Success = false;
                this.ErrorCode = Enums.EnumErrorCode.ExeError;
                this.Message = "Measure Error";
                return;
            }
            // Data is the 4-byte float at offsets 7 to 10 of the reply.
            Data = BitConverter.ToSingle(buf, 7);
            // OrginData follows immediately, at offsets 11 to 14.
            OrginData = BitConverter.ToSingle(buf, 11);
        }
        internal void InitPackages()
        {
            byte[] command = new byte[SendLength];
            command[0] = 0x12;
            command[1] = 0x07;
            command[2] = 0x00;
            command[SendLength - 2] = 0xFF;
            // The checksum covers the frame while its last byte is still zero.
            command[SendLength - 1] = CmdHelper.Sum(command);
            SendPackages.Add(command);
        }
    }
}
