/*
 * Sends a wavelength offset to the transmittance meter in one frame with command bytes 0xBB 0x40
 * 0x30. The offset is stored at construction and written into the frame as an 8-byte double. The
 * reply is only matched by Check, and Handle reads nothing from it.
 */
using Spectrophotometer.Cmd.UVTransmittanceMeterCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;

namespace Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd
{
    public class PSendWavelengthOffset : SendWavelengthOffset
    {
        internal override int Timeout { get; set; } = 5000;

        private double wavelengthOffset;

        public PSendWavelengthOffset(DeviceInfo info, double wavelengthOffset) : base(info)
        {
            this.wavelengthOffset = wavelengthOffset;
            // InitPackages reads wavelengthOffset, so it has to run after the field is assigned.
            // Reversing these two lines would send zero bytes in place of the offset.
            InitPackages();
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
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x40 && buf[2] == 0x30 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
        }

        internal override void InitPackages()
        {
            byte[] buf = new byte[SendLength];
            buf[0] = 0xBB;
            buf[1] = 0x40;
            buf[2] = 0x30;

            // The eight bytes of the double, in BitConverter's host byte order, are copied
            // unchanged into bytes 3-10. The rest of the frame up to the trailer stays zero.
            var byte_ws_offset = System.BitConverter.GetBytes(wavelengthOffset);
            buf[3] = byte_ws_offset[0];
            buf[4] = byte_ws_offset[1];
            buf[5] = byte_ws_offset[2];
            buf[6] = byte_ws_offset[3];
            buf[7] = byte_ws_offset[4];
            buf[8] = byte_ws_offset[5];
            buf[9] = byte_ws_offset[6];
            buf[10] = byte_ws_offset[7];

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }
    }
}
