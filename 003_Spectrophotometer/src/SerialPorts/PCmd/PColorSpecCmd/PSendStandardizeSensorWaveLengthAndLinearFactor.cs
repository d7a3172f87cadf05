/*
 * Writes a StructSensorWaveLength and a StructLinearFactor to the device as one joined byte run,
 * in the order that PReadStandardizeSensorWaveLengthAndLinearFactor splits them. The run is cut
 * into 52-byte chunks placed at byte 6 of 60-byte frames with header AA 07. Two closing frames
 * with index 0xFF follow, the first with byte 2 = 00 and the second with byte 2 = 01. Handle
 * ignores replies.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PSendStandardizeSensorWaveLengthAndLinearFactor : SendStandardizeSensorWaveLengthAndLinearFactor
    {
        public PSendStandardizeSensorWaveLengthAndLinearFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // Accepts replies with byte 2 of 0 or 1, matching both kinds of frame sent.
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x07 && (buf[2] == 0x00 || buf[2] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
        }

        public override void InitPackages(StructSensorWaveLength sensorWaveLength, StructLinearFactor linearFactor)
        {
            var sensorWaveLengthBytes = StructHelper.StructToBytes(sensorWaveLength);
            var linearFactorBytes = StructHelper.StructToBytes(linearFactor);
            // The wave length bytes come first and the linear factor bytes follow directly with no
            // gap.
            var datas = new byte[sensorWaveLengthBytes.Length + linearFactorBytes.Length];
            System.Array.Copy(sensorWaveLengthBytes, 0, datas, 0, sensorWaveLengthBytes.Length);
            System.Array.Copy(linearFactorBytes, 0, datas, sensorWaveLengthBytes.Length, linearFactorBytes.Length);
            CmdHelper.SubPackage(52, datas, out var arrays);
            // Runs two passes past the chunks, for example 3 chunks give data frames 0, 1, 2, then
            // 00 FF at i = 3 and 01 FF at i = 4.
            for (int i = 0; i < arrays.Count + 2; i++)
            {
                var data = new byte[SendLength];
                data[0] = 0xAA;
                data[1] = 0x07;
                // Only the final pass, i = Count + 1, sets byte 2 to 0x01.
                data[2] = (byte)(i > arrays.Count ? 0x01 : 0x00);
                data[3] = (byte)(i >= arrays.Count ? 0xFF : i);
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
