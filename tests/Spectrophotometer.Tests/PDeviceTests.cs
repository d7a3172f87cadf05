using Spectrophotometer.Entitys;
using Spectrophotometer.Enums;
using Spectrophotometer.SerialPorts;
using Spectrophotometer.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace Spectrophotometer.Tests
{
    /// <summary>
    /// The SDK's jobs through PDevice over a serial port, against the instrument stand-in (stubs/Instrument).
    /// </summary>
    public class PDeviceTests : IClassFixture<InstrumentFixture>
    {
        /// <summary>
        /// Borrowed from the fixture, which closes it after the last test; the tests here never
        /// close it.
        /// </summary>
        readonly PDevice device;

        public PDeviceTests(InstrumentFixture fixture) => device = fixture.Device;

        [Fact]
        public async Task Open_identifies_the_instrument_and_Close_reports_the_disconnect()
        {
            using (var standIn = new StandIn())
            {
                var events = new List<bool>();
                ConnectChangeEventHandler handler = (name, connected) => { if (name == standIn.Port) events.Add(connected); };
                DeviceEventHandler.ConnectChange += handler;
                // The finally unsubscribes even when an assertion fails, so the static handler
                // does not outlive the test.
                try
                {
                    var device = new PDevice();
                    Assert.True(await device.Open(standIn.Port));
                    Assert.True(device.Info.IsConnected);
                    Assert.Equal(("UPF660", "SI-0001", "V1.0.0", 31971), (device.Info.DisplayModel, device.Info.SerialNumber, device.Info.SoftwareVersion, device.Info.DeviceCode));
                    device.Close();
                    Assert.False(device.Info.IsConnected);
                    // Exactly one connect event followed by one disconnect event, in that order.
                    Assert.Equal(new[] { true, false }, events);
                }
                finally { DeviceEventHandler.ConnectChange -= handler; }
            }
        }

        [Fact]
        public async Task Calibration_is_acknowledged_and_remembered()
        {
            // The two-second margins on either side let the remembered time fall slightly before
            // or after this test's own clock readings.
            var before = DateTime.Now.AddSeconds(-2);
            Assert.True((await device.UVTransmittanceMeter.SendCalibrationAsync()).Success);
            var record = await device.ReadCalibrationRecord();
            Assert.True(record.Success);
            Assert.InRange(record.Result.WhiteTime, before, DateTime.Now.AddSeconds(2));
        }

        /// <summary>Measure and read the spectrum (two fabrics, two spectra), and the wavelength offset that shifts it.</summary>
        [Fact]
        public async Task Measure_reads_the_spectrum_of_the_fabric_in_the_port()
        {
            var cotton = await Measure(device);
            // Start 290, step 1 and 111 points give an axis running from 290 to 290 + 110 × 1 =
            // 400 nm.
            Assert.Equal((290, 1, 111), (cotton.WaveStart, cotton.WaveInterval, cotton.WaveCount));
            Assert.Equal(111, cotton.Spectrums.Count);
            Assert.Equal(8.0, cotton.Spectrums[0], 2);
            using (var standIn = new StandIn("polyester"))
            {
                var other = standIn.Open();
                var polyester = await Measure(other);
                other.Close();
                // Index 0 is 290 nm and index 110 is 400 nm.
                Assert.True(polyester.Spectrums[0] < 2 && polyester.Spectrums[110] > 25);
                Assert.NotEqual(cotton.Spectrums, polyester.Spectrums);
            }
            // An offset of 2 shifts the spectrum. It is set back to 0 straight after measuring so
            // later tests on the shared device read an unshifted spectrum.
            Assert.True((await device.UVTransmittanceMeter.SendWavelengthOffsetAsync(2)).Success);
            var shifted = await Measure(device);
            Assert.True((await device.UVTransmittanceMeter.SendWavelengthOffsetAsync(0)).Success);
            // With a 1 nm step, what the unshifted scan read at index 50 (340 nm) shows up at
            // index 52 (342 nm) in the shifted scan, compared to three decimal places.
            Assert.Equal(cotton.Spectrums[50], shifted.Spectrums[52], 3);
        }

        /// <summary>
        /// The measure command has to succeed before the data read, which returns the result of
        /// that measurement.
        /// </summary>
        static async Task<UVTransmittanceMeterMeasureResult> Measure(PDevice device)
        {
            Assert.True((await device.UVTransmittanceMeter.SendMeasureAsync()).Success);
            var data = await device.UVTransmittanceMeter.ReadMeasureDataAsync();
            // data.Message becomes the failure text, so a failed read shows the SDK's reason.
            Assert.True(data.Success, data.Message);
            return data.Result;
        }

        [Fact]
        public async Task Stored_records_read_as_directory_overview_and_measurements()
        {
            var directory = await device.UVTransmittanceMeter.ReadDataDirectoryAsync();
            Assert.True(directory.Success);
            var d = directory.Result;
            Assert.Equal((3, 290, 111, 1), (d.Count, d.WaveStart, d.WaveCount, d.WaveInterval));
            // Record 1 is read without checking Success; its fields are asserted directly.
            var overview = (await device.UVTransmittanceMeter.ReadDataOverviewAsync(1)).Result;
            Assert.Equal(("Polyester sportswear", 3, 1), (overview.SmapleName, overview.TestCount, overview.StandardCode));
            Assert.Equal(2024, overview.CreateTime.Year);
            // The overview's TestCount and the directory's wave axis tell the read how many
            // measurements and how many points per spectrum to decode.
            var data = await device.UVTransmittanceMeter.ReadDataMeasureDataAsync(1, overview.TestCount, d.WaveStart, d.WaveCount, d.WaveInterval);
            Assert.True(data.Success, data.Message);
            Assert.Equal(3, data.Result.Count);
            Assert.All(data.Result, r => Assert.Equal(111, r.Spectrums.Count));
            // In this record the last measurement transmits more at 400 nm than the first.
            Assert.True(data.Result[2].Spectrums[110] > data.Result[0].Spectrums[110]);
        }

        [Fact]
        public async Task Origin_and_dark_data_are_2048_raw_points_per_channel()
        {
            var meter = device.UVTransmittanceMeter;
            // A fresh measurement so the raw-data reads below reflect it; its result is not
            // checked.
            await meter.SendMeasureAsync();
            // true selects the main channel and false the reference channel.
            var main = (await meter.ReadOriginDataAsync(true)).Result;
            var reference = (await meter.ReadOriginDataAsync(false)).Result;
            var dark = await meter.ReadDarkOriginDataAsync(true);
            Assert.True(dark.Success);
            Assert.All(new[] { main, reference, dark.Result }, a => Assert.Equal(2048, a.Length));
            // Dark counts stay under 200, and the main channel's minimum sits above the dark
            // minimum.
            Assert.True(dark.Result.Max() < 200 && main.Min() > dark.Result.Min());
            Assert.True(main.Sum() < reference.Sum() / 2);                              // the fabric lets through under 25 %
        }

        [Fact]
        public async Task Sensor_coefficients_written_are_read_back()
        {
            var original = (await device.Sensor.ReadSensorCoefficientAsync()).SensorWaveLength;
            Assert.Equal((180, 0.12), (original.A0, original.B1));
            var changed = original;
            changed.A0 = 185.5;
            changed.B1 = 0.115;
            changed.REF_B2 = -1e-6;
            try
            {
                Assert.True((await device.Sensor.SendSensorCoefficientAsync(changed)).Success);
                var read = await device.Sensor.ReadSensorCoefficientAsync();
                Assert.True(read.Success);
                // Name is NUL-padded ASCII, so the trailing zeros are trimmed before comparing.
                Assert.Equal((185.5, 0.115, -1e-6, "UVS-2048"), (read.SensorWaveLength.A0, read.SensorWaveLength.B1, read.SensorWaveLength.REF_B2, Encoding.ASCII.GetString(read.SensorWaveLength.Name).TrimEnd('\0')));
            }
            finally { await device.Sensor.SendSensorCoefficientAsync(original); }
        }

        [Fact]
        public async Task Device_settings_written_are_read_back()
        {
            var sent = await device.SendDeviceSetting(new DeviceSetting
            {
                UVMode = EnumUVMode.UV420, CaliberMode = EnumCaliberMode.Manual, CaliberSize = 15.5f,
                MeasureMethod = EnumMeasureMethod.Transmission, MeasureModeSet = EnumMeasureModeSet.SCE,
            });
            // Each part of the setting reports its own success flag, and all of them must hold.
            Assert.True(sent.Success && sent.UVSuccess && sent.CaliberSuccess && sent.MeasureMethodSuccess && sent.SetMeasureModeSuccess);
            var s = (await device.ReadDeviceSetting()).Result;
            Assert.Equal((EnumUVMode.UV420, EnumCaliberMode.Manual, 15.5f, EnumMeasureMethod.Transmission, EnumMeasureModeSet.SCE),
                (s.UVMode, s.CaliberMode, s.CaliberSize, s.MeasureMethod, s.MeasureModeSet));
            // Puts the shared device back to automatic caliber mode; the result of this send is
            // not checked.
            await device.SendDeviceSetting(new DeviceSetting { CaliberMode = EnumCaliberMode.Auto, MeasureMethod = EnumMeasureMethod.Transmission });
            s = (await device.ReadDeviceSetting()).Result;
            Assert.Equal((EnumCaliberMode.Auto, 30f), (s.CaliberMode, s.CaliberSize));    // the aperture the instrument detects
        }

        [Fact]
        public async Task Colorimeter_linear_factor_written_is_read_back()
        {
            // Eight(k) gives k, 2k, …, 8k; for example, Eight(1.5) is 1.5, 3.0, …, 12.0.
            double[] Eight(double k) => Enumerable.Range(0, 8).Select(i => k * (i + 1)).ToArray();
            var factor = new StructColorMeterLinearFactor
            {
                flag1 = 1, version = 23, Coefficient_A = Eight(1.5), Coefficient_B = Eight(2), Coefficient_C = Eight(3), Coefficient_D = Eight(4),
                Coefficient_E = Eight(5), Coefficient_k = Eight(6), Coefficient_b = Eight(7), SwitchNum = new float[8],
            };
            // The measure mode selects which factor set is written, and the read uses the same
            // mode to get it back.
            Assert.True((await device.ColorMeter.SendStandardizeLinearFactor(EnumMeasureMode.SCI, factor)).Success);
            var read = await device.ColorMeter.ReadStandardizeLinearFactor(EnumMeasureMode.SCI);
            Assert.True(read.Success);
            Assert.Equal(factor.Coefficient_A, read.Result.Coefficient_A);
            Assert.Equal(factor.Coefficient_b, read.Result.Coefficient_b);
        }

        [Fact]
        public async Task Spectro_measure_collects_every_channel_packet()
        {
            var measure = await device.ColorSpec.SendStandardizeMeasure(100, 200, 32);
            Assert.True(measure.Success, measure.Message);
            // These checks take values from three arrays (SCI master, base master and SCI float
            // data), so a result missing any channel's packet would fail.
            Assert.Equal(new[] { 1100, 1101 }, measure.Result.Data_Master_SCI.Take(2));
            Assert.Equal(1531, measure.Result.Data_Master_Base[31]);
            Assert.Equal(50f, measure.Result.SCI_FData[0]);
        }

        [Fact]
        public async Task Haze_measure_decodes_its_readings()
        {
            // The result repeats the three selections sent, alongside the decoded haze and
            // transmittance.
            var measure = await device.Haze.SendMeasureAsync(EnumHazeMeasureType.ISO_1, EnumHazeLightSource.D65, EnumHazeAngle.TenDegree);
            Assert.True(measure.Success);
            var r = measure.Result;
            Assert.Equal((EnumHazeMeasureType.ISO_1, EnumHazeLightSource.D65, EnumHazeAngle.TenDegree, 1.8f), (r.MeasureType, r.LightSource, r.Angle, r.Haze));
            Assert.InRange(r.Tran, 10, 20);                                                      // cotton's mean transmittance
        }

        [Fact]
        public async Task Gloss_coefficient_written_is_read_back()
        {
            // The whole value read back is compared with the one written, so fields left unset
            // must round-trip as well.
            var coefficient = new StructGlossCoefficient { flag1 = 1, A_20 = 1.25f, e_20 = -0.5f, A_85 = 3.5f, e_85 = 9.75f };
            Assert.True((await device.Gloss.SendStandardizeCoefficientAsync(coefficient)).Success);
            // The type argument tells the read which layout to decode the reply into.
            var read = await device.Gloss.ReadStandardizeCoefficientAsync<StructGlossCoefficient>();
            Assert.True(read.Success);
            Assert.Equal(coefficient, read.Result);
        }

        [Fact]
        public async Task Reference_factor_downloaded_is_counted_and_read_back()
        {
            var factors = device.DataCalibration;
            // Deleting every factor first makes the count of 1 below exact, whatever earlier tests
            // stored.
            Assert.True((await factors.SendDeleteAllFactorAsync()).Success);
            // name is padded to 23 bytes with NULs, and DataMeasure holds 43 values from 3000 to
            // 3042.
            var factor = new StructRefCal
            {
                state = 1, name = Encoding.ASCII.GetBytes("White tile".PadRight(23, '\0')), ML = 95.12f, Mb = -1.5f,
                DataMeasure = Enumerable.Range(0, 43).Select(i => (ushort)(3000 + i)).ToArray(), DataStandard = new ushort[43], time = 1714557600,
            };
            Assert.True((await factors.SendDownloadSingleFactorAsync(factor)).Success);
            Assert.Equal(1, (await factors.ReadTotalCountAsync()).Result);
            // Index 0 is the only factor stored.
            var read = await factors.ReadSingleFactorAsync(0);
            Assert.True(read.Success);
            Assert.Equal((95.12f, -1.5f, 1714557600, "White tile"), (read.Result.ML, read.Result.Mb, read.Result.time, Encoding.ASCII.GetString(read.Result.name).TrimEnd('\0')));
            Assert.Equal(factor.DataMeasure, read.Result.DataMeasure);
        }

        [Fact]
        public async Task Irradiance_coefficient_written_is_read_back()
        {
            // raw holds 30 values: 0, 10, …, 290.
            var coefficient = new StructIrradiance
            {
                state = 1, coef_a = 1.5f, k = 0.98f, num = 3,
                raw = Enumerable.Range(0, 30).Select(i => i * 10f).ToArray(), stu = new float[30], reserve = new float[30],
            };
            Assert.True((await device.Irradiance.SendIrradianceCoefficientAsync(coefficient)).Success);
            var read = await device.Irradiance.ReadIrradianceCoefficientAsync();
            Assert.True(read.Success);
            // num is compared as a byte to match the field's type.
            Assert.Equal((1.5f, 0.98f, (byte)3), (read.Data.coef_a, read.Data.k, read.Data.num));
            Assert.Equal(coefficient.raw, read.Data.raw);
        }

        [Fact]
        public async Task Multi_angle_wavelength_written_is_read_back()
        {
            // The name and serial arrays are zero-filled; only the numeric fields carry test
            // values.
            var waveLength = new StructSensorWaveLength
            {
                Name = new byte[20], SerialNum = new byte[30], REF_Name = new byte[20], Bokuan = 10, A0 = 400, B1 = 10, REF_A0 = 395,
            };
            Assert.True((await device.MultiAngle.SendWaveLengthAsync(waveLength)).Success);
            var read = await device.MultiAngle.ReadWaveLengthAsync();
            Assert.True(read.Success);
            Assert.Equal((10f, 400.0, 10.0, 395.0), (read.WaveLength.Bokuan, read.WaveLength.A0, read.WaveLength.B1, read.WaveLength.REF_A0));
        }

        /// <summary>DFU on, a firmware file of two 1 KB blocks (18 packets each) sent with its progress, DFU off.</summary>
        [Fact]
        public async Task Firmware_upgrade_in_DFU_mode_reports_progress_and_the_link_answers_after()
        {
            // The byte cast wraps, so the values run 0…255 and repeat. 1500 bytes fill one full 1
            // KB block and part of a second.
            byte[] firmware = Enumerable.Range(0, 1500).Select(i => (byte)i).ToArray();
            var progress = new List<(long, long)>();
            // Each event carries the total packet count and the index of the packet just sent.
            ProgressBarEventHandler handler = (total, index) => progress.Add((total, index));
            DeviceEventHandler.ProgressBar += handler;
            try
            {
                Assert.True((await device.SendDeviceDFU(true)).Success);
                var upgrade = await device.SendUpgradeFirmware(firmware, 0);
                Assert.True(upgrade.Success, upgrade.Message);
                Assert.True((await device.SendDeviceDFU(false)).Success);
            }
            finally { DeviceEventHandler.ProgressBar -= handler; }
            // Two blocks of 18 packets give 36 events, each with a total of 36 and indexes 0 to 35
            // in order.
            Assert.Equal(Enumerable.Range(0, 36).Select(i => (36L, (long)i)), progress);
            // After DFU is switched off, an ordinary command must still get an answer.
            var info = await device.ReadDeviceInfo();
            Assert.True(info.Success, info.Message);
        }

        [Fact]
        public async Task Without_an_instrument_commands_time_out()
        {
            // No pty exists at this path, so Open returns false instead of throwing.
            Assert.False(await new PDevice().Open("/dev/ttyUSB7-nothing"));
            using (var standIn = new StandIn())
            {
                var device = standIn.Open();
                // socat keeps the port open, so writes still go through but nothing replies.
                standIn.StopInstrument();
                var read = await device.ReadDeviceInfo();                                   // 3 sends × 1 s
                Assert.False(read.Success);
                // The failure must come back as a timeout with this exact message, not as an
                // exception.
                Assert.Equal((EnumErrorCode.Timeout, "Sending data timeout"), (read.ErrorCode, read.Message));
                device.Close();
            }
        }
    }
}
