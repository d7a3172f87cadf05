/*
 * Reads the overview of one stored sample with a single 60-byte request 0xBB 0x40 0x2C, queued by
 * the constructor, that carries the sample index as a 16-bit value at bytes 3–4. Handle reads the
 * test count, a 20-byte ASCII name, a standard code and a creation time from fixed offsets. A
 * parse exception is recorded as a ParseError instead of being thrown.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取紫外透射率仪数据总览
    /// </summary>
    public class PReadDataOverview : Cmd.UVTransmittanceMeterCmd.ReadDataOverview
    {
        private int sampleIndex;
        internal override int Timeout { get; set; } = 3000;

        public PReadDataOverview(Entitys.DeviceInfo info, int sampleIndex) : base(info)
        {
            this.sampleIndex = sampleIndex;
            InitPackages();
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x2C && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            try
            {
                // The fields come from byte 8 (test count), bytes 9–28 (ASCII name with leading
                // and trailing white space trimmed) and byte 30 (standard code). Bytes 34–37 hold
                // an unsigned count of seconds since the Unix epoch, giving a time at offset zero.
                Result = new Entitys.UVTransmittanceMeterDataOverview()
                {
                    TestCount = buf[8],
                    SmapleName = Encoding.ASCII.GetString(buf, 9, 20).Trim(),
                    StandardCode = buf[30],
                    CreateTime = DateTimeOffset.FromUnixTimeSeconds(BitConverter.ToUInt32(buf, 34)),
                };
            }
            catch (Exception ex)
            {
                Success = false;
                ErrorCode = Enums.EnumErrorCode.ParseError;
                Message = ex.Message;
            }
        }

        internal override void InitPackages()
        {
            var cmd = new byte[SendLength];
            cmd[0] = 0xBB;
            cmd[1] = 0x40;
            cmd[2] = 0x2C;
            BitConverter.GetBytes((short)sampleIndex).CopyTo(cmd, 3);
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
