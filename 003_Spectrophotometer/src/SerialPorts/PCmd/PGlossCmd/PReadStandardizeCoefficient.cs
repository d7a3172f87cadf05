/*
 * Reads a coefficient struct of type T in as many 60-byte rounds as needed. InitPackages(0) clears
 * Result and ReceivedData and queues request 0. Each reply adds its 56 payload bytes, and Handle
 * then either converts the gathered bytes to T or queues the next numbered request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Spectrophotometer.Cmd.GlossCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PGlossCmd
{
    public class PReadStandardizeCoefficient<T> : ReadStandardizeCoefficient<T> where T : struct
    {
        public PReadStandardizeCoefficient(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0x55 && buf[1] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            var index = buf[2];
            var nextBuf = new byte[56];
            Array.Copy(buf, 3, nextBuf, 0, 56);
            ReceivedData.AddRange(nextBuf.ToList());
            var splitCount = Marshal.SizeOf(new T());
            // Completion depends on byte count, not on a package number. For example, a 120-byte T
            // needs three replies: 56 and 112 bytes are too few, and 168 is enough.
            if (ReceivedData.Count >= splitCount)
            {
                nextBuf = ReceivedData.ToArray();
                Result = (T)StructHelper.BytesToStuct(nextBuf, typeof(T));
            }
            else
            {
                // The next number is the reply's own index plus one, cast to a byte.
                InitPackages((byte)(index + 1));
            }
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Result = new T();
                ReceivedData.Clear();
            }

            var buf = new byte[SendLength];
            buf[0] = 0x55;
            buf[1] = 0x01;
            buf[2] = (byte)packageIndex;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
