/*
 * Reads a haze standardization coefficient struct that the device sends in several 60-byte replies
 * of 50 data bytes each. InitPackages queues a request for one packet index. Handle appends each
 * reply's payload to ReceivedData and either requests the next index or, after the last one,
 * converts the collected bytes into Result. The type and caliber bytes are copied from each reply
 * into the next request, so later requests repeat what the device sent back.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
{
    public class PReadStandardizeCoefficient : Cmd.HazeCmd.ReadStandardizeCoefficient
    {
        public PReadStandardizeCoefficient(DeviceInfo info) : base(info)
        {

        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            // Unlike the raw-data reply, byte 3 must be zero here, so a reply with a nonzero
            // status is not accepted.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95 && buf[2] == 0x03 && buf[3] == 0;
        }
        internal override void Handle(byte[] buf)
        {
            var fa = new byte[50];
            // The payload is bytes 7 to 56. Byte 6 carries the packet index, and bytes 4 and 5
            // carry the type and caliber.
            Array.Copy(buf, 7, fa, 0, 50);
            ReceivedData.AddRange(fa.ToList());
            int packageIndex = buf[6];
            EnumHazeStandardizeType standardizeType = (EnumHazeStandardizeType)buf[4];
            var lenght = System.Runtime.InteropServices.Marshal.SizeOf(typeof(StructHazeCoefficient));
            // The packet count is the struct size divided by 50, rounded up. A 120-byte struct
            // needs 3 packets, indices 0 to 2, so index 2 is the last.
            var sum = lenght / 50 + (lenght % 50 == 0 ? 0 : 1);
            if (packageIndex == sum - 1)
            {
                Result = (StructHazeCoefficient)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructHazeCoefficient));
            }
            else
            {
                // Asks for the next index with the type and caliber the device just sent back.
                InitPackages(standardizeType, buf[5], ++packageIndex);
            }
        }
        internal override void InitPackages(EnumHazeStandardizeType standardizeType, int caliber, int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                // The first request resets Result and the bytes received so far.
                Result = new StructHazeCoefficient();
                ReceivedData.Clear();
            }
            var package = new byte[SendLength];
            package[0] = 0xAA;
            package[1] = 0x95;
            package[2] = 0x03;
            package[3] = 0;
            package[4] = (byte)standardizeType;
            package[5] = (byte)caliber;
            package[6] = (byte)packageIndex;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
