/*
 * Writes a StructSensorWaveLength to the device in 60-byte frames of 48 data bytes and checks the
 * status of the reply. InitPackages serializes the struct and queues a frame per chunk, plus one
 * more empty frame marked 0xFF in byte 5. Handle records a send error when reply byte 4 is
 * nonzero.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendWaveLength:CmdBase
    {
        internal override int Timeout { get; set; } = 6000;
        public SendWaveLength(DeviceInfo info):base(info)
        {
            Attempt = 1;
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            // Byte 3 must equal 1, the same value the request frames carry.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x30 && buf[2] == 0x07 && buf[3]==0x01;
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[4]!=0)
            {
                Success = false;
                ErrorCode = EnumErrorCode.SendError;
                Message = "Send Error";
                return;
            }
        }

        internal void InitPackages(StructSensorWaveLength waveLength)
        {
            var data = StructHelper.StructToBytes(waveLength);
            List<byte[]> pacakges;
            CmdHelper.SubPackage(48, data,out pacakges);
            // The extra zero-filled chunk becomes the final frame, so the end marker never
            // replaces a data chunk's index.
            pacakges.Add(new byte[48]);
            for (int i = 0; i < pacakges.Count; i++)
            {
                var package = new byte[SendLength];
                package[0] = 0xBB;
                package[1] = 0x30;
                package[2] = 0x07;
                package[3] = 0x01;
                package[5] = i == pacakges.Count - 1 ? (byte)0xFF : (byte)i;
                // Each chunk goes to bytes 7 onward; unlike the coefficient write, byte 6 stays
                // zero.
                Array.Copy(pacakges[i], 0, package, 7, pacakges[i].Length);
                package[SendLength - 1] = CmdHelper.Sum(package);
                SendPackages.Add(package);
            }
        }
    }
}
