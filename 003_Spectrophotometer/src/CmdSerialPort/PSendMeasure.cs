/*
 * Measurement is driven by replies. InitPackages(content) resets Result and ReceivedData and
 * queues the start request. A 05 frame, requested or sent when a device key is pressed, fills in
 * the wavelength settings and starts reading SCI, or SCE when that mode was given. Each 06 reply
 * adds one page of bytes and requests the next until the page index is FF. The collected bytes
 * then become wave_number floats in a new Spectrum. For SCI_SCE, finishing SCI starts SCE at page
 * 0, so Result ends with two spectra.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.CmdSerialPort
{
    /// <summary>
    /// 发送测量：请求 BB 14 05 [4]=测量模式；测量帧 BB 14 05 [3]=0 [4]=模式 [5]=起始波长/10 [6]=波长点数
    /// [7]=间隔 [8]=UV模式（按设备按键时仪器也会主动发送此帧）。随后按包读取光谱：请求 BB 14 06 [4]=模式 [6]=包序号，
    /// 回复同头，[7..54] 为 12 个 float，包序号 FF 为最后一包。SCI_SCE 先读 SCI 再读 SCE。
    /// </summary>
    public class PSendMeasure : Cmd.SendMeasure
    {
        /// <summary>测量帧给出的测量模式</summary>
        private EnumMeasureMode measureMode;

        public PSendMeasure(DeviceInfo info) : base(info) { }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            // 测量帧只在状态字节为 0 时有效
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x14 &&
                   ((buf[2] == 0x05 && buf[3] == 0x00) || buf[2] == 0x06);
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[2] == 0x05)
            {
                // Kept in a field because the reply that ends the SCI read must know whether an
                // SCE read follows.
                measureMode = (EnumMeasureMode)buf[4];
                // Only the start is scaled: byte 5 = 20 gives wave_start 200 nm, while the point
                // count and interval are used as sent.
                Result = new MeasureResult() { wave_start = buf[5] * 10, wave_number = buf[6], wave_interval = buf[7], uv_mode = (EnumUVMode)buf[8] };
                // Every mode except SCE, including SCI_SCE, reads SCI first.
                InitPackages(measureMode == EnumMeasureMode.SCE ? EnumMeasureMode.SCE : EnumMeasureMode.SCI, 0);
                return;
            }
            // Pages are appended in order, so float i sits at offset 4*i; for example, 81 points
            // need 324 bytes, which is 7 pages of 48.
            ReceivedData.AddRange(buf.Skip(7).Take(48));
            var mode = (EnumMeasureMode)buf[4];
            if (buf[6] != 0xFF)
            {
                InitPackages(mode, buf[6] + 1);
                return;
            }
            var sps = ReceivedData.ToArray();
            // Only wave_number floats are converted; padding in the last page is ignored.
            var data = new float[Result.wave_number];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = BitConverter.ToSingle(sps, i * 4);
            }
            Result.spectrums.Add(new Spectrum() { measure_mode = mode, spectral_data = data });
            // Cleared so that the following SCE spectrum starts at offset 0.
            ReceivedData.Clear();
            if (mode == EnumMeasureMode.SCI && measureMode == EnumMeasureMode.SCI_SCE)
            {
                InitPackages(EnumMeasureMode.SCE, 0);
            }
        }

        /// <summary>
        /// 请求某一模式光谱的第 index 包
        /// </summary>
        void InitPackages(EnumMeasureMode mode, int index)
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x14;
            cmd[2] = 0x06;
            cmd[4] = (byte)mode;
            cmd[6] = (byte)index;
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }

        internal override void InitPackages<T>(T content)
        {
            Result = new MeasureResult();
            ReceivedData.Clear();
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x14;
            cmd[2] = 0x05;
            cmd[4] = (byte)Convert.ToInt32(content);
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
