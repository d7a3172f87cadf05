/*
 * Fetches a StructColorMeterRegressFactor for one measure mode through paged 54-byte frames. In
 * each frame, byte 1 holds the mode (0x05 SCI, otherwise 0x06), byte 2 holds 0x01 and byte 3 holds
 * the page. InitPackages with page 0 clears the previous result and buffer. Handle appends each
 * 48-byte payload and requests the next page in the same mode until the struct size is reached. It
 * then converts the buffer into Result.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PReadStandardizeRegressFactor : ReadStandardizeRegressFactor
    {
        public PReadStandardizeRegressFactor(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }
        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Byte 2 must be 0x01, which separates this reply from the write command's 0x00 with
            // the same mode codes.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && (buf[1] == 0x05 || buf[1] == 0x06) && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            var data = new byte[48];
            Array.Copy(buf, 4, data, 0, 48);
            ReceivedData.AddRange(data.ToList());

            // Reading the mode back from the reply keeps follow-up page requests in the mode the
            // device echoed.
            var measureMode = buf[1] == 0x05 ? EnumMeasureMode.SCI : EnumMeasureMode.SCE;
            int packageIndex = buf[3];

            var size = Marshal.SizeOf<StructColorMeterRegressFactor>(default(StructColorMeterRegressFactor));
            // Example: for a 100-byte struct, pages 0, 1 and 2 give 48, 96 and 144 bytes. The
            // third reply triggers the conversion.
            if (ReceivedData.Count < size)
            {
                InitPackages(measureMode, ++packageIndex);
                return;
            }

            Result = (StructColorMeterRegressFactor)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructColorMeterRegressFactor));
        }

        internal override void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                // Page 0 begins a new read, so stale bytes and any earlier Result are dropped
                // first.
                Result = default(StructColorMeterRegressFactor);
                ReceivedData.Clear();
            }

            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = measureMode == EnumMeasureMode.SCI ? (byte)0x05 : (byte)0x06;
            bytes[2] = 0x01;
            bytes[3] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            // The checksum is computed after every other byte is set, including the 0xff at offset
            // 52.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
