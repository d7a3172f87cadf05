/*
 * Holds three commands that each queue one fixed 60-byte request at construction and only report
 * whether the device accepted it. They differ in the command byte at offset 2 (0x08, 0x0A and
 * 0x09) and in Timeout. Each reply is matched on the two header bytes plus 0xFF at byte 58, and
 * Success is true when reply byte 2 is 9.
 */
using System.Collections.Generic;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendMeasureAllEffect : CmdBase
    {
        /// <summary>
        /// Uses the same Timeout value as SendMeasureSgCv and the CO and CV reads.
        /// </summary>
        internal override int Timeout { get; set; } = 15000; 

        public SendMeasureAllEffect(DeviceInfo info)
            : base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = 0x08;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            // Byte 2 is left out of the match because it carries the status that Handle reads.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01 && buf[58] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            // Any value other than 9 gives false; no error code or message is set.
            Success = buf[2] == 9;
        }
    }

    /// <summary>
    /// Uses the same exchange with command byte 0x0A.
    /// </summary>
    public class SendMeasureSgCv : CmdBase
    {
        internal override int Timeout { get; set; } = 15000;
        public SendMeasureSgCv(DeviceInfo info)
            : base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = 0x0A;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01 && buf[58] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            Success = buf[2] == 9;
        }
    }

    /// <summary>
    /// Uses the same exchange with command byte 0x09 and a shorter Timeout of 4000.
    /// </summary>
    public class SendMeasureCo : CmdBase
    {
        internal override int Timeout { get; set; } = 4000;
        public SendMeasureCo(DeviceInfo info)
            : base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = 0x09;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01 && buf[58] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            Success = buf[2] == 9;
        }
    }
}
