/*
 * Writes a structure to the device as 60-byte frames with header BB 2C 00, the packet index at
 * byte 3 and up to 54 payload bytes from byte 4, followed by one closing frame with index 0xFF and
 * no payload. Handle does nothing with the replies that Check recognizes.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PSendGreenData : SendGreenData
    {
        public PSendGreenData(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2C && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
        }

        /// <summary>
        /// StructGreen here is the method's own type parameter, so the argument is whatever type
        /// the caller passes and StructToBytes accepts.
        /// </summary>
        internal override void InitPackages<StructGreen>(StructGreen content)
        {
            var configBytes = StructHelper.StructToBytes(content);
            // 54 matches the space between byte 4 and the 0xFF marker at byte 58.
            CmdHelper.SubPackage(54, configBytes, out var arrays);
            // The loop runs one pass more than there are chunks; for example 3 chunks give frames
            // 0, 1, 2 and then 0xFF.
            for (int i = 0; i <= arrays.Count; i++)
            {
                var data = new byte[SendLength];
                data[0] = 0xBB;
                data[1] = 0x2C;
                data[2] = 0x00;
                data[3] = (byte)(i == arrays.Count ? 0xFF : i);
                if (i < arrays.Count)
                {
                    System.Array.Copy(arrays[i], 0, data, 4, arrays[i].Length);
                }

                data[SendLength - 2] = 0xFF;
                data[SendLength - 1] = CmdHelper.Sum(data);
                SendPackages.Add(data);
            }
        }
    }
}
