/*
 * Builds the 60-byte request for raw haze readings and decodes the matching 60-byte reply into a
 * HazeStandardizeRawData. InitPackages queues one request frame in SendPackages. Check recognises
 * a reply by its length and its first three bytes, and Handle turns it into Result or an error
 * code.
 */
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;

namespace Spectrophotometer.SerialPorts.PCmd.PHazeCmd
{
    public class PReadRawData : Cmd.HazeCmd.ReadRawData
    {
        public PReadRawData(DeviceInfo info) : base(info)
        {

        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }
        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x95 && buf[2] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            // A nonzero status in byte 3 leaves Result unset and only records the error.
            if (buf[3] != 0)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "execution error";
                return;
            }
            // The reply holds eight 4-byte floats from offset 4 to 35, read by BitConverter in the
            // machine's byte order. They come in two groups of main signal, auxiliary signal, main
            // dark current and auxiliary dark current.
            Result = new HazeStandardizeRawData()
            {
                MainSingal1 = System.BitConverter.ToSingle(buf, 4),
                AuxiliarySignal1 = System.BitConverter.ToSingle(buf, 8),
                MainDarkCurrent1 = System.BitConverter.ToSingle(buf, 12),
                AuxiliaryDarkCurrent1 = System.BitConverter.ToSingle(buf, 16),
                MainSingal2 = System.BitConverter.ToSingle(buf, 20),
                AuxiliarySignal2 = System.BitConverter.ToSingle(buf, 24),
                MainDarkCurrent2 = System.BitConverter.ToSingle(buf, 28),
                AuxiliaryDarkCurrent2 = System.BitConverter.ToSingle(buf, 32),
            };
        }

        internal override void InitPackages()
        {
            // The frame has three header bytes, then zeros, then 0xFF at byte 58. The last byte
            // holds what CmdHelper.Sum returns for the frame while that byte is still zero.
            var package = new byte[SendLength];
            package[0] = 0xAA;
            package[1] = 0x95;
            package[2] = 0x02;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }
}
