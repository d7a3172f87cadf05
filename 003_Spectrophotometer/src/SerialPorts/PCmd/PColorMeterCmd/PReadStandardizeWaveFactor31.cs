/*
 * Fetches a StructColorMeterWaveFactor31 for one measure mode through paged 54-byte frames with
 * 0x05 in byte 2. Handle appends each 48-byte payload and reads the mode and page index back from
 * the reply. Until the buffer reaches the struct size, Handle queues a request for the next page;
 * then it converts the bytes into Result. The request frame matches PReadStandardizeWaveFactor44's
 * byte for byte; only the struct size that ends the paging differs.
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
    public class PReadStandardizeWaveFactor31 : ReadStandardizeWaveFactor31
    {
        public PReadStandardizeWaveFactor31(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength { get { return 54; } }
        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Accepts full frames with header 0xcc, mode code 0x05 or 0x06, and 0x05 in byte 2.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && (buf[1] == 0x05 || buf[1] == 0x06) && buf[2] == 0x05;
        }

        internal override void Handle(byte[] buf)
        {
            var data = new byte[48];
            Array.Copy(buf, 4, data, 0, 48);
            ReceivedData.AddRange(data.ToList());

            // The mode comes from the reply, so the next page request repeats the mode the device
            // echoed.
            var measureMode = buf[1] == 0x05 ? EnumMeasureMode.SCI : EnumMeasureMode.SCE;
            int packageIndex = buf[3];

            var size = Marshal.SizeOf<StructColorMeterWaveFactor31>(default(StructColorMeterWaveFactor31));
            // Example: for a 100-byte struct, pages 0, 1 and 2 accumulate 48, 96 and 144 bytes.
            // Result is built on the third reply.
            if (ReceivedData.Count < size)
            {
                InitPackages(measureMode, ++packageIndex);
                return;
            }

            Result = (StructColorMeterWaveFactor31)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructColorMeterWaveFactor31));
        }

        /// <summary>
        /// Builds one request frame for the given mode and page and appends it to SendPackages.
        /// </summary>
        internal override void InitPackages(EnumMeasureMode measureMode, int packageIndex = 0)
        {
            // Only a fresh read from packet 0 clears the previous result and received bytes.
            if (packageIndex == 0)
            {
                Result = default(StructColorMeterWaveFactor31);
                ReceivedData.Clear();
            }

            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = measureMode == EnumMeasureMode.SCI ? (byte)0x05 : (byte)0x06;
            bytes[2] = 0x05;
            bytes[3] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            // The checksum follows the 0xff at offset 52, so that it covers every other byte.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
