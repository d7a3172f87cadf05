/*
 * Builds a single 60-byte calibration request whose byte 2 is the calibration type taken from the
 * generic content. Any 60-byte reply starting BB 12 is accepted, and Handle leaves the reply
 * unused.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.CmdSerialPort
{
    /// <summary>
    /// 发送校准：BB 12 [2]=校准类型（黑 0x10 / 白 0x11）；回复 BB 12 只作确认。
    /// </summary>
    public class PSendCalibration : Cmd.SendCalibration
    {
        public PSendCalibration(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x12;
        }

        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages<T>(T content)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x12;
            // content must be convertible to an int, such as an enum or a number; the cast to byte
            // keeps only its low byte in an unchecked context.
            cmd[2] = (byte)Convert.ToInt32(content);
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
