/*
 * Reads a StructMultiAngleCoefficient from the device in a sequence of 60-byte replies carrying 48
 * data bytes each. InitPackages queues one request. Handle appends each payload to ReceivedData
 * and requests the next packet until enough bytes for the struct have arrived, then converts them
 * into Coefficient. The measure mode given with the first request is kept in a field and reused
 * for every later one.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class ReadStandardizeCoefficient:CmdBase
    {
        internal override int Timeout { get ; set; } = 6000;
        EnumMultiAngleMeasureMode mode;
        public ReadStandardizeCoefficient(DeviceInfo info):base(info)
        {
            Attempt = 1;
        }

            public StructMultiAngleCoefficient Coefficient { get;  set; }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            // Byte 3 must be zero; the coefficient-writing command uses the same first three bytes
            // with byte 3 equal to 1.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x08 && buf[3]==0;
        }

        internal override void Handle(byte[] buf)
        {
            var fa = new byte[48];
            Array.Copy(buf, 7, fa, 0, 48);
            ReceivedData.AddRange(fa.ToList());
            int packageIndex = buf[5];
            var lenght = System.Runtime.InteropServices.Marshal.SizeOf(typeof(StructMultiAngleCoefficient));
            // Reading stops on the byte count, not on a last-packet marker. For a 100-byte struct,
            // two replies give 96 bytes and a third is requested; after it, 144 bytes are
            // converted.
            if (ReceivedData.Count<lenght)
            {
                InitPackages(mode, ++packageIndex);
            }
            else
            {
                Coefficient = (StructMultiAngleCoefficient)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructMultiAngleCoefficient));
                // Cleared only after conversion, so the next read starts from an empty list.
                ReceivedData.Clear();
            }
        }
        internal void InitPackages(EnumMultiAngleMeasureMode mode,int packageIndex=0)
        {
            // Only packet 0 stores the mode. Follow-up requests built in Handle pass the stored
            // value back in.
            if (packageIndex==0)
            {
                this.mode = mode;
            }
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x30;
            package[2] = 0x08;
            package[3] = 0;
            package[4] = 0;
            package[5] = (byte)packageIndex;
            package[6] = (byte)mode;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
