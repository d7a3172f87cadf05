/*
 * Sends a measure command for SCI or SCE and decodes the reply into a
 * ColorMeterStandardizeMeasureResult. InitPackages resets Result and ReceivedData, then queues one
 * frame. Handle reads eleven 4-byte floats from a single reply: CH1 to CH8 followed by X, Y and Z.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PSendStandardizeMeasure : SendStandardizeMeasure
    {
        internal PSendStandardizeMeasure(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Accepts a full frame with header 0xcc 0x01 and 0x00 or 0x01 in byte 2.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x01 && (buf[2] == 0x00 || buf[2] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
            Result = new ColorMeterStandardizeMeasureResult
            {
                CH1 = BitConverter.ToSingle(buf, 4),
                CH2 = BitConverter.ToSingle(buf, 8),
                CH3 = BitConverter.ToSingle(buf, 12),
                CH4 = BitConverter.ToSingle(buf, 16),
                CH5 = BitConverter.ToSingle(buf, 20),
                CH6 = BitConverter.ToSingle(buf, 24),
                CH7 = BitConverter.ToSingle(buf, 28),
                CH8 = BitConverter.ToSingle(buf, 32),
                X = BitConverter.ToSingle(buf, 36),
                Y = BitConverter.ToSingle(buf, 40),
                Z = BitConverter.ToSingle(buf, 44),
            };
        }

        internal override void InitPackages(EnumMeasureMode measureMode)
        {
            // Every call starts with an empty result, so values from a previous measurement cannot
            // carry over.
            Result = new ColorMeterStandardizeMeasureResult();
            ReceivedData.Clear();
            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = 0x01;
            // The mode is sent as 0x00 for SCI and 0x01 otherwise.
            bytes[2] = measureMode == EnumMeasureMode.SCI ? (byte)0x00 : (byte)0x01;
            bytes[SendLength - 2] = 0xff;
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
