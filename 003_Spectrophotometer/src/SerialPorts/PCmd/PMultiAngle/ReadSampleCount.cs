/*
 * Asks for the number of samples stored under a target with one BB 21 05 request. It then reads
 * the count from the reply, or marks the command failed from the reply's status byte.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 获取样本数量
    /// </summary>
    public class ReadSampleCount : CmdBase
    {
        /// <summary>
        /// 获取样本数量
        /// </summary>
        /// <param name="info">设备信息</param>
        /// <param name="targetIndex">目标序号</param>
        public ReadSampleCount(DeviceInfo info, int targetIndex) : base(info)
        {
            Attempt = 1;
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;
            sendContent[1] = 0x21;
            sendContent[2] = 0x05;
            // The target index goes in as a signed two-byte value at bytes 3-4; values outside the
            // short range wrap.
            BitConverter.GetBytes((short)targetIndex).CopyTo(sendContent, 3);
            sendContent[SendLength - 2] = 0xFF;
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
            SendPackages.Add(sendContent);
        }

        /// <summary>
        /// 样本数量
        /// </summary>
        public int Result { get; protected set; }

        /// <summary>
        /// 目标序号
        /// </summary>
        int TargetIndex { get; set; }

        /// <summary>
        /// 超时时间
        /// </summary>
        internal override int Timeout { get; set; } = 1000;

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
            // The header must be BB 21 with function 0x05 and at least 60 bytes; the status byte
            // is handled in Handle.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x05;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // Status byte 5 set to zero means the count is the Int16 at bytes 6-7, and this branch
            // leaves Success unchanged. The values 1 and 2 fail with their messages. Any other
            // value changes nothing, so Result keeps its last value.
            if (buf[5] == 0x00)
            {
                Result = BitConverter.ToInt16(buf, 6);
            }
            else if (buf[5] == 0x01)
            {
                Success = false;
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Get fail";
            }
            else if (buf[5] == 0x02)
            {
                Success = false;
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Beyond limits";
            }
        }
    }
}
