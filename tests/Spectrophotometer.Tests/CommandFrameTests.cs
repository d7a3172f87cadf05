/*
 * Tests the serial command frames with no port. Each command is built with a null argument and
 * filled by InitPackages, or by its constructor for the UV measure command. Request frames are
 * checked for length, an FF marker and a checksum byte. For the multi-packet commands, Exchange
 * plays the instrument: for each outgoing package it builds a reply with a lambda, then calls
 * Check, SendIndex++ and Handle, the same order the send loop uses. The decoded Result then shows
 * whether the packets were joined correctly, and the Replies rows check Check on its own.
 */
using Spectrophotometer.CmdSerialPort;
using Spectrophotometer.CmdType;
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Structs;
using Spectrophotometer.Models.Tools;
using Spectrophotometer.SerialPorts.PCmd;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xunit;
using UV = Spectrophotometer.SerialPorts.PCmd.PUVTransmittanceMeterCmd;
using Haze = Spectrophotometer.SerialPorts.PCmd.PHazeCmd;

namespace Spectrophotometer.Tests
{
    /// <summary>
    /// The frame rules the commands rest on, driven through the real command classes without a port.
    /// </summary>
    public class CommandFrameTests
    {
        /// <summary>Plays the instrument for one command the way SerialPortHelper.SendCmd drives it.</summary>
        static void Exchange(CmdBase cmd, Func<byte[], byte[]> reply)
        {
            // The loop ends only when Handle clears IsSend or Success. A command whose Handle
            // never does so would loop forever here.
            while (cmd.IsSend && cmd.Success)
            {
                var buf = reply(cmd.SendPackages[cmd.SendIndex]);
                // Check has to accept the reply before SendIndex moves on; a rejected reply fails
                // the test instead of being handled.
                Assert.True(cmd.Check(buf.ToList()));
                cmd.SendIndex++;
                cmd.Handle(buf);
            }
        }

        /// <summary>
        /// Builds a 60-byte reply with the given head bytes, zeros, and FF at index 58; the
        /// checksum byte at 59 is left at zero.
        /// </summary>
        static byte[] Frame(params byte[] head)
        {
            var frame = new byte[60];
            head.CopyTo(frame, 0);
            frame[58] = 0xFF;
            return frame;
        }

        /// <summary>
        /// By default the marker is at 58 and the checksum at 59; the auto calibration row passes
        /// them swapped.
        /// </summary>
        static object[] Row(string name, Func<CmdBase> make, int marker = 58, int sum = 59) => new object[] { name, make, marker, sum };

        public static IEnumerable<object[]> Requests => new[]
        {
            Row("read device info", () => { var c = new PReadDeviceInfo(null); c.InitPackages(); return c; }),
            Row("calibrate white", () => { var c = new PSendCalibration(null); c.InitPackages(EnumCaliberateType.White); return c; }),
            Row("measure", () => { var c = new PSendMeasure(null); c.InitPackages(EnumMeasureMode.SCI_SCE); return c; }),
            Row("UV measure", () => new UV.PSendMeasure(null)),
            Row("haze coefficient, 4 chunks", () => { var c = new Haze.PSendStandardizeCoefficient(null); c.InitPackages(new StructHazeCoefficient { STD_Data = new float[20], RAW_Data = new float[20] }, 6); return c; }),
            Row("auto calibration puts FF last", () => { var c = new PSendAutoCalibration(null); c.InitPackages(true); return c; }, 59, 58),
        };

        [Theory]
        [MemberData(nameof(Requests))]
        public void RequestFramesCarryEndMarkerAndChecksum(string name, Func<CmdBase> make, int marker, int sum)
        {
            var cmd = make();
            Assert.NotEmpty(cmd.SendPackages);
            foreach (var frame in cmd.SendPackages)
            {
                Assert.Equal(cmd.SendLength, frame.Length);
                Assert.Equal(0xFF, frame[marker]);
                // The sum includes the checksum byte itself, so subtracting it and truncating to a
                // byte gives the low byte of the sum of all other bytes. For example, with bytes
                // BB, 01 and FF and the rest zero, 0x1BB becomes 0xBB.
                Assert.Equal((byte)(frame.Sum(b => b) - frame[sum]), frame[sum]);
            }
        }

        [Fact]
        public void DeviceInfoWrittenInChunksReadsBackThroughMultiPacketRead()
        {
            // Each text field is a fixed 30-byte ASCII buffer, padded with zeros.
            byte[] Text(string s) { var b = new byte[30]; Encoding.ASCII.GetBytes(s).CopyTo(b, 0); return b; }
            var info = new StructDeviceInfo
            {
                DeviceCode = 0x1234, OriginalNum = Text("ORG-7"), InstrumentModel = Text("UV-1000"),
                InstrumentSerial = Text("SN0001"), SoftwareVersion = Text("V1.2"), HardwareVersion = Text("H3"), NeutralFlag = 1,
            };
            var send = new PSendDeviceInfo(null);
            send.InitPackages(info);
            // 168 bytes: three 52-byte chunks, a 12-byte one, then the end frame.
            Assert.Equal(new[] { 0, 1, 2, 3, 0xFF }, send.SendPackages.Select(p => (int)p[3]));
            // Chunk payloads start at byte 6, so the 12-byte last chunk fills bytes 6 to 17, and
            // bytes 18 to 57 stay zero.
            Assert.Equal(new byte[40], send.SendPackages[3].Skip(18).Take(40));

            var read = new PReadDeviceInfo(null);
            read.InitPackages();
            // Each read request is answered with the written chunk whose index matches its byte 3.
            // Byte 1 is set to 0x1A, the reply code that PReadDeviceInfo's Check accepts in the
            // Replies rows.
            Exchange(read, request => { var r = (byte[])send.SendPackages[request[3]].Clone(); r[1] = 0x1A; return r; });

            // The read sends four requests, one per data chunk, and no end frame.
            Assert.Equal(4, read.SendPackages.Count);
            Assert.Equal(0x1234, read.Result.DeviceCode);
            Assert.Equal(1, read.Result.NeutralFlag);
            Assert.Equal(new[] { "ORG-7", "UV-1000", "SN0001", "V1.2", "H3" },
                new[] { read.Result.OriginalNum, read.Result.InstrumentModel, read.Result.InstrumentSerial, read.Result.SoftwareVersion, read.Result.HardwareVersion }.Select(CmdHelper.Bytes2String));
        }

        [Fact]
        public void MeasureFrameThenSpectrumPacketsFillBothModes()
        {
            var cmd = new PSendMeasure(null);
            cmd.InitPackages(EnumMeasureMode.SCI_SCE);
            // 400 nm start, 20 points at 10 nm: two packets of 12 floats per mode, the last marked FF.
            Exchange(cmd, request =>
            {
                if (request[2] == 0x05) return Frame(0xBB, 0x14, 0x05, 0x00, 2, 40, 20, 10, 1);
                // A spectrum reply echoes the request's bytes 4 and 6, and it marks packet 1 as
                // the last by putting FF in place of its index.
                var reply = Frame(0xBB, 0x14, 0x06, 0x00, request[4], 0x00, (byte)(request[6] == 1 ? 0xFF : request[6]));
                for (int i = 0; i < 12; i++) BitConverter.GetBytes(request[4] * 100f + request[6] * 12 + i).CopyTo(reply, 7 + i * 4);
                return reply;
            });

            Assert.Equal(400, cmd.Result.wave_start);
            Assert.Equal(EnumUVMode.UV400, cmd.Result.uv_mode);
            Assert.Equal(new[] { EnumMeasureMode.SCI, EnumMeasureMode.SCE }, cmd.Result.spectrums.Select(s => s.measure_mode).ToArray());
            Assert.Equal(Enumerable.Range(0, 20).Select(i => 100f + i), cmd.Result.spectrums[1].spectral_data);
        }

        public static IEnumerable<object[]> Replies => new[]
        {
            new object[] { "device info reply", (Func<CmdBase>)(() => new PReadDeviceInfo(null)), Frame(0xBB, 0x1A), true },
            new object[] { "short frame", (Func<CmdBase>)(() => new PReadDeviceInfo(null)), Frame(0xBB, 0x1A).Take(59).ToArray(), false },
            new object[] { "another command's reply", (Func<CmdBase>)(() => new PReadDeviceInfo(null)), Frame(0xBB, 0x1B), false },
            new object[] { "measure frame with error status", (Func<CmdBase>)(() => new PSendMeasure(null)), Frame(0xBB, 0x14, 0x05, 0x01), false },
            new object[] { "UV reply without FF at [58]", (Func<CmdBase>)(() => new UV.PSendMeasure(null)), Frame(0xBB, 0x40, 0x01).Take(58).Concat(new byte[2]).ToArray(), false },
        };

        [Theory]
        [MemberData(nameof(Replies))]
        public void OnlyRepliesPassingCheckAreTaken(string name, Func<CmdBase> make, byte[] reply, bool taken)
        {
            // Check alone decides. Rejected inputs include a 59-byte frame, reply code 0x1B,
            // status 1 at byte 3, and a UV reply whose byte 58 is zero.
            Assert.Equal(taken, make().Check(reply.ToList()));
        }
    }
}
