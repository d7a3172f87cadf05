/*
 * Reads the sensor wavelength table as a StructSensorWaveLength in 48-byte chunks. InitPackages()
 * queues the request for frame 0, and each reply appends its data. Handle keeps requesting the
 * next frame until the buffer holds at least the struct's marshalled size. It then converts the
 * bytes into WaveLength and clears ReceivedData.
 */
using Spectrophotometer.Cmd;
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 读取波长数据
    /// </summary>
    public class ReadWaveLength : CmdBase
    {
        /// <summary>
        /// 读取波长数据
        /// </summary>
        /// <param name="info">设备信息</param>
        public ReadWaveLength(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        /// <summary>
        /// 波长数据
        /// </summary>
        public StructSensorWaveLength WaveLength { get; set; }

        /// <summary>
        /// 超时时间
        /// </summary>
        internal override int Timeout { get; set; } = 6000;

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
            // The header must be BB 30 07 with byte 3 equal to zero and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x07 && buf[3] == 0x00;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            byte[] receivedContent = new byte[48];
            // Bytes 7 to 54 of every reply are appended in arrival order.
            Array.Copy(buf, 7, receivedContent, 0, receivedContent.Length);
            ReceivedData.AddRange(receivedContent.ToList());
            // The next request uses the reply's byte 5 plus one, so frames are numbered from what
            // the instrument reports.
            int packageIndex = buf[5];
            int size = Marshal.SizeOf<StructSensorWaveLength>();
            // If the struct were 200 bytes, four frames would give 192 and a fifth would be
            // requested. After five frames 240 bytes are held and conversion starts.
            if (ReceivedData.Count < size)
            {
                InitPackages(++packageIndex);
            }
            else
            {
                WaveLength = (StructSensorWaveLength)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructSensorWaveLength));
                // Clearing the buffer lets the same command run again from frame 0 without old
                // bytes.
                ReceivedData.Clear();
            }
        }

        /// <summary>
        /// 初始化发送的包
        /// </summary>
        internal void InitPackages(int packageIndex = 0)
        {
            // Bytes 3 and 4 stay zero, byte 5 holds the frame index, and the checksum is computed
            // last.
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;  //包起始符
            sendContent[1] = 0x30;  //包起始符
            sendContent[2] = 0x07;  //功能码
            sendContent[3] = 0x00;  //包类型(默认为0x00)
            sendContent[4] = 0x00;  //包长度(默认为0x00)
            sendContent[5] = (byte)packageIndex;     //包序号
            sendContent[SendLength - 2] = 0xFF;     //包尾符
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent); //校验和
            SendPackages.Add(sendContent);
        }
    }
}
