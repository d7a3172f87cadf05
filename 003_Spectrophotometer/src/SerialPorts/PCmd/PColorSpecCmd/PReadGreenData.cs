/*
 * Reads one device struct over several request/reply rounds. InitPackages(0) clears ReceivedData
 * and Result and queues the first 0xBB 0x2C 0x01 request. Each accepted reply makes Handle append
 * its 54 payload bytes. Handle then either queues the request for the next package or, after the
 * last package, converts the gathered bytes into Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PReadGreenData : ReadGreenData
    {
        public PReadGreenData(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // Replies are matched only on length and the three header bytes; byte 3 carries the
            // package number that Handle reads.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2C && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            var nextBuf = new byte[54];
            Array.Copy(buf, 4, nextBuf, 0, 54);
            ReceivedData.AddRange(nextBuf.ToList());
            int packageCnt = buf[3];
            var splitCount = Marshal.SizeOf(Result);
            // This is the struct size divided by 54, rounded up. For example, a 120-byte struct
            // gives 2 + 1 = 3 packages, so the reply numbered 2 completes it.
            var estimatedPackages = (splitCount / 54) + ((splitCount % 54 != 0) ? 1 : 0);
            if (packageCnt == estimatedPackages - 1)
            {
                Result = (StructGreen)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructGreen));
            }
            else
            {
                InitPackages(packageCnt += 1);
            }
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Result = new StructGreen();
                ReceivedData.Clear();
            }

            var buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x2C;
            buf[2] = 0x01;
            buf[3] = (byte)packageIndex;
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
