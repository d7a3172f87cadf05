/*
 * Writes a coefficient struct to the sensor. InitPackages serializes it, splits it with
 * CmdHelper.SubPackage at a chunk size of 50, and queues one 60-byte frame per chunk plus a
 * closing frame. All frames are headed 0xAA 0x55 with command 0x08 and sub-command 0. Replies are
 * only matched by Check, and Handle reads nothing from them.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PSensorCmd
{
    public class PSendSensorCoefficient : SendSensorCoefficient
    {
        public PSendSensorCoefficient(DeviceInfo info) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xAA &&buf[1] == 0X55 && buf[4] == 0X08 && buf[5] == 0;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages<T>(T content)
        {
            byte[] bufMca = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(50, bufMca, out List<byte[]> packages);

            // The loop runs one step past the last chunk to add a terminator frame. With three
            // chunks it sends frames 0, 1 and 2, then one marked 0xFFFF with no payload.
            for (int i = 0; i <= packages.Count; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xAA;
                buf[1] = 0x55;
                BitConverter.GetBytes(SendLength).CopyTo(buf, 2);
                buf[4] = 0x08;
                buf[5] = 0;

                if (i == packages.Count)
                {
                    buf[6] = 0xFF;
                    buf[7] = 0xFF;
                }
                else
                {
                    // The int chunk number fills bytes 6-9, but bytes 8-9 are then overwritten by
                    // the payload, leaving a 16-bit number in bytes 6-7.
                    BitConverter.GetBytes(i).CopyTo(buf, 6);
                    Array.Copy(packages[i], 0, buf, 8, packages[i].Length);
                }

                buf[SendLength - 2] = 0xFF;
                buf[SendLength - 1] = CmdHelper.Sum(buf);

                SendPackages.Add(buf);
            }
        }
    }
}
