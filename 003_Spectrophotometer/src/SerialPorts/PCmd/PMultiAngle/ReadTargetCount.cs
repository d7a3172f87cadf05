/*
 * Asks for the number of stored targets with one request whose function byte is left at zero, and
 * reads the count from the reply.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 获取目标数量
    /// </summary>
    public class ReadTargetCount : CmdBase
    {
        /// <summary>
        /// 获取目标数量
        /// </summary>
        /// <param name="info">设备信息</param>
        public ReadTargetCount(DeviceInfo info) : base(info)
        {
            Attempt = 1;
            byte[] sendContent = new byte[SendLength];
            // Byte 2 is left zero, which is the function code that Check expects in the reply.
            sendContent[0] = 0xBB;
            sendContent[1] = 0x21;
            sendContent[SendLength - 2] = 0xFF;
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
            SendPackages.Add(sendContent);
        }

        /// <summary>
        /// 读取到的目标数量
        /// </summary>
        public int Result { get; protected set; }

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
            // The header must be BB 21 with function 0x00 and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x00;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // The count is the Int16 at bytes 3-4. No status byte is checked, and Success is not
            // set here.
            Result = BitConverter.ToInt16(buf, 3);
        }
    }
}
