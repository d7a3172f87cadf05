/*
 * Reads a StructStandardizeRepetitiveData block from the device in 55-byte frames with header CA
 * 32, each reply carrying 48 payload bytes from byte 4. InitPackages(type, 0) clears Result and
 * ReceivedData, records the repetitive type and queues the request for packet 0. Handle appends
 * each payload and keeps requesting the next packet with the same type until the gathered byte
 * count reaches the structure's marshalled size, then decodes the buffer into Result.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PReadStandardizeRepetitiveData : ReadStandardizeRepetitiveData
    {
        public PReadStandardizeRepetitiveData(DeviceInfo info) : base(info)
        {
        }

        /// <summary>
        /// Set by every request so Handle can repeat the type in follow-up requests.
        /// </summary>
        private EnumRepetitiveType _repetitiveType;

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xCA && buf[1] == 0x32;
        }

        internal override void Handle(byte[] buf)
        {
            var datas = new byte[48];
            System.Array.Copy(buf, 4, datas, 0, 48);
            ReceivedData.AddRange(datas.ToList());
            // Follow-up requests carry the same repetitive type as the request that started the read.
            var repType = _repetitiveType;
            var packageIndex = buf[3];
            // For example, with a 100-byte structure two replies give 96 bytes and a third request
            // is queued; the third reply brings 144 bytes and the buffer is decoded.
            var dataLen = Marshal.SizeOf(typeof(StructStandardizeRepetitiveData));
            //数据未结束,追加读取
            if (ReceivedData.Count < dataLen)
            {
                InitPackages(repType, ++packageIndex);
            }
            //数据结束
            else
            {
                // ReceivedData can hold more bytes than the structure needs; the whole buffer is
                // passed to BytesToStuct.
                Result = (StructStandardizeRepetitiveData)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructStandardizeRepetitiveData));
            }
        }

        internal override void InitPackages(EnumRepetitiveType repetitiveType, int packageIndex = 0)
        {
            // Only packet 0 clears earlier results, so the bytes of a read in progress are kept.
            if (packageIndex == 0)
            {
                Result = default;
                ReceivedData.Clear();
            }
            _repetitiveType = repetitiveType;
            var data = new byte[SendLength];
            data[0] = 0xCA;
            data[1] = 0x32;
            data[2] = (byte)repetitiveType;
            data[3] = (byte)packageIndex;
            data[SendLength - 2] = 0xFF;
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
