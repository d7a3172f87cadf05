/*
 * Asks for camera information with a 60-byte frame 0xBB 0x2B 0x00. PSendCameraParameters uses the
 * same two leading bytes but puts 0x01 in byte 2, so Check tells the two replies apart by that
 * third byte.
 */
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 摄像头数据读取指令
    /// </summary>
    public class PRendCameraParameters : Cmd.RendCameraParameters
    {
        public PRendCameraParameters(Entitys.DeviceInfo info) : base(info) { }
        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x2B && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {
            // Only the exact value 0x01 at offset 4 counts as a camera being present.
            ExistCamera = buf[4] == 0x01;
            // Any terminal-type byte other than 0x00 maps to PC.
            TerminalType = buf[3] == 0x00 ? Enums.EnumCameraTerminalType.Android : Enums.EnumCameraTerminalType.PC;
        }

        internal override void InitPackages()
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x2B;
            cmd[2] = 0x00;
            // Here the 0xFF goes in the last byte and the sum byte just before it. The 0xFF is
            // written first, so Sum sees it.
            cmd[SendLength - 1] = 0xFF;
            cmd[SendLength - 2] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
