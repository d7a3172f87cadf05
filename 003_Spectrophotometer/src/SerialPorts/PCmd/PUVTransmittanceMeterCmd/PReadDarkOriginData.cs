/*
 * Reads 2048 raw 16-bit values by queuing 79 requests at construction, each with byte 3 set from
 * isMain and its chunk index in byte 4. Every matching reply appends its 52 bytes from offset 5 to
 * ReceivedData. The reply for the last index converts the first 4096 collected bytes into the
 * result array.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取紫外透射率仪暗电流原始数据
    /// </summary>
    public class PReadDarkOriginData : Cmd.UVTransmittanceMeterCmd.ReadDarkOriginData
    {
        private bool isMain;
        internal override int Timeout { get; set; } = 10000;

        public PReadDarkOriginData(Entitys.DeviceInfo info, bool isMain) : base(info)
        {
            // isMain must be stored before InitPackages, because every request copies it into byte
            // 3.
            this.isMain = isMain;
            InitPackages();
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x23 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            var tempArray = new byte[52];
            Array.Copy(buf, 5, tempArray, 0, 52);
            ReceivedData.AddRange(tempArray.ToList());
            // 0x4E is 78, the index of the last of the 79 chunks; 79 × 52 = 4108 bytes covers the
            // 4096 needed. The values are correct only if replies were appended in index order.
            if (buf[4] == 0x4E)
            {
                var result = new double[2048];
                for (int i = 0; i < 2048; i++)
                {
                    var temp = i * 2;
                    result[i] = BitConverter.ToUInt16(ReceivedData.ToArray(), temp);
                }
                Result = result;
            }
        }

        internal override void InitPackages()
        {
            for (int i = 0; i < 79; i++)
            {
                var cmd = new byte[SendLength];
                cmd[0] = 0xBB;
                cmd[1] = 0x40;
                cmd[2] = 0x23;
                cmd[3] = (byte)(isMain ? 0x01 : 0x00);
                cmd[4] = (byte)i;
                // Positions use ReceiveLength, which equals SendLength at 60, so 0xFF lands at 58
                // and the sum byte at 59.
                cmd[ReceiveLength - 2] = 0xFF;
                cmd[ReceiveLength - 1] = CmdHelper.Sum(cmd);
                SendPackages.Add(cmd);
            }
        }
    }
}
