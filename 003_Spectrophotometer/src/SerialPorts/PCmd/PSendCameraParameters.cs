/*
 * Sends one camera parameter byte in a 60-byte frame 0xBB 0x2B 0x01. It accepts a reply with the
 * same three leading bytes without reading its content.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 摄像头数据发送指令
    /// </summary>
    public class PSendCameraParameters : Cmd.SendCameraParameters
    {
        public PSendCameraParameters(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2B && buf[2] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {

        }

        internal override void InitPackages<T>(T content)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x2B;
            cmd[2] = 0x01;
            // Convert.ToByte accepts any IConvertible value from 0 to 255, including an enum; a
            // larger or negative value throws OverflowException before any frame is queued.
            cmd[3] = Convert.ToByte(content);
            cmd[SendLength - 1] = 0xFF;
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
