/*
 * Sends a calibration command and checks the instrument's reply. The constructor queues nothing,
 * so InitPackages must be called with the calibration type before sending, and that value becomes
 * byte 1 of the request. A reply with BB and byte 1 of 0x10 or 0x11 is accepted, and any value of
 * byte 6 other than 1 marks the command failed.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 发送校准信息
    /// </summary>
    public class SendCalibration : CmdBase
    {
        /// <summary>
        /// 发送校准信息
        /// </summary>
        /// <param name="info">设备信息</param>
        public SendCalibration(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }

        /// <summary>
        /// 超时时间
        /// </summary>
        internal override int Timeout { get; set; } = 15000;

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
            // Either 0x10 or 0x11 is accepted, whichever calibration type was sent.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && (buf[1] == 0x10 || buf[1] == 0x11);
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            // Byte 6 equal to 1 counts as success. This branch only ever sets Success to false, so
            // on success Success keeps the value it already had.
            if (buf[6] != 0x01)
            {
                Success = false;
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Execution error";
            }
        }

        /// <summary>
        /// 初始化要发送的包
        /// </summary>
        internal void InitPackages(EnumCaliberateType caliberateType)
        {
            byte[] sendContent = new byte[SendLength];
            sendContent[0] = 0xBB;
            // The calibration type's integer value, cast to a byte, becomes the second header
            // byte.
            sendContent[1] = (byte)Convert.ToInt32(caliberateType);
            sendContent[SendLength - 2] = 0xFF;
            sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
            SendPackages.Add(sendContent);
        }
    }
}
