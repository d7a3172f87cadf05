/*
 * Reads the standardization raw data through a chain of BB 30 04 requests, where each reply
 * decides the next request. InitPackages(lightSource, sensorAngle) must run first. It stores the
 * light source and angle that every request echoes, creates an empty Result, and queues data type
 * 0, frame 0. Handle then uses the reply's data type (byte 6) and frame index (byte 4) to pick
 * which Result array to fill and which request to queue next. The exchange ends when a final frame
 * queues nothing.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 读取标准化数据
    /// </summary>
    public class ReadStandardizeRawData : CmdBase
    {
        /// <summary>
        /// 光源类型
        /// </summary>
        EnumMultiAngleLightSource lightSource;

        /// <summary>
        /// 角度类型
        /// </summary>
        EnumMultiAngleSensorAngle sensorAngle;

        /// <summary>
        /// 超时时间
        /// </summary>
        internal override int Timeout { get; set; } = 3000;

        /// <summary>
        /// 读取标准化数据
        /// </summary>
        /// <param name="info">设备信息</param>
        public ReadStandardizeRawData(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        /// <summary>
        /// 标准化数据
        /// </summary>
        public MultiAngleStandardizeRawData Result { get; set; }

        /// <summary>
        /// 接收到的指令包长度
        /// </summary>
        internal override int ReceiveLength => 60;

        /// <summary>
        /// 发送的命令包长度
        /// </summary>
        internal override int SendLength => 60;

        /// <summary>
        /// 检查接收到的指令包是否有效
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        /// <returns></returns>
        internal override bool Check(List<byte> buf)
        {
            // The header must be BB 30 04 with at least 60 bytes; no status byte is checked.
            return buf.Count >= 60 && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x04;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // The data types run in this order: 0 and 1, then 4, 5, 7 for Angle45, or 2, 3, 6 for
            // any other angle. Angle15AndAngle45 goes on from 6 to 4, 5, 7. Types 0 to 5 run
            // frames 0 to 10, and types 6 and 7 run frames 0 to 2.
            switch (buf[6])
            {
                case 0:
                    // Frames 0 to 9 copy 48 bytes and frame 10 copies 32, each at byte offset
                    // index*48. Each of types 0 to 5 therefore fills 512 bytes, with frame 10 at
                    // offset 480.
                    Buffer.BlockCopy(buf, 7, Result.SecondarySingal, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(0, buf[4] + 1);
                    }
                    else
                    {
                        InitPackages(1, 0);
                    }
                    break;
                case 1:
                    Buffer.BlockCopy(buf, 7, Result.SecondaryDarkCurrent, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(1, buf[4] + 1);
                    }
                    else
                    {
                        // Angle45 skips the 15° types and goes to type 4; any other angle goes to
                        // type 2.
                        InitPackages((byte)(sensorAngle == EnumMultiAngleSensorAngle.Angle45 ? 4 : 2), 0);
                    }
                    break;
                case 2:
                    Buffer.BlockCopy(buf, 7, Result.Angle15Signal, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(2, buf[4] + 1);
                    }
                    else
                    {
                        InitPackages(3, 0);
                    }
                    break;
                case 3:
                    Buffer.BlockCopy(buf, 7, Result.Angle15DarkCurrent, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(3, buf[4] + 1);
                    }
                    else
                    {
                        InitPackages(6, 0);
                    }
                    break;
                case 4:
                    Buffer.BlockCopy(buf, 7, Result.Angle45Signal, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(4, buf[4] + 1);
                    }
                    else
                    {
                        InitPackages(5, 0);
                    }
                    break;
                case 5:
                    Buffer.BlockCopy(buf, 7, Result.Angle45DarkCurrent, buf[4] * 48, buf[4] == 10 ? 32 : 48);
                    if (buf[4] < 10)
                    {
                        InitPackages(5, buf[4] + 1);
                    }
                    else
                    {
                        InitPackages(7, 0);
                    }
                    break;
                case 6:
                    // Frames 0 and 1 copy 48 bytes each and frame 2 copies 28 at offset 96, which
                    // makes 124 bytes in all.
                    Buffer.BlockCopy(buf, 7, Result.FDataAngle15, buf[4] * 48, buf[4] == 2 ? 28 : 48);
                    if (buf[4] < 2)
                    {
                        InitPackages(6, buf[4] + 1);
                    }
                    else if (sensorAngle == EnumMultiAngleSensorAngle.Angle15AndAngle45)
                    {
                        // Only the combined angle continues to the 45° data after type 6; for
                        // other angles the chain ends here.
                        InitPackages(4, 0);
                    }
                    break;
                case 7:
                    // Type 7 is last in every chain that reaches it, and after frame 2 nothing
                    // more is queued.
                    Buffer.BlockCopy(buf, 7, Result.FDataAngle45, buf[4] * 48, buf[4] == 2 ? 28 : 48);
                    if (buf[4] < 2)
                    {
                        InitPackages(7, buf[4] + 1);
                    }
                    break;
                // An unknown data type queues nothing, which ends the exchange.
                default:
                    break;
            }
        }

        /// <summary>
        /// 初始化要发送的包
        /// </summary>
        internal void InitPackages(byte dataType, int packageIndex)
        {
            // Builds one request: light source at byte 3, frame index at byte 4, angle at byte 5
            // and data type at byte 6. Byte 58 gets 0xFF and byte 59 the checksum, which is
            // computed last.
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;  //包起始符
            sendContent[1] = 0x30;  //包起始符
            sendContent[2] = 0x04;  //功能码
            sendContent[3] = (byte)lightSource; //光源类型
            sendContent[4] = (byte)packageIndex;     //包序号
            sendContent[5] = (byte)sensorAngle; //角度类型
            sendContent[6] = dataType; //数据类型
            sendContent[SendLength - 2] = 0xFF;     //包尾符
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent); //校验和
            SendPackages.Add(sendContent);
        }

        /// <summary>
        /// 初始化要发送的包
        /// </summary>
        internal void InitPackages(EnumMultiAngleLightSource lightSource, EnumMultiAngleSensorAngle sensorAngle)
        {
            // The light source and angle are kept in fields so that every later request in the
            // chain repeats them.
            this.lightSource = lightSource;
            this.sensorAngle = sensorAngle;
            // A fresh Result keeps data from an earlier run out of this one.
            Result = new MultiAngleStandardizeRawData();
            InitPackages((byte)0, 0);
        }
    }
}
