/*
 * Builds one 60-byte request that starts 0xBB 0x13 and carries the ASCII text "check" at offset
 * 13, then reads two calibration timestamps from the reply. Check waits until at least 60 bytes
 * with the same two leading bytes are buffered. Handle fills the record only when the reply also
 * holds "check" at offset 13; otherwise the record keeps its defaults.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取校准记录
    /// </summary>
    public class PReadCalibrationRecord : Cmd.ReadCalibrationRecord
    {
        public PReadCalibrationRecord(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x13;
        }

        internal override void Handle(byte[] buf)
        {
            if (Encoding.UTF8.GetString(buf.Skip(13).Take(5).ToArray()).Equals("check"))
            {
                // Offsets 5 and 9 hold 32-bit integers in BitConverter's byte order, which
                // CmdHelper.ConvertIntDateTime turns into the black and white times.
                Result.BlackTime = CmdHelper.ConvertIntDateTime(BitConverter.ToInt32(buf, 5));
                Result.WhiteTime = CmdHelper.ConvertIntDateTime(BitConverter.ToInt32(buf, 9));
            }
        }

        internal override void InitPackages()
        {
            // Each packet build replaces Result with a new record, so times from an earlier
            // exchange don't carry over.
            Result = new Entitys.CalibrationRecord();
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x13;
            var bytesString = Encoding.UTF8.GetBytes("check");
            Array.Copy(bytesString, 0, cmd, 13, bytesString.Length);
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
