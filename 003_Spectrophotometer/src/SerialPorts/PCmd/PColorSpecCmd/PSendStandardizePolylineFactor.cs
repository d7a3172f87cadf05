/*
 * Writes a polyline factor structure to the device as 60-byte frames with header AA 07 02, the
 * index at byte 3 and up to 52 payload bytes from byte 6, followed by a closing frame with index
 * 0xFF. The payload layout mirrors PReadStandardizePolylineFactor, which reads with header AA 08
 * 02. Handle does nothing with the replies.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PSendStandardizePolylineFactor : SendStandardizePolylineFactor
    {
        public PSendStandardizePolylineFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x07 && buf[2] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
        }

        /// <summary>
        /// StructPolylineFactor here is the method's own type parameter, so any type StructToBytes
        /// accepts can be passed.
        /// </summary>
        internal override void InitPackages<StructPolylineFactor>(StructPolylineFactor content)
        {
            var configBytes = StructHelper.StructToBytes(content);
            // 52 matches the payload space from byte 6 up to the 0xFF marker at byte 58.
            CmdHelper.SubPackage(52, configBytes, out var arrays);
            // One extra pass produces the closing frame; for example 4 chunks give indices 0 to 3
            // and then 0xFF.
            for (int i = 0; i <= arrays.Count; i++)
            {
                var data = new byte[SendLength];
                data[0] = 0xAA;
                data[1] = 0x07;
                data[2] = 0x02;
                data[3] = (byte)(i == arrays.Count ? 0xFF : i);
                if (i < arrays.Count)
                {
                    System.Array.Copy(arrays[i], 0, data, 6, arrays[i].Length);
                }

                data[SendLength - 2] = 0xFF;
                data[SendLength - 1] = CmdHelper.Sum(data);
                SendPackages.Add(data);
            }
        }
    }
}
