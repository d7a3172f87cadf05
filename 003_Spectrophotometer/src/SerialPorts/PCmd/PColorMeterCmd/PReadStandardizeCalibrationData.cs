/*
 * Fetches a StructColorMeterCalibrationData in pages over 54-byte frames whose header is one byte
 * shorter than the other reads. InitPackages with page 0 clears the old Result and ReceivedData,
 * then queues the first request. Handle appends each reply's payload. While fewer bytes than the
 * struct size have arrived, Handle requests the next page; after that it converts the buffer into
 * Result.
 */
using Spectrophotometer.Cmd.ColorMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PColorMeterCmd
{
    public class PReadStandardizeCalibrationData : ReadStandardizeCalibrationData
    {
        public PReadStandardizeCalibrationData(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength { get { return 54; } }

        internal override int SendLength { get { return 54; } }

        internal override bool Check(List<byte> buf)
        {
            // Only complete 54-byte frames starting with the two request header bytes are
            // accepted.
            return buf.Count >= ReceiveLength && buf[0] == 0xcc && buf[1] == 0x10;
        }

        internal override void Handle(byte[] buf)
        {
            // This frame has no fourth header byte, so the payload is 49 bytes at offsets 3
            // through 51, and the page index is byte 2.
            var data = new byte[49];
            Array.Copy(buf, 3, data, 0, 49);
            ReceivedData.AddRange(data.ToList());
            int packageIndex = buf[2];

            var size = Marshal.SizeOf<StructColorMeterCalibrationData>(default(StructColorMeterCalibrationData));
            // Pages add 49 bytes each, so a 100-byte struct needs three replies: 49, 98, then 147
            // bytes.
            if (ReceivedData.Count < size)
            {
                InitPackages(++packageIndex);
                return;
            }

            Result = (StructColorMeterCalibrationData)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructColorMeterCalibrationData));
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            // A continuation request keeps the bytes gathered so far; only page 0 starts over.
            if (packageIndex == 0)
            {
                Result = default(StructColorMeterCalibrationData);
                ReceivedData.Clear();
            }

            var bytes = new byte[SendLength];
            bytes[0] = 0xcc;
            bytes[1] = 0x10;
            bytes[2] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            // Set after the 0xff at offset 52 so that the checksum covers the whole frame.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
