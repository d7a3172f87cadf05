/*
 * Queries the sensor for its channel layout with one 60-byte frame headed 0xAA 0x55, with command
 * byte 0x01 at offset 4. It then reads the channel count and each channel's pixel count from the
 * reply into ChannelCount and ChannelPixels.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PSensorCmd
{
    public class PReadChannelCount : ReadChannelCount
    {
        public PReadChannelCount(DeviceInfo info) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x55 && buf[4] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            ChannelCount = buf[5];

            ChannelPixels = new UInt16[ChannelCount];
            for (int i = 0; i < ChannelCount; i++)
            {
                // Pixel counts follow as consecutive UInt16 values from byte 6. With two channels
                // they are read from bytes 6-7 and 8-9.
                ChannelPixels[i] = BitConverter.ToUInt16(buf, 6 + i * 2);
            }
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x55;
            // The 4-byte int length fills bytes 2-5. For 60 the upper two bytes are zero, and byte
            // 4 is then replaced by the command code.
            BitConverter.GetBytes(SendLength).CopyTo(buf, 2);
            buf[4] = 0x01;

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
