/*
 * Reads one stored sample record of a target in 22 frames and decodes it into
 * MultiAngleDeviceData. The constructor queues all 22 BB 21 06 requests up front, each carrying
 * the target and sample indexes and its own frame index. Handle appends 46 bytes from every reply
 * to ReceivedData and maps status byte 7 to Success, ErrorCode and Message. Once exactly 1012
 * bytes are held and the latest status is zero, the fixed record layout is parsed into Result.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 读取样本数据和标准化数据
    /// </summary>
    public class ReadSample : CmdBase
    {
        /// <summary>
        /// 读取样本数据和标准化数据
        /// </summary>
        /// <param name="info">设备信息</param>
        /// <param name="targetIndex">目标序号</param>
        /// <param name="sampleIndex">样本序号</param>
        public ReadSample(DeviceInfo info, int targetIndex, int sampleIndex) : base(info)
        {
            Attempt = 1;
            // 22 frames of 46 bytes give the 1012 bytes that Handle waits for.
            int numberOfPackages = 22;
            for (int i = 0; i < numberOfPackages; i++)
            {
                byte[] sendContent = new byte[SendLength];
                sendContent[0] = 0xBB;  //包起始符
                sendContent[1] = 0x21;  //包起始符
                sendContent[2] = 0x06;  //功能码
                // Both indexes go in as two-byte values from BitConverter in host byte order, at
                // bytes 3-4 and 5-6. Values above 65535 wrap through the ushort cast.
                BitConverter.GetBytes((ushort)targetIndex).CopyTo(sendContent, 3);
                BitConverter.GetBytes((ushort)sampleIndex).CopyTo(sendContent, 5);
                // The frame index, 0 to 21, goes at byte 8.
                sendContent[8] = (byte)i;     //包序号
                sendContent[SendLength - 2] = 0xFF;     //包尾符
                sendContent[SendLength - 1] = CmdHelper.Sum(sendContent); //校验和
                SendPackages.Add(sendContent);
            }
        }

        /// <summary>
        /// 读取的样本信息
        /// </summary>
        public MultiAngleDeviceData Result { get; set; }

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
            // The header must be BB 21 with function 0x06 and at least 60 bytes; the status byte
            // is not looked at here.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 6;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            byte[] receivedContent = new byte[46];
            // Bytes 9 to 54 are appended before the status is checked, so a failed frame still
            // adds to the count.
            Array.Copy(buf, 9, receivedContent, 0, receivedContent.Length);
            ReceivedData.AddRange(receivedContent.ToList());
            //Header，         Data Length，      Information Type    ，  Status           ， Sub Packet Index   ，包尾
            //BB               2B                   1B                    1B                 1B                    FFH
            //                 Echo 1     Echo 2
            //每个包46个字节
            //合计22个包
            //Sub Packet Index从0x00开始按顺序排列，直到最后一个包Index=0x15
            if (buf[7] == 0x01)//删除样本失败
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
            // Success reflects only the latest frame, not earlier ones.
            Success = buf[7] == 0x00;
            // Decoding waits for exactly 1012 bytes; any count above that skips it.
            if (Success && ReceivedData.Count == 1012)
            {
                MultiAngleDeviceData data = new MultiAngleDeviceData();
                data.State = ReceivedData[0];
                data.LightSourceAndAngle = ReceivedData[1];
                data.AngleUsed15 = ReceivedData[2];
                data.AngleUsed45 = ReceivedData[3];
                data.EffectUsed = ReceivedData[4];
                data.Reserved = ReceivedData[5];
                bool isPass = true;
                // The name is bytes 6 to 23 up to the first zero. Once isPass turns false it stays
                // false, so 'A','B',0,'C' decodes as "AB".
                data.Name = Encoding.UTF8.GetString(ReceivedData.Skip(6).Take(18).Where(v =>
                {
                    if (isPass)
                    {
                        isPass = v != 0;
                    }
                    return isPass;
                }).ToArray());
                // bys starts at record byte 24. Eight arrays of six floats follow in 24-byte
                // blocks (L15 at 0 up to Cv at 168), 192 bytes in all, then Co at 192.
                byte[] bys = ReceivedData.Skip(24).ToArray();
                for (int i = 0; i < 6; i++)
                {
                    data.L_15as[i] = BitConverter.ToSingle(bys, i * 4);
                    data.a_15as[i] = BitConverter.ToSingle(bys, 24 + i * 4);
                    data.b_15as[i] = BitConverter.ToSingle(bys, 48 + i * 4);
                    data.L_45as[i] = BitConverter.ToSingle(bys, 72 + i * 4);
                    data.a_45as[i] = BitConverter.ToSingle(bys, 96 + i * 4);
                    data.b_45as[i] = BitConverter.ToSingle(bys, 120 + i * 4);
                    data.Sg[i] = BitConverter.ToSingle(bys, 144 + i * 4);
                    data.Cv[i] = BitConverter.ToSingle(bys, 168 + i * 4);
                }
                data.Co = BitConverter.ToSingle(bys, 192);
                // Next come six 31-point spectra per angle, stored as UInt16 hundredths: the 15°
                // ones at 0-371 and the 45° ones at 372-743. A raw value of 5025 becomes 50.25.
                bys = bys.Skip(196).ToArray();
                for (int i = 0; i < 6; i++)
                {
                    data.Spectrums15as[i] = Enumerable.Range(0, 31).Select(j => BitConverter.ToUInt16(bys, i * 31 * 2 + j * 2) / 100f).ToArray();
                    data.Spectrums45as[i] = Enumerable.Range(0, 31).Select(j => BitConverter.ToUInt16(bys, 372 + i * 31 * 2 + j * 2) / 100f).ToArray();
                }
                // RecordNum and UnixTime are the two UInt32 values at record bytes 964 and 968.
                bys = bys.Skip(744).ToArray();
                data.RecordNum = BitConverter.ToUInt32(bys, 0);
                data.UnixTime = BitConverter.ToUInt32(bys, 4);
                Result = data;
            }
        }
    }
}
