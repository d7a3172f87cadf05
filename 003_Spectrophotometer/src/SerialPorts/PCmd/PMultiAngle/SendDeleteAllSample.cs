/*
 * Deletes every sample under one target with a single BB 21 07 request, and reads the outcome from
 * status byte 5 of the reply.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 删除样本信息的所有样本数据 
    /// </summary>
    public class SendDeleteAllSample : CmdBase
    {
        /// <summary>
        /// 删除样本信息的所有样本数据 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="targetIndex">目标序号</param>
        public SendDeleteAllSample(DeviceInfo info, int targetIndex) : base(info)
        {
            Attempt = 1;
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;
            sendContent[1] = 0x21;
            sendContent[2] = 0x07;
            // BitConverter.GetBytes on an int gives four bytes, so the target index fills bytes 3
            // to 6 in host byte order.
            BitConverter.GetBytes(targetIndex).CopyTo(sendContent, 3);
            sendContent[SendLength - 2] = 0xFF;
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
            SendPackages.Add(sendContent);
        }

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
            // The header must be BB 21 with function 0x07 and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x07;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // Status 0 is success. The values 1 and 2 set ExeError with a message, and any other
            // value leaves ErrorCode and Message as they were.
            Success = buf[5] == 0x00;
            if (buf[5] == 0x01)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Delete fail";
            }
            else if (buf[5] == 0x02)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Delete fail, target beyond limits";
            }
        }
    }
}
