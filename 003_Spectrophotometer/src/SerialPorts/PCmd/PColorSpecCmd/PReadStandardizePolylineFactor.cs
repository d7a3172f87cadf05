/*
 * Reads a polyline factor structure from the device one 60-byte frame at a time, with 52 payload
 * bytes per frame starting at byte 6. InitPackages(0) clears Result and ReceivedData and queues
 * the request for packet 0. Handle appends each reply's payload to ReceivedData, then does one of
 * three things: on the last expected packet it decodes the buffer into StructPolylineFactor, when
 * the payload starts with "check" it clears Result, and otherwise it queues the request for the
 * next packet. Requests and replies share the header AA 08 02 and carry the packet index at byte
 * 3.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PReadStandardizePolylineFactor : ReadStandardizePolylineFactor
    {
        public PReadStandardizePolylineFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // Returns false for anything shorter than one full frame or with a different
            // three-byte header.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x08 && buf[2] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            var datas = new byte[52];
            // All 52 payload bytes are appended even from the final packet, so ReceivedData can
            // run past the structure's size with trailing bytes.
            System.Array.Copy(buf, 6, datas, 0, 52);
            ReceivedData.AddRange(datas.ToList());
            var packageIndex = buf[3];
            var startStr = System.Text.Encoding.UTF8.GetString(buf.Skip(6).Take(5).ToArray());
            var dataLen = Marshal.SizeOf(Result);
            // Ceiling division, for example a 120-byte structure gives 120/52 = 2 plus 1 for the
            // 16-byte remainder, so 3 packets with indices 0 to 2.
            var needPackageCount = dataLen / 52 + (dataLen % 52 != 0 ? 1 : 0);
            //数据结束
            if (packageIndex == needPackageCount - 1)
            {
                Result = (StructPolylineFactor)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructPolylineFactor));
            }
            //没有配置
            else if (startStr.Equals("check"))
            {
                // Every request writes "check" at byte 6. This test runs after the last-packet
                // test, so a final packet is decoded even when it begins with that tag.
                Result = default;
            }
            //数据未结束,追加读取
            else
            {
                InitPackages(++packageIndex);
            }
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            // Only the first request resets state; follow-up requests must keep the bytes already
            // gathered.
            if (packageIndex == 0)
            {
                Result = default;
                ReceivedData.Clear();
            }
            var data = new byte[SendLength];
            data[0] = 0xAA;
            data[1] = 0x08;
            data[2] = 0x02;
            data[3] = (byte)packageIndex;
            var startTag = System.Text.Encoding.UTF8.GetBytes("check");
            System.Array.Copy(startTag, 0, data, 6, startTag.Length);
            data[SendLength - 2] = 0xFF;
            // The checksum is taken after the 0xFF marker is placed, while the last byte is still
            // zero.
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
