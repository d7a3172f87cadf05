/*
 * Reads the device information structure over several request/reply rounds. InitPackages() clears
 * Result and ReceivedData and queues the request for index 0. Each matching reply appends its
 * payload, and Handle queues the next index until enough bytes for StructDeviceInfo have
 * accumulated. The bytes are then converted in one step into Result.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Structs;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Spectrophotometer.CmdSerialPort
{
    /// <summary>
    /// 读取设备信息：请求 BB 1A 00 idx，回复 BB 1A 00 idx 在 [6..57] 带 52 字节，
    /// 按 idx 依次读取，直到凑满 168 字节的 StructDeviceInfo。
    /// </summary>
    public class PReadDeviceInfo : Cmd.ReadDeviceInfo
    {
        public PReadDeviceInfo(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x1A;
        }

        internal override void Handle(byte[] buf)
        {
            var recData = new byte[52];//本次数据
            Array.Copy(buf, 6, recData, 0, 52);
            ReceivedData.AddRange(recData);
            // With a 168-byte structure this needs four replies: the totals are 52, 104, 156, then
            // 208, and only the last reaches the size.
            if (ReceivedData.Count < Marshal.SizeOf(typeof(StructDeviceInfo)))//如果少于结构体长度，则继续获取
            {
                // The next index is taken from byte 3 of the reply itself, so the index echoed by
                // the device drives the sequence.
                InitPackages(buf[3] + 1);
                return;
            }
            Result = (StructDeviceInfo)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructDeviceInfo));
        }

        internal override void InitPackages()
        {
            Result = default;
            ReceivedData.Clear();
            InitPackages(0);
        }

        /// <summary>
        /// 请求第 packageIndex 包
        /// </summary>
        void InitPackages(int packageIndex)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x1A;
            cmd[3] = (byte)packageIndex;
            cmd[SendLength - 2] = 0xFF;
            // Byte 58 holds the fixed 0xFF marker and byte 59 the CmdHelper.Sum value, computed
            // only after all other bytes are set.
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
