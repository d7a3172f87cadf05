/*
 * Recognises only a 60-byte frame whose first three bytes are zero; SendLength is 0, this class
 * builds no request frame of its own, and the frame's content is not read.
 */
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取设备上机械按钮
    /// </summary>
    public class PReadDeviceClick : Cmd.ReadDeviceClick
    {
        public PReadDeviceClick(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 0;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0x00 && buf[1] == 0x00 && buf[2] == 0x00;
        }

        internal override void Handle(byte[] buf)
        {

        }
    }
}
