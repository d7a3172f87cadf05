/*
 * Fetches a StructBlackWhiteCalibrationData from the device in 48-byte pages carried by 55-byte
 * frames. Calling InitPackages with page 0 clears the previous Result and the inherited
 * ReceivedData buffer, then queues the first request. Each matching reply goes to Handle. Handle
 * appends the reply's payload, then either queues a request for the next page or, once enough
 * bytes have built up, converts them into Result.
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
    public class PReadBlackWhiteCalibrationData : ReadBlackWhiteCalibrationData
    {
        public PReadBlackWhiteCalibrationData(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength { get { return 55; } }

        internal override int SendLength { get { return 55; } }

        internal override bool Check(List<byte> buf)
        {
            // A reply is only accepted once all 55 bytes are buffered and its first two bytes
            // match the request header.
            return buf.Count >= ReceiveLength && buf[0] == 0xca && buf[1] == 0x30;
        }

        internal override void Handle(byte[] buf)
        {
            // The payload sits at offsets 4 through 51, and byte 3 echoes the page index.
            var data = new byte[48];
            Array.Copy(buf, 4, data, 0, 48);
            ReceivedData.AddRange(data.ToList());
            int packageIndex = buf[3];

            var size = Marshal.SizeOf<StructBlackWhiteCalibrationData>(default(StructBlackWhiteCalibrationData));
            // Example: for a 100-byte struct, pages 0 and 1 give 96 bytes, so page 2 is requested.
            // Its reply brings the total to 144 and the struct is built.
            if (ReceivedData.Count < size)
            {
                InitPackages(++packageIndex);
                return;
            }

            Result = (StructBlackWhiteCalibrationData)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructBlackWhiteCalibrationData));
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Result = default(StructBlackWhiteCalibrationData);
                ReceivedData.Clear();
            }

            var bytes = new byte[SendLength];
            bytes[0] = 0xca;
            bytes[1] = 0x30;
            bytes[2] = 0x00;
            // The cast keeps only the low 8 bits, so a page index of 256 would be sent as 0, but
            // without the reset that packageIndex == 0 triggers.
            bytes[3] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            // The checksum is computed last so that it covers every byte set above, including the
            // 0xff at offset 53.
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
