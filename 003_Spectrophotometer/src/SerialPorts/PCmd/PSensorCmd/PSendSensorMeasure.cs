/*
 * Runs a sensor measurement and collects the per-channel pixel readings it produces. InitPackages
 * stores each channel's pixel count, sets a timeout from the timing values and queues the start
 * command 0x04. When the device acknowledges it, Handle requests data with command 0x05, one
 * channel and one 50-byte piece at a time, appending to ReceivedData. Once all channels are in,
 * the buffer is split into one UInt16 array per channel and stored in Result. ReceivedData is
 * cleared only by the request for channel 0, piece 0.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PSensorCmd
{
    public class PSendSensorMeasure : SendSensorMeasure
    {
        /// <summary>
        /// Pixel count per channel as given to InitPackages. Its order is the order of the data
        /// requests and of the arrays in Result.
        /// </summary>
        private UInt16[] aisle_pixels;

        public PSendSensorMeasure(DeviceInfo info) : base(info)
        {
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
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x55 && ((buf[4] == 0x04) || (buf[4] == 0x05));
        }

        internal override void Handle(byte[] buf)
        {
            // The start command is acknowledged with status 1 in byte 5, which begins the data
            // read at channel 0, piece 0.
            if ((buf[4] == 0x04) && (buf[5] == 0x01))
            {
                ReadMeasureSignal(0, 0);
            }
            else if (buf[4] == 5)
            {
                byte aisle = buf[5];
                UInt16 packIndex = BitConverter.ToUInt16(buf, 6);
                // pixelSum totals the pixels of channels 0 through the current one, so pixelSum *
                // 2 is the byte count that completes this channel.
                int pixelSum = aisle_pixels.Where((v, index) => index <= aisle).Sum(i => i);
                // Only the missing bytes are copied, capped at 50 per frame. With pixels {64, 30},
                // channel 0 needs 128 bytes, taken as 50, 50 and 28. Channel 1 raises the target
                // to 188, taken as 50 and 10.
                int length = Math.Min(pixelSum * 2 - ReceivedData.Count, 50);
                byte[] validBuf = new byte[length];
                Array.Copy(buf, 8, validBuf, 0, length);
                ReceivedData.AddRange(validBuf.ToList());

                if (ReceivedData.Count >= pixelSum * 2)
                {
                    // GetUpperBound on the only dimension is the last channel index, so the read
                    // moves on to the next channel until the last one is complete.
                    if (aisle < aisle_pixels.GetUpperBound(aisle_pixels.Rank - 1))
                    {
                        ReadMeasureSignal(++aisle, 0);
                    }
                    else
                    {
                        //推送设备结果
                        UInt16[][] result = new UInt16[aisle + 1][];
                        byte[] received = ReceivedData.ToArray();
                        int indexInPack = 0;

                        // Bytes are sliced in channel order, each channel taking pixel * 2 bytes
                        // from where the previous one ended.
                        for (int index = 0; index <= aisle_pixels.GetUpperBound(aisle_pixels.Rank - 1); index++)
                        {
                            int pixel = aisle_pixels[index];
                            UInt16[] aisleResult = new UInt16[pixel];
                            for (int i = 0; i < pixel; i++)
                            {
                                aisleResult[i] = BitConverter.ToUInt16(received, indexInPack + i * 2);
                            }

                            indexInPack += pixel * 2;
                            result[index] = aisleResult;
                        }

                        Result = result;
                    }
                }
                else
                {
                    // The channel is still incomplete, so the next piece of the same channel is
                    // requested.
                    ReadMeasureSignal(aisle, ++packIndex);
                }
            }
            else
            {
                // This branch is reached for any other reply, including a start acknowledgement
                // whose status byte is not 1.
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
            }
        }

        private void ReadMeasureSignal(byte aisle, UInt16 pack_index)
        {
            if (aisle == 0 && pack_index == 0)
            {
                ReceivedData.Clear();
            }

            byte[] buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x55;
            BitConverter.GetBytes(SendLength).CopyTo(buf, 2);
            buf[4] = 0x05;
            buf[5] = aisle;
            BitConverter.GetBytes(pack_index).CopyTo(buf, 6);

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }

        internal override void InitPackages(UInt16[] pixels, bool isDeductDarkcurrent, UInt32 integralTime, UInt16 accumulationTimes)
        {
            aisle_pixels = pixels;

            // The timeout grows with the measurement: integration time times accumulation count,
            // plus 1000. For example, 100 and 10 give 2000.
            Timeout = (int)integralTime * accumulationTimes + 1000;
            
            byte[] buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x55;
            BitConverter.GetBytes(SendLength).CopyTo(buf, 2);
            buf[4] = 0x04;
            // Byte 5 is 0 when both timing values are zero and 1 otherwise. Byte 6 carries the
            // dark-current flag, and the timing values follow at bytes 7-10 and 11-12.
            buf[5] = (byte)((integralTime == 0 && accumulationTimes == 0) ? 0 : 1);
            buf[6] = (byte)(isDeductDarkcurrent ? 1 : 0);

            BitConverter.GetBytes(integralTime).CopyTo(buf, 7);
            BitConverter.GetBytes(accumulationTimes).CopyTo(buf, 11);

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
