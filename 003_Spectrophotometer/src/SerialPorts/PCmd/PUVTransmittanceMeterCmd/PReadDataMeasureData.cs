/*
 * Reads stored spectra for one sample. The constructor queues 20 requests per measurement, each
 * with the sample index in bytes 3–4 and a running frame number in byte 5. Every reply adds 52
 * bytes from offset 6 to ReceivedData. When the reply numbered 20 × measureCount − 1 arrives, the
 * buffer is cut into 1040-byte measurements, and the requested wavelength window is read from each
 * as floats. Any parse exception becomes a ParseError instead of being thrown.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取紫外透射率仪样本测量数据数据
    /// </summary>
    public class PReadDataMeasureData : Cmd.UVTransmittanceMeterCmd.ReadDataMeasureData
    {
        private int sampleIndex;
        private int measureCount;
        private int packageCount;
        private int index;
        private int waveStart;
        private int waveCount;
        private int waveInterval;
        internal override int Timeout { get; set; } = 3000;

        public PReadDataMeasureData(DeviceInfo info, int sampleIndex, int measureCount, int waveStart, int waveCount, int waveInterval) : base(info)
        {
            // The fields are set before InitPackages, which reads measureCount, packageCount and
            // sampleIndex to build the frames.
            this.sampleIndex = sampleIndex;
            this.measureCount = measureCount;
            this.waveStart = waveStart;
            this.waveCount = waveCount;
            this.waveInterval = waveInterval;
            packageCount = 20;
            InitPackages();
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x21 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            try
            {
                var tempArray = new byte[52];
                Array.Copy(buf, 6, tempArray, 0, tempArray.Length);
                ReceivedData.AddRange(tempArray.ToList());
                // With 3 measurements, the reply that triggers assembly is frame number 59.
                if (buf[5] == packageCount * measureCount - 1)
                {
                    var readingArray = new List<UVTransmittanceMeterMeasureResult>();
                    for (int i = 0; i < measureCount; i++)
                    {
                        // Each measurement takes 1040 bytes: 20 frames of 52 bytes, with the tail
                        // unused.
                        var receivedData = ReceivedData.Skip(0 + 1040 * i).Take(1040).ToArray();
                        // Bytes 2–3 of a measurement give the wavelength its stored data starts
                        // at, which can differ from the requested waveStart.
                        var waveRealStart = BitConverter.ToInt16(receivedData, 2);
                        //按照波长起止位，算出开始偏移位置
                        var centre = (waveStart - waveRealStart) / waveInterval;
                        var count = waveCount;
                        //计算波长点位列表
                        var wavePointsLst = Enumerable.Range(centre, count).Select((index) =>
                        {
                            return BitConverter.ToSingle(receivedData, 4 + index * 4);
                        }).ToList();
                        readingArray.Add(new UVTransmittanceMeterMeasureResult()
                        {
                            WaveStart = waveStart,
                            WaveInterval = waveInterval,
                            WaveCount = count,
                            Spectrums = wavePointsLst
                        });
                    }
                    Result = readingArray;
                }
            }
            catch (Exception ex)
            {
                Success = false;
                ErrorCode = Enums.EnumErrorCode.ParseError;
                Message = ex.Message;
            }
        }

        internal override void InitPackages()
        {
            for (int i = 0; i < packageCount * measureCount; i++)
            {
                var cmd = new byte[SendLength];
                cmd[0] = 0xBB;
                cmd[1] = 0x40;
                cmd[2] = 0x21;

                // The sample index is truncated to 16 bits and written at bytes 3–4 in
                // BitConverter's byte order.
                var sampleIndexByte = BitConverter.GetBytes((short)sampleIndex);
                // Byte 5 numbers frames from 0 across all measurements; Handle compares reply byte
                // 5 against the last of these numbers.
                cmd[5] = (byte)i;
                sampleIndexByte.CopyTo(cmd, 3);
                cmd[SendLength - 2] = 0xFF;
                cmd[SendLength - 1] = CmdHelper.Sum(cmd);
                SendPackages.Add(cmd);
            }
        }
    }
}
