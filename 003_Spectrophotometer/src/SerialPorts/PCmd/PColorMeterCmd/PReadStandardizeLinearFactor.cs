/*
 * Fetches a StructColorMeterLinearFactor for one measure mode through paged 54-byte frames. Byte 1
 * carries the mode, 0x05 for SCI and anything else for SCE, and byte 2 carries 0x03. InitPackages
 * with page 0 resets the result and buffer and queues the first request. Handle appends each
 * 48-byte payload and requests further pages in the same mode until the buffer reaches the struct
 * size, then builds Result.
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
    public class PReadStandardizeLinearFactor : ReadStandardizeLinearFactor
    {
        public PReadStandardizeLinearFactor(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }
        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Both mode codes are accepted, but byte 2 must be 0x03, the value InitPackages writes
            // for this read.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && (buf[1] == 0x05 || buf[1] == 0x06) && buf[2] == 0x03;
        }

        internal override void Handle(byte[] buf)
        {
            var data = new byte[48];
            Array.Copy(buf, 4, data, 0, 48);
            ReceivedData.AddRange(data.ToList());

            // The mode is recovered from the reply, so the next page request keeps the mode the
            // device answered with.
            var measureMode = buf[1] == 0x05 ? EnumMeasureMode.SCI : EnumMeasureMode.SCE;
            int packageIndex = buf[3];

            var size = Marshal.SizeOf<StructColorMeterLinearFactor>(default(StructColorMeterLinearFactor));
            // Example: for a 100-byte struct, replies for pages 0, 1 and 2 accumulate 48, 96 and
            // 144 bytes. Only the third reply builds Result.
            if (ReceivedData.Count < size)
            {
                InitPackages(measureMode, ++packageIndex);
                return;
            }

            Result = (StructColorMeterLinearFactor)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructColorMeterLinearFactor));
        }

        internal override void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                // Restarting at page 0 drops any partial data from an earlier read.
                Result = default(StructColorMeterLinearFactor);
                ReceivedData.Clear();
            }

            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = measureMode == EnumMeasureMode.SCI ? (byte)0x05 : (byte)0x06;
            bytes[2] = 0x03;
            bytes[3] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            // The checksum comes after the 0xff at offset 52, so that it covers every other byte
            // of the frame.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
