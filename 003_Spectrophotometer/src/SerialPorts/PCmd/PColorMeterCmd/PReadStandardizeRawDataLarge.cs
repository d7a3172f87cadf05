/*
 * Requests one raw-data frame and decodes it straight into a ColorMeterStandardizeRawDataResult
 * without paging. The request's byte 2 selects signal (0x00) or dark current (0x01). Byte 3
 * selects SCI (0x00) or SCE (0x01). Handle reads both selectors back from the reply, then reads
 * sixteen 16-bit values: M1 to M8 followed by S1 to S8.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PReadStandardizeRawDataLarge : ReadStandardizeRawData
    {
        internal PReadStandardizeRawDataLarge(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Any full frame with header bytes 0xcc 0x02 is accepted, whatever its selector bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            // Selector bytes are decoded from the reply, not from the request. A byte other than
            // 0x00 maps to DarkCurrent or to SCE.
            Result = new ColorMeterStandardizeRawDataResult
            {
                SignalType = buf[2] == 0x00 ? EnumSignalType.Signal : EnumSignalType.DarkCurrent,
                MeasureMode = buf[3] == 0x00 ? EnumMeasureMode.SCI : EnumMeasureMode.SCE,
                M1 = BitConverter.ToInt16(buf, 4),
                M2 = BitConverter.ToInt16(buf, 6),
                M3 = BitConverter.ToInt16(buf, 8),
                M4 = BitConverter.ToInt16(buf, 10),
                M5 = BitConverter.ToInt16(buf, 12),
                M6 = BitConverter.ToInt16(buf, 14),
                M7 = BitConverter.ToInt16(buf, 16),
                M8 = BitConverter.ToInt16(buf, 18),
                S1 = BitConverter.ToInt16(buf, 20),
                S2 = BitConverter.ToInt16(buf, 22),
                S3 = BitConverter.ToInt16(buf, 24),
                S4 = BitConverter.ToInt16(buf, 26),
                S5 = BitConverter.ToInt16(buf, 28),
                S6 = BitConverter.ToInt16(buf, 30),
                S7 = BitConverter.ToInt16(buf, 32),
                S8 = BitConverter.ToInt16(buf, 34),
            };
        }

        internal override void InitPackages(EnumSignalType signalType, EnumMeasureMode measureMode)
        {
            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = 0x02;
            // Any signal type other than Signal is encoded as 0x01.
            bytes[2] = signalType == EnumSignalType.Signal ? (byte)0x00 : (byte)0x01;
            bytes[3] = measureMode == EnumMeasureMode.SCI ? (byte)0x00 : (byte)0x01;
            bytes[SendLength - 2] = 0xff;
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
