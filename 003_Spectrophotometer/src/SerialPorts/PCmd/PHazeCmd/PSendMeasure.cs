/*
 * Triggers a haze measurement. A 60-byte 0xAA 0x95 0x01 request carries the measure type, light
 * source and angle in bytes 3 to 5, and the matching reply is decoded into a HazeMeasureResult.
 */
using System.Collections.Generic;
using Spectrophotometer.Cmd.HazeCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
{
    public class PSendMeasure : SendMeasure
    {
        public PSendMeasure(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95 && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            // The reply echoes type, light source and angle in bytes 3 to 5, which are cast back
            // to the enums. Ten 4-byte floats follow from offset 6 to 45: T1 to T4, Haze, Tran and
            // Clarity, then the Ori versions of the last three, all in host byte order.
            Result = new HazeMeasureResult
            {
                MeasureType = (EnumHazeMeasureType)buf[3],
                LightSource = (EnumHazeLightSource)buf[4],
                Angle = (EnumHazeAngle)buf[5],
                T1 = System.BitConverter.ToSingle(buf, 6),
                T2 = System.BitConverter.ToSingle(buf, 10),
                T3 = System.BitConverter.ToSingle(buf, 14),
                T4 = System.BitConverter.ToSingle(buf, 18),
                Haze = System.BitConverter.ToSingle(buf, 22),
                Tran = System.BitConverter.ToSingle(buf, 26),
                Clarity = System.BitConverter.ToSingle(buf, 30),
                OriHaze = System.BitConverter.ToSingle(buf, 34),
                OriTran = System.BitConverter.ToSingle(buf, 38),
                OriClarity = System.BitConverter.ToSingle(buf, 42)
            };
        }

        internal override void InitPackages(EnumHazeMeasureType measureType, EnumHazeLightSource lightSource,
            EnumHazeAngle angle)
        {
            var buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x95;
            buf[2] = 0x01;
            buf[3] = (byte)measureType;
            buf[4] = (byte)lightSource;
            buf[5] = (byte)angle;
            // Byte 58 takes 0xFF and byte 59 the checksum, which Sum computes after every other
            // byte is in place.
            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);
            SendPackages.Add(buf);
        }
    }
}
