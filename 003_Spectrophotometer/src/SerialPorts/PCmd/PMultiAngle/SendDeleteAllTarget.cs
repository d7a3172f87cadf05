/*
 * Deletes every target with one BB 21 04 request; byte 3 of the reply decides success.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 删除所有目标
    /// </summary>
    public class SendDeleteAllTarget : CmdBase
    {
        /// <summary>
        /// 删除所有目标
        /// </summary>
        /// <param name="info"></param>
        public SendDeleteAllTarget(DeviceInfo info) : base(info)
        {
            Attempt = 1;
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;
            sendContent[1] = 0x21;
            sendContent[2] = 0x04;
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
            // The header must be BB 21 with function 0x04 and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x04;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // Byte 3 equal to zero means success; on failure no ErrorCode or Message is set.
            Success = buf[3] == 0x00;
        }
    }
}
