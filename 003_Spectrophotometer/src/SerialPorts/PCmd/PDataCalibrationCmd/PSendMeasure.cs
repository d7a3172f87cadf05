/*
 * Runs a calibration-sample measurement as a chain of 60-byte frames that start with BB 23.
 * InitPackages<T> queues a 0x05 request carrying a mode byte, and Handle decodes the 0x05 reply
 * into the header fields of Result before queuing the first 0x06 spectrum request. Each 0x06 reply
 * adds 48 data bytes to ReceivedData and queues the request for the next frame. When a frame with
 * index 0xFF arrives, the gathered bytes are decoded into one spectrum. In SCI_SCE mode an SCE
 * spectrum is gathered first and then an SCI one, with measureMode, Result and ReceivedData
 * carrying the state between replies.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    /// <summary>
    /// 发送校准样品测量
    /// </summary>
    public class PSendMeasure : SendMeasure
    {
        /// <summary>
        /// Mode taken from the 0x05 reply; the 0x06 branch reads it to decide whether an SCI
        /// request must follow a finished SCE spectrum.
        /// </summary>
        private EnumMeasureMode measureMode;

        public PSendMeasure(DeviceInfo info) : base(info)
        {
        }

        /// <summary>
        /// 接收到的指令包长度
        /// </summary>
        internal override int ReceiveLength => 60;

        /// <summary>
        /// 发送的命令包长度
        /// </summary>
        internal override int SendLength => 60;

        /// <summary>
        /// 检查包是否有效
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        internal override bool Check(List<byte> buf)
        {
            // A frame needs at least 60 bytes and the BB 23 header. A 0x05 reply must also have
            // byte 3 equal to zero, a 0x06 reply needs nothing more, and any other function code
            // is rejected.
            if (buf.Count >= 60 && buf[0] == 0xBB && buf[1] == 0x23)
            {
                if (buf[2] == 0x05)
                {
                    return buf.Count >= 60 && buf[3] == 0x00;
                }
                else if (buf[2] == 0x06)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// 处理接收到的包
        /// </summary>
        /// <param name="buf"></param>
        internal override void Handle(byte[] buf)
        {
            // The 0x05 reply holds the header. Start wavelength is byte 5 times ten (40 gives
            // 400), the point count is byte 6, the interval is byte 7, and the UV mode is byte 8
            // (0 to 3; anything else gives UV). Caliber is 0 when bytes 9 and 10 are both 0xFF;
            // otherwise it is the Int16 at byte 9 divided by 100, kept undivided if that quotient
            // is below 1 (800 gives 8, 50 stays 50). Temperature and humidity are floats at bytes
            // 11 and 15, or 0 when all four of their bytes are 0xFF.
            if (buf[2] == 0x05)
            {
                // Byte 4 set to 2 selects SCI_SCE, 0 selects SCE, and any other value selects SCI.
                measureMode = buf[4] == 2 ? EnumMeasureMode.SCI_SCE : buf[4] == 0 ? EnumMeasureMode.SCE : EnumMeasureMode.SCI;
                //          起始波长        波长点数        间隔                            中量               UV模式
                Result = new MeasureResult() { wave_start = buf[5] * 10, wave_number = buf[6], wave_interval = buf[7], uv_mode = buf[8] == 0 ? EnumUVMode.UV : buf[8] == 1 ? EnumUVMode.UV400 : buf[8] == 2 ? EnumUVMode.UV420 : buf[8] == 3 ? EnumUVMode.UV460 : EnumUVMode.UV, caliber_size = (buf[9] & buf[10]) == 0xff ? 0 : (BitConverter.ToInt16(buf, 9) / 100) < 1 ? BitConverter.ToInt16(buf, 9) : (BitConverter.ToInt16(buf, 9) / 100), temperature = (buf[11] & buf[12] & buf[13] & buf[14]) == 0xff ? 0 : BitConverter.ToSingle(buf, 11), humidity = (buf[15] & buf[16] & buf[17] & buf[18]) == 0xff ? 0 : BitConverter.ToSingle(buf, 15) };
                // For SCI_SCE the first request uses the SCE code, so the first spectrum that
                // arrives carries whatever mode byte the instrument echoes back.
                InitPackages(measureMode == EnumMeasureMode.SCI_SCE ? (int)EnumMeasureMode.SCE : (int)measureMode, 0);
            }
            else if (buf[2] == 0x06)
            {
                // Byte 6 is the frame index of this reply; 0xFF marks the last frame of a
                // spectrum.
                byte packageIndex = buf[6];
                byte[] sps = new byte[48];
                // Bytes 7 to 54 of every frame are appended in arrival order, so the spectrum
                // bytes lie contiguous in ReceivedData.
                Array.Copy(buf, 7, sps, 0, 48);
                ReceivedData.AddRange(sps.ToList());
                // The mode of this spectrum comes from the reply's byte 4: 0 is SCE, and any other
                // value is SCI.
                EnumMeasureMode mode = buf[4] == 0 ? EnumMeasureMode.SCE : EnumMeasureMode.SCI;
                if (packageIndex == 0xff)
                {
                    sps = ReceivedData.ToArray();
                    float[] data = new float[43];
                    // The 43 slots run from 360 at the reported interval, so the first point lands
                    // at (wave_start - 360) / wave_interval. For example, start 400, interval 10
                    // and 31 points put floats 0 to 30 of the buffer into slots 4 to 34, and the
                    // other slots stay 0.
                    int index = (Result.wave_start - 360) / Result.wave_interval;
                    for (int i = 0; i < Result.wave_number; i++)
                    {
                        data[index + i] = BitConverter.ToSingle(sps, i * 4);
                    }
                    Result.spectrums.Add(new Spectrum() { measure_mode = mode, spectral_data = data });
                    ReceivedData.Clear();
                    // The SCI spectrum is requested only after the SCE spectrum has arrived in
                    // SCI_SCE mode. ReceivedData is cleared here, so that the next decode reads
                    // only the frames of the following spectrum.
                    if (mode == EnumMeasureMode.SCE && measureMode == EnumMeasureMode.SCI_SCE)
                    {
                        InitPackages((int)EnumMeasureMode.SCI, 0);
                    }
                }
                else
                {
                    // Not the last frame, so the next index is requested with the mode the reply
                    // reported.
                    InitPackages((int)mode, ++packageIndex);
                }
            }
        }

        /// <summary>
        /// 初始化发送包
        /// </summary>
        /// <param name="index">发送的包序号</param>
        void InitPackages(int mode, int index)
        {
            // Builds a 0x06 request; every byte not set here stays zero.
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;  //包起始符
            sendContent[1] = 0x23;  //包起始符
            sendContent[2] = 0x06;  //功能码
            sendContent[4] = (byte)mode;  //测量模式
            sendContent[6] = (byte)index;     //包序号
            sendContent[SendLength - 2] = 0xFF;     //包尾符
            // The checksum is taken after all other bytes are set, while the last byte is still
            // zero.
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent); //校验和
            SendPackages.Add(sendContent);
        }

        /// <summary>
        /// 初始化发送类型
        /// </summary>
        internal override void InitPackages<T>(T content)
        {
            // Result and ReceivedData are cleared so that a new measurement starts with no spectra
            // and no leftover frame bytes. The content is converted to int and cast to a byte for
            // byte 4.
            Result = new MeasureResult();
            ReceivedData.Clear();
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;  //包起始符
            sendContent[1] = 0x23;  //包起始符
            sendContent[2] = 0x05;  //功能码
            sendContent[4] = (byte)Convert.ToInt32(content); //UV模式
            sendContent[SendLength - 2] = 0xFF;     //包尾符
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent); //校验和
            SendPackages.Add(sendContent);
        }
    }
}
