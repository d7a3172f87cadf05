/*
 * Starts or stops automatic calibration with one 60-byte frame 0xBB 0x27 0x00, whose byte 3 is
 * 0xBB when status is true and 0x00 otherwise. A reply is matched on its first two bytes only, and
 * its content is not read.
 */
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 自动校准
    /// </summary>
    public class PSendAutoCalibration : Cmd.SendAutoCalibration
    {
        public PSendAutoCalibration(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x27;
        }

        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages(bool status)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x27;
            cmd[2] = 0x00;
            cmd[3] = (byte)(status ? 0xBB : 0x00);
            cmd[SendLength - 1] = 0xFF;
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
