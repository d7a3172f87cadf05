/*
 * Reads two structures that the device stores back to back, StructSensorWaveLength followed by
 * StructLinearFactor, in 60-byte frames with header AA 08 00 and 52 payload bytes from byte 6.
 * InitPackages(0) clears both results and ReceivedData and queues the request for packet 0. Handle
 * appends each payload and requests the next packet until the reply index reaches the last packet
 * needed for the combined size. It then splits the buffer at the first structure's size and
 * decodes each part.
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
    public class PReadStandardizeSensorWaveLengthAndLinearFactor : ReadStandardizeSensorWaveLengthAndLinearFactor
    {
        public PReadStandardizeSensorWaveLengthAndLinearFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x08 && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
            var datas = new byte[52];
            System.Array.Copy(buf, 6, datas, 0, 52);
            ReceivedData.AddRange(datas.ToList());
            var packageIndex = buf[3];
            var len1 = Marshal.SizeOf(typeof(StructSensorWaveLength));
            var len2 = Marshal.SizeOf(typeof(StructLinearFactor));
            var dataLen = len1 + len2;
            // For example, 60 + 80 = 140 bytes needs 140/52 = 2 plus 1 for the remainder, so
            // indices 0 to 2.
            var needPackageCount = dataLen / 52 + (dataLen % 52 != 0 ? 1 : 0);
            //数据结束
            if (packageIndex == needPackageCount - 1)
            {
                var buffer = ReceivedData.ToArray();
                // Take and Skip cut exactly len1 and len2 bytes, so the trailing padding of the
                // last packet is dropped.
                Result_SensorWaveLength = (StructSensorWaveLength)StructHelper.BytesToStuct(buffer.Take(len1).ToArray(), typeof(StructSensorWaveLength));
                Result_LinearFactor = (StructLinearFactor)StructHelper.BytesToStuct(buffer.Skip(len1).Take(len2).ToArray(), typeof(StructLinearFactor));
            }
            //数据未结束,追加读取
            else
            {
                // Packet indices come from the reply, so the next request follows the index the
                // device reported.
                InitPackages(++packageIndex);
            }
        }

        internal override void InitPackages(int packageIndex = 0)
        {
            if (packageIndex == 0)
            {
                Result_SensorWaveLength = default;
                Result_LinearFactor = default;
                ReceivedData.Clear();
            }
            var data = new byte[SendLength];
            data[0] = 0xAA;
            data[1] = 0x08;
            data[2] = 0x00;
            data[3] = (byte)packageIndex;
            data[SendLength - 2] = 0xFF;
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
