/*
 * Reads one stored calibration record from the device as a chain of 60-byte frames with header
 * bytes 0xBB 0x23 0x01. InitPackages queues a request for a record index and package number. Each
 * reply passed to Handle adds 50 payload bytes to ReceivedData. It then either queues the request
 * for the next package or, once package 255 arrives, converts the collected bytes into a
 * StructRefCal in Result. A request for package 0 starts a fresh sequence by clearing earlier
 * data.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    public class PReadSingleFactor : ReadSingleFactor
    {
        public PReadSingleFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength
        {
            get { return 60; }
        }

        internal override int SendLength
        {
            get { return 60; }
        }

        internal override bool Check(List<byte> buf)
        {
            // A reply is accepted only once a full 60-byte frame is buffered and its first three
            // bytes match the request header.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x23 && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            // Byte 5 is the status; any value other than zero fails the command, and nothing is
            // collected.
            if (buf[5] == 0)
            {
                Byte packageIndex = buf[6];

                byte[] validBuf = new byte[sizeof(byte) * 50];
                Array.Copy(buf, 7, validBuf, 0, validBuf.Length);
                ReceivedData.AddRange(validBuf.ToList());

                int length = Marshal.SizeOf(new StructRefCal());
                // Package 255 is the final one, and the struct is built only if enough bytes have
                // arrived to fill it.
                if (packageIndex == 255 && ReceivedData.Count >= length)
                {
                    validBuf = ReceivedData.ToArray();
                    Result = (StructRefCal)StructHelper.BytesToStuct(validBuf, typeof(StructRefCal));
                }
                else
                {
                    // The record index comes back in bytes 3-4, so the follow-up request reuses
                    // it. If 255 arrived with too few bytes, the byte increment wraps to 0, and
                    // that restarts the read with a cleared buffer.
                    short index = BitConverter.ToInt16(buf, 3);
                    InitPackages(index, ++packageIndex);
                }
            }
            else
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
            }
        }

        internal override void InitPackages(int index, int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Result = new StructRefCal();
                ReceivedData.Clear();
            }

            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x23;
            buf[2] = 0x01;
            // The int index fills bytes 3-6. Bytes 5 and 6 are then overwritten, so only its low
            // 16 bits are sent.
            BitConverter.GetBytes(index).CopyTo(buf, 3);
            buf[5] = 0;
            buf[6] = (byte)packageIndex;
            buf[SendLength - 2] = 0xFF;
            // The checksum is taken with the 0xFF trailer already at byte 58 and the last byte
            // still zero.
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
