/*
 * Reads the irradiance coefficient struct one 50-byte chunk per round trip. InitPackages(0) clears
 * Data and ReceivedData and queues a 60-byte request 12 07 02 00 followed by the chunk index. Each
 * accepted reply appends its payload, and the command either converts the buffer to
 * StructIrradiance or queues a request for the next chunk. InitPackages must be called with 0
 * first, or data left from an earlier read stays in the buffer.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PIrradianceCmd
{
    /// <summary>
    /// 读取辐照度系数
    /// </summary>
    public class ReadIrradianceCoefficient : CmdType.CmdBase
    {
        internal override int Timeout { get; set; } = 5000;
        public ReadIrradianceCoefficient(DeviceInfo info) : base(info)
        {
            this.Attempt = 1;
        }
        /// <summary>
        /// 辐照度系数
        /// </summary>
        public StructIrradiance Data { get; set; }
        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;
        internal override bool Check(List<byte> buf)
        {
            // A reply matches on length 60 or more and the bytes 12 07 02; its checksum is not
            // checked.
            return buf.Count >= ReceiveLength && buf[0] == 0x12 && buf[1] == 0x07 && buf[2] == 0x02;
        }
        internal override void Handle(byte[] buf)
        {
            // Byte 6 set to 1 marks a device-side error. The command stops and no further chunks
            // are requested.
            if (buf[6] == 0x01)
            {
                this.Success = false;
                this.ErrorCode = Enums.EnumErrorCode.SendError;
                this.Message = "Send Error";
                return;
            }
            // The next request follows the chunk index the device echoed in byte 4, not a local
            // counter.
            byte index = buf[4];
            byte[] subData = new byte[50];
            // Each reply carries a 50-byte payload at offsets 7 to 56.
            Array.Copy(buf, 7, subData, 0, 50);
            this.ReceivedData.AddRange(subData.ToList());
            int lenData = Marshal.SizeOf(default(StructIrradiance));
            // The struct is built once enough bytes have arrived. For example, a 120-byte struct
            // needs three replies (50, 100, then 150 bytes) before conversion, and the whole
            // buffer is passed in.
            if (this.ReceivedData.Count >= lenData)
            {
                subData = this.ReceivedData.ToArray();
                Data = (StructIrradiance)StructHelper.BytesToStuct(subData, typeof(StructIrradiance));
            }
            else
            {
                // Otherwise the next chunk is requested: a reply with index 2 queues a request for
                // index 3.
                index = (byte)(index + 1);
                this.InitPackages(index);
            }
        }
        /// <summary>
        /// Only index 0 resets the state; later indexes just append another request.
        /// </summary>
        internal void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Data = new StructIrradiance();
                this.ReceivedData.Clear();
            }   
            byte[] command = new byte[SendLength];
            command[0] = 0x12;
            command[1] = 0x07;
            command[2] = 0x02;
            command[3] = 0x00;
            command[4] = (byte)packageIndex;
            command[SendLength - 1] = CmdHelper.Sum(command);
            SendPackages.Add(command);
        }
    }
}
