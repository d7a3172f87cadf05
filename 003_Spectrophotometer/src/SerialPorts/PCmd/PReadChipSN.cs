/*
 * Reads a chip serial number by sending one 60-byte frame starting 0xBB 0xF1 and turning twelve
 * bytes of the matching reply into a hex string.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取芯片SN
    /// </summary>
    public class PReadChipSN : Cmd.ReadChipSN
    {
        public PReadChipSN(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0xF1;
        }

        internal override void Handle(byte[] buf)
        {
            // Bytes 4–15 become uppercase hex without dashes, then leading '0' characters are
            // stripped, so 00 01 AB … gives "0001AB…" and then "1AB…".
            Result = BitConverter.ToString(buf, 4, 12).Replace("-", "").TrimStart('0');
        }

        internal override void InitPackages()
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0xF1;
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
