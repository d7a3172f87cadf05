/*
 * Starts a standardization measurement and then reads its data back in 38-byte frames.
 * InitPackages(sci_time, sce_time, pixels) replaces Result and queues a start frame 02 00 00
 * carrying both times. A start reply with status 0 begins the record chain at type 0, record 0,
 * while any other status sets ErrorCode. Record replies fill Result's six integer arrays at 16
 * values per record and its two float arrays at 8 values per record, each queuing the next request
 * until record 6 of type 7.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PSendStandardizeMeasure : SendStandardizeMeasure
    {
        public PSendStandardizeMeasure(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            // Admits the start reply (byte 1 = 0) and record replies (byte 1 = 1) alike.
            return buf.Count >= ReceiveLength && buf[0] == 0x02 && (buf[1] == 0x00 || buf[1] == 0x01);
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[1] == 0x00)
            {
                if (buf[3] == 0x00)
                {
                    // Byte 3 of the start reply is a status; zero opens the record chain.
                    InitPackages(0x00, 0);
                }
                else
                {
                    // On failure no request is queued, so the exchange stops here.
                    ErrorCode = EnumErrorCode.ExeError;
                }
            }
            else if (buf[1] == 0x01)
            {
                // Records per integer type, for example a Result.Length of 512 gives 32 records
                // with indices 0 to 31.
                var record_num = Result.Length / 16; //每一条有效数据包的记录条数
                // Dispatches on the data type in byte 2; an unknown type stores nothing and ends
                // the chain.
                switch (buf[2])
                {
                    case 0: //辅机SCI
                        for (int i = 0; i < 16; i++)
                        {
                            // Each value is the low byte plus the high byte shifted by 8, for
                            // example 0xFF, 0x00 gives 255. Record r lands at r*16 to r*16+15.
                            Result.Data_Secondary_SCI[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }

                        if (buf[3] == record_num - 1)
                        {
                            // Finishing a type switches to record 0 of the next one; cases 1 to 5
                            // follow the same step.
                            InitPackages(0x01, 0);
                        }
                        else
                        {
                            InitPackages(0x00, (byte)(buf[3] + 1));
                        }
                        break;
                    case 1:
                        for (int i = 0; i < 16; i++)
                        {
                            Result.Data_Master_SCI[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }
                        if (buf[3] == record_num - 1)
                        {
                            InitPackages(0x02, 0);
                        }
                        else
                        {
                            InitPackages(0x01, (byte)(buf[3] + 1));
                        }

                        break;
                    case 0x02://辅机SCE
                        for (int i = 0; i < 16; i++)
                        {
                            Result.Data_Secondary_SCE[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }
                        if (buf[3] == record_num - 1)
                        {
                            InitPackages(0x03, 0);
                        }
                        else
                        {
                            InitPackages(0x02, (byte)(buf[3] + 1));
                        }
                        break;
                    case 0x03://主机SCE
                        for (int i = 0; i < 16; i++)
                        {
                            Result.Data_Master_SCE[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }
                        if (buf[3] == record_num - 1)
                        {
                            InitPackages(0x04, 0);
                        }
                        else
                        {
                            InitPackages(0x03, (byte)(buf[3] + 1));
                        }
                        break;
                    case 0x04://辅机Base
                        for (int i = 0; i < 16; i++)
                        {
                            Result.Data_Secondary_Base[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }
                        if (buf[3] == record_num - 1)
                        {
                            InitPackages(0x05, 0);
                        }
                        else
                        {
                            InitPackages(0x04, (byte)(buf[3] + 1));
                        }
                        break;
                    case 0x05://主机Base
                        for (int i = 0; i < 16; i++)
                        {
                            Result.Data_Master_Base[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }
                        if (buf[3] == record_num - 1)
                        {
                            InitPackages(0x06, 0);
                        }
                        else
                        {
                            InitPackages(0x05, (byte)(buf[3] + 1));
                        }
                        break;
                    case 0x06:
                        for (int i = 0; i < 8; i++)
                        {
                            // Floats are decoded in the machine's byte order from bytes 4 to 35;
                            // record r fills r*8 to r*8+7.
                            Result.SCI_FData[buf[3] * 8 + i] = System.BitConverter.ToSingle(buf, 4 + i * 4);
                        }
                        // The SCI float list always stops at record 6, whatever Result.Length is.
                        if (buf[3] == 0x06)
                        {
                            InitPackages(0x07, 0);
                        }
                        else
                        {
                            InitPackages(0x06, (byte)(buf[3] + 1));
                        }
                        break;
                    case 0x07:
                        for (int i = 0; i < 8; i++)
                        {
                            Result.SCE_FData[buf[3] * 8 + i] = System.BitConverter.ToSingle(buf, 4 + i * 4);
                        }
                        // Record 6 of type 7 queues nothing, which ends the measurement read.
                        if (buf[3] < 0x06)
                        {
                            InitPackages(0x07, (byte)(buf[3] + 1));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// One record request: 02 01, type at byte 2, record at byte 3, 0xFF, then the checksum.
        /// </summary>
        private void InitPackages(byte data_type, byte record)
        {
            var data = new byte[SendLength];
            data[0] = 0x02;
            data[1] = 0x01;
            data[2] = data_type;
            data[3] = record;
            data[SendLength - 2] = 0xFF;
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }

        internal override void InitPackages(int sci_time, int sce_time, int pixels)
        {
            // Result must exist before record replies arrive, since Handle indexes into its
            // arrays.
            Result = new StandardizeMeasureResult(pixels);
            var data = new byte[SendLength];
            data[0] = 0x02;
            data[1] = 0x00;
            data[2] = 0x00;
            // sci_time fills bytes 4 to 7 and sce_time bytes 8 to 11, four bytes each in the
            // machine's byte order.
            Array.Copy(BitConverter.GetBytes(sci_time), 0, data, 4, 4);
            Array.Copy(BitConverter.GetBytes(sce_time), 0, data, 8, 4);
            data[SendLength - 2] = 0xFF;
            data[SendLength - 1] = CmdHelper.Sum(data);
            SendPackages.Add(data);
        }
    }
}
