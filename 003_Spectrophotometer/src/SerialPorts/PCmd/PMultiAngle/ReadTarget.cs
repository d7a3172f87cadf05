/*
 * Reads one target record in 20 frames and decodes it into MultiAngleDeviceData, using the same
 * layout as a sample record. The constructor queues all 20 BB 21 01 requests, each with the target
 * index and its own frame index. Handle appends 50 bytes from every reply and maps status byte 5
 * to ErrorCode, Message and Success. It parses the record once exactly 1000 bytes are held and the
 * latest status is zero.
 */
using Spectrophotometer.CmdType;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    /// <summary>
    /// 读取目标数据
    /// </summary>
    public class ReadTarget : CmdBase
    {
        /// <summary>
        /// 读取目标数据
        /// </summary>
        /// <param name="info">设备信息</param>
        /// <param name="targetIndex">目标序号</param>
        public ReadTarget(DeviceInfo info, int targetIndex) : base(info)
        {
            // 20 frames of 50 bytes give the 1000 bytes that Handle waits for.
            int numberOfPackages = 20; // 包数量
            for (int i = 0; i < numberOfPackages; i++)
            {
                byte[] sendContent = new byte[SendLength];
                sendContent[0] = 0xBB;
                sendContent[1] = 0x21;
                sendContent[2] = 0x01;
                // The frame index, 0 to 19, goes at byte 6; the target index at bytes 3-4 does not
                // reach it.
                sendContent[6] = (byte)i;   //包序号
                // The target index is written in host byte order via BitConverter; values above
                // 65535 wrap through the ushort cast.
                BitConverter.GetBytes((ushort)targetIndex).CopyTo(sendContent, 3);   //目标序号
                // The checksum covers the bytes set above and is computed while the last byte is
                // still zero.
                sendContent[SendLength - 1] = CmdHelper.Sum(sendContent);
                SendPackages.Add(sendContent);
            }
        }

        /// <summary>
        /// 读取的目标信息
        /// </summary>
        public MultiAngleDeviceData Result { get; protected set; }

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
            // The header must be BB 21 with function 0x01 and at least 60 bytes.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 1;
        }

        /// <summary>
        /// 处理接收到的指令包
        /// </summary>
        /// <param name="buf">接收到的指令包</param>
        internal override void Handle(byte[] buf)
        {
            byte[] receivedContent = new byte[50];
            // Bytes 7 to 56 are appended before the status is checked, so a failed frame still
            // adds to the count.
            Array.Copy(buf, 7, receivedContent, 0, receivedContent.Length);
            ReceivedData.AddRange(receivedContent.ToList());

            //Header，      Data Length，   Information Type    ，    Status    ,  Sub Packet Index ，　　　　  , Free,  包尾
            //BB            2B               1B                      1B                   1                4B      1B     FFH
            //                Echo 1   Echo 2                                                 Record Number  UNIX time
            //每个包50个字节，1个目标记录信息共50*20=1000
            //合计20个包
            //Sub Packet Index从0x00开始按顺序排列，直到最后一个包Index=0x13
            if (buf[5] == 0x00)
            {
                ErrorCode = Enums.EnumErrorCode.None;
            }
            else if (buf[5] == 0x01)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Get fail";
            }
            else if (buf[5] == 0x02)
            {
                ErrorCode = Enums.EnumErrorCode.ExeError;
                Message = "Beyond limits";
            }
            // Success reflects only the latest frame, not earlier ones.
            Success = buf[5] == 0x00;
            // Writes the running byte count to the console on every frame.
            Console.WriteLine(ReceivedData.Count);
            // Decoding waits for exactly 1000 bytes; any count above that skips it.
            if (Success && ReceivedData.Count == 1000)
            {
                MultiAngleDeviceData data = new MultiAngleDeviceData();
                data.State = ReceivedData[0];
                data.LightSourceAndAngle = ReceivedData[1];
                data.AngleUsed15 = ReceivedData[2];
                data.AngleUsed45 = ReceivedData[3];
                data.EffectUsed = ReceivedData[4];
                data.Reserved = ReceivedData[5];
                bool isPass = true;
                // The name is bytes 6 to 23 up to the first zero; bytes after that zero are
                // dropped even if non-zero.
                data.Name = Encoding.UTF8.GetString(ReceivedData.Skip(6).Take(18).Where(v =>
                {
                    if (isPass)
                    {
                        isPass = v != 0;
                    }
                    return isPass;
                }).ToArray());
                // From record byte 24 there are eight six-float blocks of 24 bytes each (L15
                // first, Cv last), followed by Co at 192.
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
                // Six 31-point spectra per angle follow as UInt16 hundredths, 15° at 0-371 and 45°
                // at 372-743; for example, 2500 becomes 25.00.
                bys = bys.Skip(196).ToArray();
                for (int i = 0; i < 6; i++)
                {
                    data.Spectrums15as[i] = Enumerable.Range(0, 31).Select(j => BitConverter.ToUInt16(bys, i * 31 * 2 + j * 2) / 100f).ToArray();
                    data.Spectrums45as[i] = Enumerable.Range(0, 31).Select(j => BitConverter.ToUInt16(bys, 372 + i * 31 * 2 + j * 2) / 100f).ToArray();
                }
                // RecordNum and UnixTime sit at record bytes 964 and 968; bytes 972 to 999 are not
                // decoded.
                bys = bys.Skip(744).ToArray();
                data.RecordNum = BitConverter.ToUInt32(bys, 0);
                data.UnixTime = BitConverter.ToUInt32(bys, 4);
                Result = data;

            }
        }
    }
}
