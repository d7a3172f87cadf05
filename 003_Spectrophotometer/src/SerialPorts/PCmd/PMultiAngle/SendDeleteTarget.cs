/*
 * Asks the device to delete the target stored at a given index and turns the reply's status byte
 * into Success, ErrorCode and Message. The constructor queues the single request frame, so the
 * index is fixed when the command is built.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendDeleteTarget:CmdBase
    {
        internal override int Timeout { get; set; } = 1000;

        public SendDeleteTarget(DeviceInfo info,int targetIndex):base(info)
        {
            Attempt = 1;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x21;
            package[2] = 0x02;
            // The index is written as four bytes at offsets 3 to 6, in the machine's byte order.
            System.BitConverter.GetBytes(targetIndex).CopyTo(package, 3);
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
       
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x21 && buf[2] == 0x02;
        }

        internal override void Handle(byte[] buf)
        {
            // Byte 5 decides success and picks the error code and message.
            Success = buf[5] == 0;
            // Status 0 clears the error, and 1 and 2 report an execution error with a message. Any
            // other nonzero status sets Success to false but leaves ErrorCode and Message as they
            // were.
            if (buf[5]==0)
            {
                ErrorCode = EnumErrorCode.None;
            }
            else if (buf[5]==1)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Delete fail";
            }
            else if (buf[5]==0x02)
            {
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Beyond limits";
            }
        }
    }
}
