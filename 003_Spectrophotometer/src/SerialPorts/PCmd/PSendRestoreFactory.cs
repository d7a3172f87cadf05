/*
 * Requests a factory reset with one 60-byte frame 0xBB 0x19, whose last byte is 0xFF with the sum
 * byte just before it. Result is true only when byte 3 of the reply is exactly 0x01.
 */
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 恢复出厂设置
    /// </summary>
    public class PSendRestoreFactory : Cmd.SendRestoreFactory
    {
        public PSendRestoreFactory(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x19;
        }

        internal override void Handle(byte[] buf)
        {
            Result = buf[3] == 0x01;
        }

        internal override void InitPackages()
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x19;
            cmd[SendLength - 1] = 0xFF;
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
