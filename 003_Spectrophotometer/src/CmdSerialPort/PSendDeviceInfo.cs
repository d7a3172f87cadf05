/*
 * Serialises the given structure, splits it into 52-byte chunks and queues one 60-byte frame per
 * chunk, plus an empty closing frame. A reply only has to start with BB 1B; Handle does nothing
 * with its contents.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.CmdSerialPort
{
    /// <summary>
    /// 写入设备信息：StructDeviceInfo 按 52 字节拆包，放在 BB 1B 00 idx 帧的 [6] 起，
    /// 最后一帧 idx=FF 表示结束；每帧回复 BB 1B。
    /// </summary>
    public class PSendDeviceInfo : Cmd.SendDeviceInfo
    {
        public PSendDeviceInfo(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x1B;
        }

        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages<T>(T content)
        {
            CmdHelper.SubPackage(52, StructHelper.StructToBytes(content), out var packages);
            // The empty chunk produces a frame with no payload, and its index byte is forced to
            // 0xFF; for example, four data chunks are sent with indexes 0, 1, 2, 3 and then FF.
            packages.Add(new byte[0]);//结束帧
            for (int i = 0; i < packages.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x1B;
                package[3] = (byte)(i == packages.Count - 1 ? 0xFF : i);
                // The payload starts at byte 6; bytes after it up to the marker stay zero.
                Array.Copy(packages[i], 0, package, 6, packages[i].Length);
                package[SendLength - 2] = 0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
