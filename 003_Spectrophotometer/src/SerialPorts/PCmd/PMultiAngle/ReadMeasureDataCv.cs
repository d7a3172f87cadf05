/*
 * Requests a set of six per-angle values and decodes them from one 60-byte reply. The constructor
 * queues the single request frame with command byte 0x31. Check matches the three header bytes,
 * and Handle fills the Result object created with the instance.
 */
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    ///读取CV数据
    /// </summary>
    public class ReadMeasureDataCv : CmdBase
    {
        internal override int Timeout { get; set; } = 15000;
        /// <summary>
        /// Created up front so Handle writes into an existing object; a second reply overwrites the
        /// same fields.
        /// </summary>
        public MeasureCvResult Result { get; protected set; } = new MeasureCvResult();

        public ReadMeasureDataCv(DeviceInfo info) : base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = 0x31;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01 && buf[2] == 0x31;
        }

        internal override void Handle(byte[] buf)
        {
            // Six consecutive 4-byte floats run from offset 6 to 29, assigned in the order listed
            // below, in the machine's byte order.
            Result.Result15AsN45 = System.BitConverter.ToSingle(buf, 6);
            Result.Result15AsN30 = System.BitConverter.ToSingle(buf, 10);
            Result.Result15AsN15 = System.BitConverter.ToSingle(buf, 14);
            Result.Result15As15 = System.BitConverter.ToSingle(buf, 18);
            Result.Result15As45 = System.BitConverter.ToSingle(buf, 22);
            Result.Result15As80 = System.BitConverter.ToSingle(buf, 26);
        }
    }
}
