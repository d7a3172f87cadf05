/*
 * Uploads one calibration record to the device. The struct passed to InitPackages is serialized
 * and split by CmdHelper.SubPackage with a chunk size of 50. Each chunk is wrapped in its own
 * 60-byte frame with command bytes 0xBB 0x23 0x04. Replies are only matched by Check, and Handle
 * leaves the result untouched.
 */
using Spectrophotometer.Cmd.DataCalibrationCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Spectrophotometer.SerialPorts.PCmd.PDataCalibrationCmd
{
    class PSendDownloadSingleFactor : SendDownloadSingleFactor
    {
        public PSendDownloadSingleFactor(DeviceInfo info) : base(info)
        {
        }

        internal override int ReceiveLength
        {
            get { return 60; }
        }

        internal override int SendLength
        {
            get { return 60; }
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x23 && buf[2] == 4;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages<T>(T content)
        {
            byte[] package = StructHelper.StructToBytes(content);
            CmdHelper.SubPackage(50, package, out List<byte[]> packages);

            for (int i = 0; i < packages.Count; i++)
            {
                byte[] buf = new byte[SendLength];
                buf[0] = 0xBB;
                buf[1] = 0x23;
                buf[2] = 0x04;

                // Byte 6 carries the chunk number, except on the last chunk, which is marked 0xFF.
                // With three chunks the frames carry 0, 1 and 0xFF; a single chunk goes out as
                // 0xFF.
                buf[6] = (byte)((i == packages.Count - 1) ? 0xFF : i);

                // A 50-byte chunk occupies bytes 7-56, below the 0xFF trailer at byte 58. Bytes
                // 3-5 stay zero.
                Array.Copy(packages[i], 0, buf, 7, packages[i].Length);

                buf[SendLength - 2] = 0xFF;
                buf[SendLength - 1] = CmdHelper.Sum(buf);

                SendPackages.Add(buf);
            }
        }
    }
}
