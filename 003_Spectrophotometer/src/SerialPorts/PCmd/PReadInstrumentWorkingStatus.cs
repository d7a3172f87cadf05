/*
 * Builds the 60-byte request for the instrument's working status and reads the 60-byte reply.
 * SerialPortHelper sends the frame queued by InitPackages and waits until Check sees 0xBB 0x25 at
 * the front of its buffer. It then hands the cropped reply to Handle.
 */
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd
{
    /// <summary>
    /// 读取仪器工作状态
    /// </summary>
    public class PReadInstrumentWorkingStatus : Cmd.ReadInstrumentWorkingStatus
    {
        internal PReadInstrumentWorkingStatus(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength => 60;

        internal override int SendLength => 60;

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x25;
        }

        internal override void Handle(byte[] buf)
        {
            // Only a zero status byte maps to enum value 0; any other value, for example 3, maps
            // to 1.
            WorkingStatus = (EnumInstrumentWorkingStatus)(buf[2] == 0 ? 0 : 1);
        }

        internal override void InitPackages()
        {
            var result = new byte[SendLength];
            result[0] = 0xBB;
            result[1] = 0x25;
            result[SendLength - 1] = 0xFF;
            result[SendLength - 2] = CmdHelper.Sum(result);
            SendPackages.Add(result);
        }
    }
}
