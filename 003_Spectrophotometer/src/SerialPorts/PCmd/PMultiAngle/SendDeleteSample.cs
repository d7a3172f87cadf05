/*
 * Deletes one sample of a target with a single BB 21 08 request that carries both indexes. Status
 * byte 7 of the reply sets Success and, on failure, ErrorCode and Message.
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
    /// 删除一个样本数据
    /// </summary>
    public class SendDeleteSample : CmdBase
    {
        /// <summary>
        /// 删除一个样本数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="targetIndex">目标序号</param>
        /// <param name="sampleIndex">样本序号</param>
        public SendDeleteSample(DeviceInfo info, int targetIndex, int sampleIndex) : base(info)
        {
            Attempt = 1;
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;
            sendContent[1] = 0x21;
            sendContent[2] = 0x08;
            // Each index is copied as the four bytes BitConverter.GetBytes gives for an int, in
            // host byte order.
            BitConverter.GetBytes(targetIndex).CopyTo(sendContent, 3);
            BitConverter.GetBytes(sampleIndex).CopyTo(sendContent, 5);
            sendContent[SendLength - 2] = 0xFF;
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
            SendPackages.Add(sendContent);
        }

        /// <summary>
        /// 超时时间
        /// </summary>
        internal override int Timeout { get; set; } = 3000;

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
            // The header must be BB 21 with function 0x08 and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x08;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // Status byte 7 set to 0 is success. The values 1, 2 and 3 set ExeError with a
            // message, and any other value leaves those fields unchanged.
            Success = buf[7] == 0x00;
            if (buf[7] == 0x01)//删除失败
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Delete fail";
            }
            else if (buf[7] == 0x02)//索引超范围
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Delete fail, target beyond limits";
            }
            else if (buf[7] == 0x03)//索引样本超范围
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Delete fail, sample beyond limits";
            }
        }
    }
}
