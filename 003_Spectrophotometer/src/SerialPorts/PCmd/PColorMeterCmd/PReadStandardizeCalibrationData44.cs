/*
 * Reads one StructColorMeterCalibrationData44 per board, paging through each board before moving
 * to the next. Byte 2 of each frame selects the board and byte 3 selects the page. Handle appends
 * each 48-byte payload. When a board's struct is complete, Handle adds it to the Result list,
 * clears the buffer and requests page 0 of the next board. The sequence ends when a reply carries
 * 0xff as its board byte.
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
    public class PReadStandardizeCalibrationData44 : ReadStandardizeCalibrationData44
    {
        public PReadStandardizeCalibrationData44(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength { get { return 55; } }

        internal override int SendLength { get { return 55; } }

        internal override bool Check(List<byte> buf)
        {
            // A reply must be at least 55 bytes and carry the request header.
            return buf.Count >= ReceiveLength && buf[0] == 0xca && buf[1] == 0x31;
        }

        internal override void Handle(byte[] buf)
        {
            var data = new byte[48];
            Array.Copy(buf, 4, data, 0, 48);
            ReceivedData.AddRange(data.ToList());
            // A board byte of 0xff ends the loop, because no further request is queued.
            if (buf[2] == 0xff)
            {
                return;
            }

            var boardIndex = buf[2];
            var packageIndex = buf[3];

            var size = Marshal.SizeOf<StructColorMeterCalibrationData44>(default(StructColorMeterCalibrationData44));
            // Example: for a 100-byte struct, board 0 needs pages 0, 1 and 2 before it is added.
            // The next request is then for board 1, page 0.
            if (ReceivedData.Count < size)
            {
                InitPackages(boardIndex, ++packageIndex);
                return;
            }

            Result.Add((StructColorMeterCalibrationData44)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructColorMeterCalibrationData44)));
            // The buffer is cleared here rather than in InitPackages, so that each board's struct
            // starts from empty.
            ReceivedData.Clear();
            InitPackages(++boardIndex, 0);
        }

        /// <summary>
        /// Unlike the single-struct reads, this method resets neither Result nor ReceivedData; it
        /// only builds and queues one request frame.
        /// </summary>
        internal override void InitPackages(int boardIndex = 0, int packageIndex = 0)
        {
            var bytes = new byte[SendLength];
            bytes[0] = 0xca;
            bytes[1] = 0x31;
            bytes[2] = (byte)boardIndex;
            bytes[3] = (byte)packageIndex;
            bytes[SendLength - 2] = 0xff;
            bytes[SendLength - 1] = CmdHelper.Sum(bytes);

            SendPackages.Add(bytes);
        }
    }
}
