/*
 * Reads a data directory with one 60-byte request 0xBB 0x40 0x20 0x00, queued by the constructor.
 * Check also requires 0xFF at reply byte 58. Handle reads count, wave start and wave count as
 * 16-bit integers at offsets 6, 8 and 10, and the wave interval from byte 12.
 */
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    /// <summary>
    /// 读取紫外透射率仪数据目录
    /// </summary>
    public class PReadDataDirectory: Cmd.UVTransmittanceMeterCmd.ReadDataDirectory
    {
        internal override int Timeout { get; set; } = 3000;

        public PReadDataDirectory(Entitys.DeviceInfo info) : base(info)
        {
            // InitPackages runs here, so the request is queued as soon as the object exists.
            InitPackages();
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x20 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            // A parsing exception is caught and stored as a ParseError with its message, so Handle
            // does not throw to its caller.
            try
            {
                Result = new Entitys.UVTransmittanceMeterDataDirectory()
                {
                    Count = BitConverter.ToInt16(buf, 6),
                    WaveStart = BitConverter.ToInt16(buf, 8),
                    WaveCount = BitConverter.ToInt16(buf, 10),
                    WaveInterval = buf[12]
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
            cmd[2] = 0x20;
            cmd[3] = 0x00;
            cmd[SendLength - 2] = 0xFF;
            cmd[SendLength - 1] = CmdHelper.Sum(cmd);
            SendPackages.Add(cmd);
        }
    }
}
