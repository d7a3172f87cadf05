/*
 * Reads four double values from the transmittance meter with one request frame (0xBB 0x40 0x24,
 * with the isMain flag in byte 3) and stores them in Result in reply order.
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
    public class PReadSensorData : ReadSensorData
    {
        internal override int Timeout { get; set; } = 1000;

        /// <summary>
        /// Written into byte 3 of the request as 1 for true and 0 for false. It must be set before
        /// InitPackages runs in the constructor.
        /// </summary>
        private bool isMain;

        public PReadSensorData(DeviceInfo info, bool isMain) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x24 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            // The reply holds four 8-byte doubles back to back at offsets 4, 12, 20 and 28,
            // decoded in BitConverter's host byte order.
            Result = new double[]
            {
                BitConverter.ToDouble(buf,4),
                BitConverter.ToDouble(buf,12),
                BitConverter.ToDouble(buf,20),
                BitConverter.ToDouble(buf,28),
            };
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x40;
            buf[2] = 0x24;
            buf[3] = (byte)(isMain ? 1 : 0);
            buf[ReceiveLength - 2] = 0xFF;
            buf[ReceiveLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
