/*
 * Writes the device configuration as one 60-byte frame starting 0xBB 0x16, packing UV mode,
 * caliber mode and size, measure method and measure-mode setting into bytes 3–10. Handle reads the
 * reply at the same offsets and marks a setting as failed wherever the device put 0xFF.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 发送设备配置
    /// </summary>
    public class PSendDeviceSetting : Cmd.SendDeviceSetting
    {
        public PSendDeviceSetting(DeviceInfo info) : base(info) { }
        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override void InitPackages<T>(T data)
        {
            // The data must be a DeviceSetting; any other type gives null from the as cast, and
            // the next access throws.
            var setting = data as Entitys.DeviceSetting;
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x16;
            cmd[3] = (byte)setting.UVMode;
            cmd[4] = (byte)setting.CaliberMode;
            // The size float fills bytes 5–8 only in manual mode; for other modes those bytes stay
            // zero.
            if (setting.CaliberMode == Enums.EnumCaliberMode.Manual)
            {
                Array.Copy(BitConverter.GetBytes(setting.CaliberSize), 0, cmd, 5, 4);
            }
            cmd[9] = (byte)setting.MeasureMethod;
            cmd[10] = (byte)setting.MeasureModeSet;//测量单元设置
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x16;
        }

        internal override void Handle(byte[] buf)
        {
            UVSuccess = buf[3] != 0xFF;
            CaliberSuccess = buf[4] != 0xFF;
            MeasureMethodSuccess = buf[9] != 0xFF;
            SetMeasureModeSuccess = buf[10] != 0xFF;
        }
    }
}
