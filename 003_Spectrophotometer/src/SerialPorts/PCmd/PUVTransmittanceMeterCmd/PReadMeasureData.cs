/*
 * Fetches a measured spectrum from the transmittance meter. The constructor queues 20 request
 * frames with command bytes 0xBB 0x40 0x0B, numbered 0 to 19 in byte 3. Each reply passed to
 * Handle appends its payload to ReceivedData. The reply whose byte 3 is 0xFF triggers decoding of
 * the collected bytes into a UVTransmittanceMeterMeasureResult. Any exception while copying or
 * decoding is turned into a ParseError that carries the exception's message.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PReadMeasureData : ReadMeasureData
    {
        internal override int Timeout { get; set; } = 5000;

        public PReadMeasureData(DeviceInfo info) : base(info)
        {
            InitPackages();
        }

        internal override int ReceiveLength
        {
            get { return 60; }
        }

        internal override int SendLength
        {
            get { return 60; }
        }

        internal override bool Check(List<byte> buf)
        {
            // Besides the header, the 0xFF trailer at byte 58 must be present before a reply is
            // accepted.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x0B && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            try
            {
                // The reply with byte 3 at 0 supplies 53 bytes from offset 5, which hold the
                // header fields read below. Every other reply supplies 48 bytes from offset 10.
                if (buf[3] == 0)
                {
                    byte[] validBuf = new byte[1 + sizeof(float) * 13];
                    Array.Copy(buf, 5, validBuf, 0, 1 + sizeof(float) * 13);
                    ReceivedData.AddRange(validBuf.ToList());
                }
                else
                {
                    byte[] validBuf = new byte[sizeof(float) * 12];
                    Array.Copy(buf, 10, validBuf, 0, sizeof(float) * 12);
                    ReceivedData.AddRange(validBuf.ToList());
                }

                if (buf[3] == 0xFF)
                {
                    byte[] bufs = ReceivedData.ToArray();
                    // In the assembled buffer, bytes 0-1 are the value count, byte 2 times 10 is
                    // the start wavelength (19 gives 190 nm), and byte 3 is the step. The values
                    // start at byte 5.
                    Int16 waveCount = BitConverter.ToInt16(bufs, 0);
                    int waveStart = bufs[2] * 10;//nm
                    byte waveInterval = bufs[3];//nm

                    List<float> spectrums = new List<float>();
                    for (int i = 0; i < waveCount; i++)
                    {
                        // Value i sits at 5 + 4i, so the third value (i = 2) is read from bytes
                        // 13-16.
                        int index = 5 + i * 4;
                        spectrums.Add(BitConverter.ToSingle(bufs, index));
                    }

                    Result = new UVTransmittanceMeterMeasureResult()
                    {
                        WaveCount = waveCount,
                        WaveStart = waveStart,
                        WaveInterval = waveInterval,
                        Spectrums = spectrums
                    };
                }
            }
            catch (Exception ex)
            {
                Success = false;
                ErrorCode = EnumErrorCode.ParseError;
                Message = ex.Message;
            }
        }

        internal override void InitPackages()
        {
            for (int packIndex = 0; packIndex < 20; packIndex++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xBB;
                buf[1] = 0x40;
                buf[2] = 0x0B;
                buf[3] = (byte)packIndex;

                buf[SendLength - 2] = 0xFF;
                buf[SendLength - 1] = CmdHelper.Sum(buf);

                SendPackages.Add(buf);
            }
        }
    }
}
