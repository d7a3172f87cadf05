/*
 * Requests one stored value from the device and reads it as a single float. The constructor queues
 * the only request frame, so the command is ready once built. Check matches the reply's three
 * header bytes, and Handle takes Result from the reply.
 */
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    ///读取co测量数据
    /// </summary>
    public class ReadMeasureDataCo:CmdBase
    {
        internal override int Timeout { get; set; } = 15000;
        public float Result { get; protected set; }

        public ReadMeasureDataCo(DeviceInfo info):base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = 0x32;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01 && buf[2] == 0x32;
        }

        internal override void Handle(byte[] buf)
        {
            // The value is the 4-byte float at offsets 6 to 9, in the machine's byte order; bytes
            // 3 to 5 are not read.
            Result = System.BitConverter.ToSingle(buf, 6);
        }
    }
}
