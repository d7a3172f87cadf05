/*
 * Reads a raw 2048-point signal from the transmittance meter by queuing 79 request frames at
 * construction. Each frame carries command bytes 0xBB 0x40 0x22, the isMain flag in byte 3 and a
 * request number from 0 to 78 in byte 4. Each reply appends 52 bytes from offset 5 to
 * ReceivedData, and the reply numbered 78 triggers conversion of the buffer into the Result array.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PReadOriginData : ReadOriginData
    {
        internal override int Timeout { get; set; } = 10000;

        /// <summary>
        /// Written into byte 3 of every request, as 1 for true and 0 for false. It is set before
        /// the constructor builds the frames.
        /// </summary>
        private bool isMain;

        public PReadOriginData(DeviceInfo info, bool isMain) : base(info)
        {
            this.isMain = isMain;
            InitPackages();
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x22 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            byte[] validBuf = new byte[sizeof(uint) * 13];
            Array.Copy(buf, 5, validBuf, 0, sizeof(uint) * 13);
            ReceivedData.AddRange(validBuf.ToList());
            // The 79 replies of 52 bytes give 4108 bytes, which covers the 4096 bytes read here as
            // 2048 UInt16 values, each stored as a double.
            if (buf[4] == 78)
            {
                double[] result = new double[2048];
                for (int i = 0; i < 2048; i++)
                {
                    int index = i * 2;
                    result[i] = BitConverter.ToUInt16(ReceivedData.ToArray(), index);
                }

                Result = result;
            }
        }

        internal override void InitPackages()
        {
            for (int packIndex = 0; packIndex < 79; packIndex++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xBB;
                buf[1] = 0x40;
                buf[2] = 0x22;
                buf[3] = (byte)(isMain ? 1 : 0);
                buf[4] = (byte)packIndex;

                // ReceiveLength equals SendLength (60), so the trailer and checksum land at bytes
                // 58 and 59 as in the other frames.
                buf[ReceiveLength - 2] = 0xFF;
                buf[ReceiveLength - 1] = CmdHelper.Sum(buf);

                SendPackages.Add(buf);
            }
        }
    }
}
