/*
 * Reads a standardization measurement result from the device as a chain of 38-byte request and
 * reply pairs, each reply carrying one record of one data type. InitPackages(pixels) replaces
 * Result with a new StandardizeMeasureResult and queues the request for type 0, record 0. Each
 * Handle call stores the reply's values into Result and queues the request for the next record, or
 * for record 0 of the next type. Types 0 to 5 fill six integer arrays with 16 values per record
 * over Result.Length/16 records. Types 6 and 7 fill SCI_FData and SCE_FData with 8 floats per
 * record over records 0 to 6. The chain stops after record 6 of type 7.
 */
using Spectrophotometer.Cmd.ColorSpecCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PColorSpecCmd
{
    public class PReadStandardizeRawData : ReadStandardizeRawData
    {
        public PReadStandardizeRawData(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 38;

        internal override int SendLength => 38;

        internal override bool Check(List<byte> buf)
        {
            // Replies use the same 02 01 header as the record requests this class sends.
            return buf.Count >= ReceiveLength && buf[0] == 0x02 && buf[1] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[1] == 0x01)
            {
                // Records per integer type, for example a Result.Length of 256 gives 16 records
                // with indices 0 to 15.
                var record_num = Result.Length / 16; //每一条有效数据包的记录条数
                // Byte 2 is the data type and byte 3 the record index; a type outside 0 to 7
                // stores nothing and queues no further request.
                switch (buf[2])
                {
                    case 0: //辅机SCI
                        for (int i = 0; i < 16; i++)
                        {
                            // Each value is two bytes, low byte first, for example 0x34 then 0x12
                            // gives 0x1234 = 4660. Record r fills indices r*16 to r*16+15, so
                            // record 2 fills 32 to 47.
                            Result.Data_Secondary_SCI[buf[3] * 16 + i] = buf[4 + i * 2] + (buf[4 + i * 2 + 1] << 8);
                        }

                        if (buf[3] == record_num - 1)
                        {
                            // After the last record of this type the chain moves to the next type
                            // at record 0; cases 1 to 5 step on the same way up to type 6.
                            InitPackages(0x01, 0);
                        }
                        else
                        {
                            InitPackages(0x00, (byte) (buf[3]+1));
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
                            // Eight floats are read from bytes 4 to 35 in the machine's byte
                            // order; record r fills indices r*8 to r*8+7.
                            Result.SCI_FData[buf[3] * 8 + i] = System.BitConverter.ToSingle(buf, 4 + i * 4);
                        }
                        // The float types end at the fixed record 6, seven records of 56 values,
                        // whatever Result.Length is.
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
                        // From record 6 onward no request is queued, which ends the whole read.
                        if (buf[3] < 0x06)
                        {
                            InitPackages(0x07, (byte)(buf[3] + 1));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds one record request: header 02 01, data type at byte 2, record index at byte 3,
        /// 0xFF marker and checksum at the end.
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

        /// <summary>
        /// Must run before any reply is handled, because Handle writes into the arrays of the
        /// Result created here.
        /// </summary>
        internal override void InitPackages(int pixels)
        {
            Result = new StandardizeMeasureResult(pixels);
            InitPackages(0x00, 0);
        }
    }
}
