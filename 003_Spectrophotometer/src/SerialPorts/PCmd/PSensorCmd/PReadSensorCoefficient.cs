/*
 * Reads the sensor's wavelength coefficient table as a StructSensorWaveLength, transferred in
 * 50-byte pieces. InitPackages queues the request for piece 0. Each reply passed to Handle appends
 * its payload to ReceivedData and either requests the next piece or, when the last piece expected
 * from the struct size arrives, converts the bytes into SensorWaveLength. Frames are 60 bytes
 * headed 0xAA 0x55, with command 0x08 and sub-command 0x01.
 */
using Spectrophotometer.Cmd.SensorCmd;
using Spectrophotometer.Entitys;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Spectrophotometer.SerialPorts.PCmd.PSensorCmd
{
    public class PReadSensorCoefficient : ReadSensorCoefficient
    {
        public PReadSensorCoefficient(DeviceInfo info) : base(info)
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
            return buf.Count >= ReceiveLength && buf[0] == 0xAA && buf[1] == 0x55 && buf[4] == 0x08 && buf[5] == 0x01;
        }

        internal override void Handle(byte[] buf)
        {
            // The piece number echoed in bytes 6-7 decides whether another piece is requested; the
            // payload follows at byte 8.
            UInt16 packageIndex = BitConverter.ToUInt16(buf, 6);

            byte[] validBuf = new byte[sizeof(byte) * 50];
            Array.Copy(buf, 8, validBuf, 0, validBuf.Length);
            ReceivedData.AddRange(validBuf.ToList());

            int structSize = Marshal.SizeOf(new StructSensorWaveLength());
            // The piece count is the struct size divided by 50, rounded up. A 120-byte struct
            // gives 2 + 1 = 3 pieces, so piece 2 is the last.
            int packageCount = structSize / 50 + (structSize % 50 != 0 ? 1 : 0);
            if (packageIndex == packageCount - 1)
            {
                SensorWaveLength = (StructSensorWaveLength)StructHelper.BytesToStuct(ReceivedData.ToArray(), typeof(StructSensorWaveLength));
            }
            else
            {
                InitPackages(++packageIndex);
            }
        }

        private void InitPackages(UInt16 packIndex)
        {
            // Piece 0 starts a new read, so the previous result is replaced with an empty struct.
            if (packIndex == 0)
            {
                SensorWaveLength = new StructSensorWaveLength();
            }

            byte[] buf = new byte[SendLength];
            buf[0] = 0xAA;
            buf[1] = 0x55;
            // The int length fills bytes 2-5. Bytes 4 and 5 are then set to the command and
            // sub-command.
            BitConverter.GetBytes(SendLength).CopyTo(buf, 2);
            buf[4] = 0x08;
            buf[5] = 0x01;
            BitConverter.GetBytes(packIndex).CopyTo(buf, 6);

            buf[SendLength - 2] = 0xFF;
            buf[SendLength - 1] = CmdHelper.Sum(buf);

            SendPackages.Add(buf);
        }

        internal override void InitPackages()
        {
            InitPackages(0);
        }
    }
}
