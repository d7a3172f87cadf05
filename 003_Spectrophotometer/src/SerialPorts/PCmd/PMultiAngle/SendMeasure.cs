/*
 * Runs a measurement and then pulls the resulting spectra from the device record by record.
 * InitPackages with a light source and mode resets Result and queues the start request. A reply
 * with byte 2 equal to 9 carries the wavelength range and UV mode. After that, Handle answers each
 * record reply by queuing the request for the next record: records 0x10 to 0x13 form the SCI
 * spectrum and 0x20 to 0x23 the SCE spectrum. Each finished block is added to Result.spectrums as
 * a 43-slot float array, and byte 3 of every reply is passed into the next request.
 */
using Spectrophotometer.Enums;
using Spectrophotometer.Models.Tools;
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Entitys;
using Spectrophotometer.CmdType;
using System;

namespace Spectrophotometer.SerialPorts.PCmd.PMultiAngle
{
    public class SendMeasure : CmdBase
    {
        internal override int Timeout { get; set; } = 10000;
        public MeasureResult Result { get; protected set; } = new MeasureResult();
        public SendMeasure(DeviceInfo info) : base(info)
        {
            Attempt = 1;
        }
        internal override int ReceiveLength { get { return 60; } }

        internal override int SendLength { get { return 60; } }

        internal override bool Check(List<byte> buf)
        {
            // Only the two header bytes are checked, because byte 2 names the step the reply
            // belongs to and Handle dispatches on it.
            return buf.Count >= ReceiveLength && buf[0] == 0xBB && buf[1] == 0x01;
        }
        /// <summary>
        /// Set by the start request and used to choose which spectra are fetched.
        /// </summary>
        EnumMeasureMode readMeasureMode;
        internal override void Handle(byte[] buf)
        {
            int packageCount;
            if (buf[2] == 9)
            {
                ReceivedData.Clear();
                // The start wavelength arrives in tens, so a byte of 40 gives 400.
                Result.wave_start = buf[4] * 10;
                Result.wave_number = buf[5];
                Result.uv_mode = (EnumUVMode)(buf[7] == 0 ? 0 : 1);
                // 16 and 32 equal 0x10 and 0x20, the first records of the SCI and SCE blocks. SCI
                // and SCI_SCE therefore begin with SCI records, and any other mode goes straight
                // to SCE.
                packageCount = readMeasureMode == EnumMeasureMode.SCI || readMeasureMode == EnumMeasureMode.SCI_SCE ? 16 : 32;
                InitPackages((byte)packageCount, buf[3]);
            }
            else if (buf[2] == 0xFF)
            {
                // A reply with byte 2 equal to 0xFF ends the measurement as failed, and no further
                // request is queued.
                Success = false;
                ErrorCode = EnumErrorCode.ExeError;
                Message = "Measure Error";
                return;
            }
            else
            {
                switch (buf[2])
                {
                    case 0x10:
                        // Each record contributes bytes 6 to 53, twelve floats, so four records
                        // give 192 bytes.
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x11, buf[3]);
                        break;
                    case 0x11:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x12, buf[3]);
                        break;
                    case 0x12:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x13, buf[3]);
                        break;
                    case 0x13:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        var data = ReceivedData.ToArray();
                        ReceivedData.Clear();
                        var spectral = new float[43];
                        // Slots are indexed by (wavelength - 360) / 10, so a start of 400 puts the
                        // first value in slot 4.
                        var startPos = (Result.wave_start - 360) / 10;
                        for (int i = 0; i < Result.wave_number; i++)
                        {
                            // A value is read only while its starting offset falls inside the
                            // collected bytes; slots outside the received range stay zero.
                            if (data.Length > (i * 4))
                            {
                                spectral[startPos + i] = System.BitConverter.ToSingle(data, i * 4);
                            }
                        }
                        Result.spectrums.Add(new Spectrum { measure_mode = EnumMeasureMode.SCI, spectral_data = spectral });
                        // In SCI-only mode nothing more is queued, so the SCI spectrum ends the
                        // exchange.
                        if (readMeasureMode == EnumMeasureMode.SCI_SCE)
                        {
                            InitPackages(0x20, buf[3]);
                        }
                        break;
                    case 0x20:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x21, buf[3]);
                        break;
                    case 0x21:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x22, buf[3]);
                        break;
                    case 0x22:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        InitPackages(0x23, buf[3]);
                        break;
                    case 0x23:
                        ReceivedData.AddRange(buf.Skip(6).Take(48));
                        // Decodes the SCE block the same way as the SCI block.
                        var data1 = new float[43];
                        var data2 = ReceivedData.ToArray();
                        var startPos1 = (Result.wave_start - 360) / 10;
                        for (int i = 0; i < Result.wave_number; i++)
                        {
                            if (data2.Length > (i * 4))
                            {
                                data1[startPos1 + i] = System.BitConverter.ToSingle(data2, i * 4);
                            }
                        }
                        Result.spectrums.Add(new Spectrum { measure_mode = EnumMeasureMode.SCE, spectral_data = data1 });
                        break;
                    default:
                        Success = false;
                        ErrorCode = EnumErrorCode.ExeError;
                        Message = "Measure Error";
                        break;
                }
            }
        }

        /// <summary>
        /// Must be called to start the exchange. It discards any earlier result and collected
        /// bytes, so a new measurement begins empty.
        /// </summary>
        internal void InitPackages(EnumMultiAngleLightSource lightSource, EnumMeasureMode mode)
        {
            Result = new MeasureResult();
            ReceivedData.Clear();
            readMeasureMode = mode;
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = (byte)lightSource;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }

        /// <summary>
        /// Requests one record: the record number goes in byte 2, and the byte echoed from the
        /// previous reply goes in byte 3.
        /// </summary>
        internal void InitPackages(byte record, byte lightSource)
        {
            var package = new byte[SendLength];
            package[0] = 0xBB;
            package[1] = 0x01;
            package[2] = record;
            package[3] = lightSource;
            package[SendLength - 2] = 0xFF;
            package[SendLength - 1] = CmdHelper.Sum(package);
            SendPackages.Add(package);
        }
    }

}
