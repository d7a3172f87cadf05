/*
 * Reads the platinum-cobalt factor structure in pages of 52 bytes. Each 60-byte reply tagged 0xBB
 * 0x29 is appended to ReceivedData. While fewer bytes than the structure's marshalled size have
 * arrived, Handle queues a request for the next page, which SerialPortHelper's send loop then
 * sends. InitPackages(0) starts a read and clears what an earlier one left.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取铂钴因子
    /// </summary>
    public class PReadPlatinumCobaltFactor : Cmd.ReadPlatinumCobaltFactor
    {
        public PReadPlatinumCobaltFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x29;
        }

        internal override void Handle(byte[] buf)
        {
            var recData = new byte[52];//本次数据
            System.Array.Copy(buf, 6, recData, 0, 52);
            ReceivedData.AddRange(recData.ToList());
            // The next page number is the reply's byte 3 plus one. For example, with a 120-byte
            // structure, pages 0 and 1 give 104 bytes, which is still short, so page 2 is
            // requested; 156 bytes then ends the paging and Result is filled.
            var index = (int)buf[3];//数据序号
            var structLength = Marshal.SizeOf(default(StructPlatinumCobaltFactor));//结构体长度
            if (ReceivedData.Count < structLength)//如果少于结构体长度，则继续获取
            {
                InitPackages(index += 1);
                return;
            }
            Result = (StructPlatinumCobaltFactor)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructPlatinumCobaltFactor));
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                // Only the first request clears Result and the bytes received so far.
                Result = default;
                ReceivedData.Clear();
            }
            var result = new byte[SendLength];
            result[0] = 0xBB;
            result[1] = 0x29;
            result[2] = 0x00;
            result[3] = (byte)packageIndex;
            result[SendLength - 2] = 0xFF;
            result[SendLength - 1] = CmdHelper.Sum(result);
            SendPackages.Add(result);
        }
    }
}
