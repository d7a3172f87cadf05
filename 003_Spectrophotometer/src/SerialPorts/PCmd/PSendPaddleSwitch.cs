/*
 * Opens or closes the paddle with one 60-byte frame 0xBB 0x2A whose byte 2 is 0x01 to open and
 * 0x00 to close. A reply is matched on its first two bytes and not read further.
 */
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 开关桨
    /// </summary>
    public class PSendPaddleSwitch : Cmd.SendPaddleSwitch
    {
        public PSendPaddleSwitch(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2A;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages(bool isOpen)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x2A;
            cmd[2] = (byte)(isOpen ? 0x01 : 0x00);
            cmd[SendLength - 1] = 0xFF;
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
