/*
 * Sends a program image as 55-byte frames starting 0xCA 0x00 0x55. Each frame has a 32-bit
 * big-endian index in bytes 3–6 and 32 payload bytes from offset 10. An all-zero closing chunk
 * with index 0xFFFFFFFF ends the series. Handle reads a value in the same layout from each reply
 * for the progress bar and ends the update on a status byte other than 0x55.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 程序升级（兼容爬网固件旧指令）
    /// </summary>
    public class PSendUpgradeProgram32 : Cmd.SendUpgradeProgram
    {
        public PSendUpgradeProgram32(DeviceInfo info) : base(info) { Attempt = 1; }
        internal override int ReceiveLength => 55;
        internal override int SendLength => 55;

        internal override bool Check(List<byte> buf)
        {
            // While the final frame is being sent, Check returns true without looking at the
            // buffer, so the closing frame is accepted even with no matching reply.
            return SendIndex == SendPackages.Count - 1 || buf.Count >= ReceiveLength && buf[0] == 0xCA && buf[1] == 0x00;
        }

        /// <summary>
        /// An empty buffer, or a send index equal to the package count, returns with IsQuitDFU
        /// false before any byte is indexed.
        /// </summary>
        internal override void Handle(byte[] buf)
        {
            //发送数据包的起始地址
            if (buf.Length == 0 || SendPackages.Count == SendIndex)
            {
                //最后一包成功结束更新
                IsQuitDFU = false;
                return;
            }
            // Bytes 3–6 are reassembled most significant first, mirroring how InitPackages writes
            // the index.
            long address = (buf[3] & 0xFF) << 24 | (buf[4] & 0xFF) << 16 | (buf[5] & 0xFF) << 8 | (buf[6] & 0xFF);
            DeviceEventHandler.OnProgressBar(SendPackages.Count, address);
            if (buf[2] == 0x55)
            {
                //表示发送成功
                IsQuitDFU = false;
            }
            else
            {
                //发送失败，退出更新程序
                Success = false;
                IsQuitDFU = true;
                ErrorCode = Enums.EnumErrorCode.SendError;
                Message = "fail in send";
            }
        }

        internal void InitPackages(byte[] data, int timeout = 0)
        {
            CmdHelper.SubPackage(32, data, out var sublst);
            //最后追加32字节空包发送结束
            sublst.Add(new byte[32]);
            if (timeout > 0)
            {
                // For example, 100 s over 50 frames gives 2000 ms, which the next line raises to
                // the 5000 ms floor.
                Timeout = (int)(timeout * 1000.0 / sublst.Count);
                Timeout = Timeout > 5000 ? Timeout : 5000;
            }
            for (int i = 0; i < sublst.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xCA;
                package[1] = 0x00;
                package[2] = 0x55;
                // Only the closing chunk gets 0xFFFFFFFF; every other frame carries its own
                // position i.
                long address = i == sublst.Count - 1 ? 0xFFFFFFFF : i;
                package[3] = (byte)(address >> 24);
                package[4] = (byte)(address >> 16);
                package[5] = (byte)(address >> 8);
                package[6] = (byte)address;
                package[7] = 0x00;
                package[8] = 0x00;
                package[9] = 0x00;
                // A 32-byte chunk fills offsets 10–41. Bytes 42–53 stay zero, and the sum byte is
                // the last of the 55, with no 0xFF marker.
                Array.Copy(sublst[i], 0, package, 10, sublst[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
