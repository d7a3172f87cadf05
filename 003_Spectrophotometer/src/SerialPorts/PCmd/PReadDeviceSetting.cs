/*
 * Requests the device configuration with one 60-byte frame starting 0xBB 0x17 and unpacks the
 * reply into a DeviceSetting. Handle reads temperature and humidity as floats at offsets 12 and
 * 16. It decodes a 16-bit flag word at offset 6 into measure method, UV mode and caliber, and
 * takes the measure-mode setting from byte 32.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取设备配置
    /// </summary>
    public class PReadDeviceSetting : Cmd.ReadDeviceSetting
    {
        public PReadDeviceSetting(Entitys.DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x17;
        }

        internal override void Handle(byte[] buf)
        {
            //温度
            var temperature = BitConverter.ToSingle(buf, 12);
            //湿度
            var humidity = BitConverter.ToSingle(buf, 16);
            //标仪配置
            var calibration = BitConverter.ToInt16(buf, 6);
            // Bit 9 selects the measure method and bits 6–7 the UV mode: for a flag word of
            // 0x0242, 578 >> 9 gives 1, (578 >> 6) & 3 gives 1, and 578 & 7 gives caliber code 2.
            var measure = (EnumMeasureMethod)((calibration >> 9) & 0x1);
            var uvMode = (EnumUVMode)((calibration >> 6) & 0x3);
            var caliberMode = EnumCaliberMode.Auto;
            float caliberSize = 0;
            // Codes 1–4 map to fixed sizes 30, 18, 11 and 6. Codes 0, 5, 6 and 7 all fall to
            // manual mode, which reads the size as a float from offset 20.
            switch (calibration & 0x7)
            {
                case 1:
                    caliberSize = 30;
                    break;
                case 2:
                    caliberSize = 18;
                    break;
                case 3:
                    caliberSize = 11;
                    break;
                case 4:
                    caliberSize = 6;
                    break;
                default://手动模式
                    caliberSize = BitConverter.ToSingle(buf, 20);
                    caliberMode = EnumCaliberMode.Manual;
                    break;
            }
            Result = new Entitys.DeviceSetting()
            {
                UVMode = uvMode,
                CaliberMode = caliberMode,
                CaliberSize = caliberSize,
                Humidity = humidity,
                MeasureMethod = measure,
                Temperature = temperature,
                MeasureModeSet = (EnumMeasureModeSet)buf[32]
            };
        }

        internal override void InitPackages()
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x17;
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
