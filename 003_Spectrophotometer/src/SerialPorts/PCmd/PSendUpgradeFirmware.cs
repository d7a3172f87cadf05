/*
 * Cuts a firmware image into 1024-byte blocks, splits each block into 18 frames of 64 bytes
 * starting 0xC9, and queues all frames in block order. Each frame carries a 16-bit block index, a
 * sub-index and 58 payload bytes. Handle turns the block and sub-index echoed in each reply into
 * progress over the total frame count. It fails the command when reply byte 4 is 0x01.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 固件升级（兼容爬网固件新指令）
    /// </summary>
    public class PSendUpgradeFirmware : Cmd.SendUpgradeFirmware
    {
        public PSendUpgradeFirmware(DeviceInfo info) : base(info) { Attempt = 1; }

        internal override int ReceiveLength => 64;
        internal override int SendLength => 64;

        private int kb_num_count;

        /// <summary>
        /// 18 chunks of 58 bytes hold 1044 bytes, enough for one 1024-byte block.
        /// </summary>
        private readonly int kbPackageCount = 18; //每kb包数量

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xC9;
        }

        internal override void Handle(byte[] buf)
        {
            ushort currentKBSeq = BitConverter.ToUInt16(buf, 1);
            int currentSubSeq = buf[3];
            // For example, block 1 with sub-index 3 gives index 21; with three blocks the total
            // passed to the progress bar is 54.
            int index = currentKBSeq * kbPackageCount + currentSubSeq;
            DeviceEventHandler.OnProgressBar(kb_num_count * kbPackageCount, index);
            if (buf[4] == 0x01) //重新发送
            {
                Success = false;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            var sublength = 1024;

            // Integer division plus one always adds a block: 2048 bytes give three blocks, and the
            // last one takes no data.
            kb_num_count = data.Length / sublength + 1;
            // The timeout in seconds is spread over all frames in milliseconds, by integer
            // division: 60 s over 54 frames gives 1111 ms per frame.
            if (timeout > 0) { Timeout = timeout * 1000 / (kb_num_count * kbPackageCount); }

            for (int i = 0; i < kb_num_count; i++)
            {
                var kbdatas = data.Skip(i * sublength).Take(sublength).ToArray();
                CmdHelper.SubPackage(58, kbdatas, out var sublst);//每kb拆包
                // Short blocks are padded with 58-byte runs of 0xFF, so every block yields 18
                // frames and the sub-index math in Handle holds.
                if (sublst.Count < kbPackageCount)
                {
                    for (int j = 0, missing = kbPackageCount - sublst.Count; j < missing; j++)
                    {
                        sublst.Add(Enumerable.Repeat(byte.MaxValue, 58).ToArray());
                    }
                }
                for (int j = 0; j < sublst.Count; j++)
                {
                    var package = new byte[SendLength];
                    package[0] = 0xC9;
                    // GetBytes(int) writes bytes 1–4, but byte 3 is then overwritten by the
                    // sub-index and byte 4 by the payload. That leaves the block index's low 16
                    // bits in bytes 1–2, where Handle reads them.
                    BitConverter.GetBytes(i).CopyTo(package, 1);
                    package[3] = (byte)j;
                    Array.Copy(sublst[j], 0, package, 4, sublst[j].Length);
                    package[SendLength - 2] = 0xFF;
                    package[SendLength - 1] = CmdHelper.Sum(package);
                    SendPackages.Add(package);
                }
            }
        }
    }
}
