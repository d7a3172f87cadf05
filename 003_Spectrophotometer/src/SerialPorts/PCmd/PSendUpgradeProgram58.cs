/*
 * Sends a program image as 64-byte frames starting 0xC8, cutting it into 1024-byte blocks of 18
 * frames with 58 payload bytes each. Replies need only 7 bytes. Handle converts their block and
 * sub-index into progress. It sets IsQuitDFU both on a resend request, which also fails the
 * command, and on a clean reply to the final frame.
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
    /// 程序升级
    /// </summary>
    public class PSendUpgradeProgram58 : Cmd.SendUpgradeProgram
    {
        public PSendUpgradeProgram58(DeviceInfo info) : base(info) { Attempt = 1; }
        internal override int ReceiveLength => 7;
        internal override int SendLength => 64;

        private int kb_num_count;

        private readonly int kbPackageCount = 18; //每kb包数量

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xC8;
        }

        internal override void Handle(byte[] buf)
        {
            ushort currentKBSeq = BitConverter.ToUInt16(buf, 1);
            int currentSubSeq = buf[3];
            // For example, two blocks make 36 frames; a reply for block 1, sub-index 17 gives
            // index 35, which equals count - 1 and ends the upgrade when byte 4 is 0x00.
            int index = currentKBSeq * kbPackageCount + currentSubSeq;
            int count = kb_num_count * kbPackageCount;
            DeviceEventHandler.OnProgressBar(count, index);
            if (buf[4] == 0x01) //重新发送
            {
                Success = false;
                IsQuitDFU = true;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
            else if (buf[4] == 0x00 && count - 1 == index)//升级成功
            {
                IsQuitDFU = true;
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            var sublength = 1024;

            // There is always one more block than whole kilobytes: 1000 bytes give two blocks, and
            // the second takes no data and is filled by padding.
            kb_num_count = data.Length / sublength + 1;
            if (timeout > 0)
            {
                // For example, 30 s over 36 frames gives 833 ms per frame; any result under 500 ms
                // is raised to 500.
                Timeout = (int)(timeout * 1000.0 / (kb_num_count * kbPackageCount));
                Timeout = Timeout > 500 ? Timeout : 500;
            }

            for (int i = 0; i < kb_num_count; i++)
            {
                var kbdatas = data.Skip(i * sublength).Take(sublength).ToArray();
                CmdHelper.SubPackage(58, kbdatas, out var sublst); //每kb拆包
                if (sublst.Count < kbPackageCount)
                {
                    // j is the number of missing chunks and k counts the 0xFF-filled chunks added.
                    for (int j = kbPackageCount - sublst.Count, k = 0; k < j; k++)
                    {
                        sublst.Add(Enumerable.Repeat(byte.MaxValue, 58).ToArray());
                    }
                }
                for (int j = 0; j < sublst.Count; j++)
                {
                    var package = new byte[SendLength];
                    package[0] = 0xC8;
                    // GetBytes writes four bytes from offset 1, and bytes 3 and 4 are then
                    // overwritten. Only bytes 1–2 keep the block index that Handle reads back.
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
