/*
 * Console walkthrough of PDevice on one serial port: open, print the identity, calibrate, start a
 * measurement, read the spectrum and print up to five points. The exit code is 2 when no port is
 * given, 1 when Open returns false or either measurement step fails, and 0 otherwise. A failed
 * calibration is only printed; the measurement still runs, and the device is closed on every path
 * after a successful Open.
 */
using System;
using System.IO.Ports;
using System.Threading.Tasks;
using Spectrophotometer.SerialPorts;

namespace Example
{
    /// <summary>
    /// Opens the instrument on a serial port, prints its identity, calibrates, measures and prints the spectrum's
    /// first points: mono Example.exe &lt;port, e.g. /dev/ttyUSB0 or COM3&gt;
    /// (under Mono on a pty, run with LD_PRELOAD=stubs/Instrument/bin/libptyfix.so).
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Example.exe <serial port>   (ports here: " + string.Join(", ", SerialPort.GetPortNames()) + ")");
                return 2;
            }
            var device = new PDevice();
            if (!await device.Open(args[0]))
            {
                Console.WriteLine($"no instrument on {args[0]}: the port does not open or nothing answers (wrong port name?). "
                    + "Ports here: " + string.Join(", ", SerialPort.GetPortNames()));
                return 1;
            }
            var info = device.Info;
            Console.WriteLine($"connected: {info.DisplayModel}, serial {info.SerialNumber}, software {info.SoftwareVersion}, "
                + $"hardware {info.HardwareVersion}, device code {info.DeviceCode}");
            var calibration = await device.UVTransmittanceMeter.SendCalibrationAsync();
            Console.WriteLine(calibration.Success ? "calibrated" : "calibration failed: " + calibration.Message);
            var measure = await device.UVTransmittanceMeter.SendMeasureAsync();
            // The data is read even when SendMeasureAsync failed. Both results are checked
            // together afterwards, and when both fail the measure step's message is the one
            // printed.
            var data = await device.UVTransmittanceMeter.ReadMeasureDataAsync();
            if (!measure.Success || !data.Success)
            {
                Console.WriteLine("measurement failed: " + (measure.Success ? data.Message : measure.Message));
                device.Close();
                return 1;
            }
            var spectrum = data.Result;
            Console.WriteLine($"spectrum: {spectrum.WaveCount} points from {spectrum.WaveStart} nm every {spectrum.WaveInterval} nm");
            // Point i lies at WaveStart + i*WaveInterval; for example, start 200 and interval 10
            // print 200, 210, 220, 230 and 240 nm, each value with two decimals. Fewer points are
            // printed when the spectrum has fewer than five.
            for (int i = 0; i < Math.Min(5, spectrum.Spectrums.Count); i++)
                Console.WriteLine($"  {spectrum.WaveStart + i * spectrum.WaveInterval} nm: {spectrum.Spectrums[i]:0.00} %");
            device.Close();
            return 0;
        }
    }
}
