/*
 * Requests one raw-data frame and decodes it into a ColorMeterStandardizeRawDataResult. This frame
 * layout puts the signal selector in byte 3 and leaves byte 2 at zero. Only the signal or
 * dark-current choice is encoded, and every result is reported as SCI. Handle reads sixteen 16-bit
 * values from one 54-byte reply, M1 to M8 and then S1 to S8; no paging is involved.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PReadStandardizeRawDataSmall : ReadStandardizeRawData
    {
        internal PReadStandardizeRawDataSmall(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Accepts any full 54-byte frame with header 0xcc 0x02, the same test the large-frame
            // variant uses.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            Result = new ColorMeterStandardizeRawDataResult
            {
                SignalType = buf[3] == 0x00 ? EnumSignalType.Signal : EnumSignalType.DarkCurrent,
                MeasureMode = EnumMeasureMode.SCI,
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
            // Byte 2 stays zero from array allocation. Only byte 3 varies: 0x00 for Signal and
            // 0x01 otherwise.
            bytes[3] = signalType == EnumSignalType.Signal ? (byte)0x00 : (byte)0x01;
            bytes[SendLength - 2] = 0xff;
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
