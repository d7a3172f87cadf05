/*
 * Serialises a struct with StructHelper and sends it as a series of 60-byte frames starting 0xBB
 * 0x29 0x00. Each frame has a chunk index in byte 3 and payload from offset 6. A final frame with
 * index 0xFF and no payload closes the series; replies are matched but not read.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 铂钴系数
    /// </summary>
    public class PSendPlatinumCobaltFactor : Cmd.SendPlatinumCobaltFactor
    {
        public PSendPlatinumCobaltFactor(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x29;
        }

        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages<T>(T content)
        {
            var data = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(52, data, out var sublst);
            // The loop runs one step past the chunk list to add the closing frame: if SubPackage
            // returns two chunks, the frames carry indices 0, 1 and then 0xFF.
            for (int i = 0; i <= sublst.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x29;
                package[2] = 0x00;
                package[3] = (byte)(i == sublst.Count ? 0xFF : i);
                // A 52-byte chunk fills offsets 6–57, just before the 0xFF marker at 58.
                if (i < sublst.Count)
                    Array.Copy(sublst[i], 0, package, 6, sublst[i].Length);
                package[SendLength - 2] = 0xFF;
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
