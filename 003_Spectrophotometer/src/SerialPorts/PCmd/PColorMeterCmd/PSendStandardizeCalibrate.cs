/*
 * Sends a single calibrate command frame and accepts a reply with status byte 0x00 or 0x01. Handle
 * stores nothing from the reply.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PSendStandardizeCalibrate : SendStandardizeCalibrate
    {
        internal PSendStandardizeCalibrate(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // A reply needs header 0xcc 0x07 and 0x00 or 0x01 in byte 2.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x07 && (buf[2] == 0x00 || buf[2] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages<T>(T caliberateType)
        {
            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = 0x07;
            // Convert.ToInt32 turns the generic argument into an integer. A value of 0x10 is sent
            // as 0x00 and any other value as 0x01.
            bytes[2] = Convert.ToInt32(caliberateType) == 0x10 ? (byte)0x00 : (byte)0x01;
            bytes[SendLength - 2] = 0xff;
            // The checksum is taken after the 0xff so that it covers the whole frame.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
