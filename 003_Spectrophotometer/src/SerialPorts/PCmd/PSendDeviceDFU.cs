/*
 * Switches DFU state with a 55-byte frame whose first byte is 0xA5 and whose second byte is 0x5A
 * when status is true or 0x5B when false. Check accepts a reply carrying either second byte,
 * whichever direction was requested.
 */
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 发送设备DFU状态
    /// </summary>
    public class PSendDeviceDFU : Cmd.SendDeviceDFU
    {
        public PSendDeviceDFU(Entitys.DeviceInfo info) : base(info) { Attempt = 1; }

        internal override int ReceiveLength => 55;

        internal override int SendLength => 55;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xA5 && (buf[1] == 0x5A || buf[1] == 0x5B);
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[1] == 0x5A)
            {
                //进入DFU模式

            }
            else
            {
                //退出DFU模式
            }
        }

        internal override void InitPackages(bool status)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xA5;
            cmd[1] = (byte)(status ? 0x5A : 0x5B);
            cmd[SendLength - 1] = 0xFF;
            // The 0xFF sits at offset 54 and the sum byte at 53, written after every other byte is
            // set.
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
