using Spectrophotometer.SerialPorts;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Spectrophotometer.Tests
{
    /// <summary>
    /// Runs the instrument stand-in (stubs/Instrument, built with the solution) behind its own socat pty pair
    /// and stops both afterwards. Port is the app's end; the runner process has LD_PRELOAD of libptyfix.so.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        static int count;
        readonly Process socat, instrument;
        readonly string dev;

        public string Port { get; }

        public StandIn(string curve = "cotton")
        {
            Port = $"/dev/ttyUSB7{Interlocked.Increment(ref count)}x{Process.GetCurrentProcess().Id}";
            dev = Path.Combine(Path.GetTempPath(), "uvt-instrument-" + Path.GetFileName(Port));
            socat = Run("socat", $"pty,raw,echo=0,link={Port},ignoreeof pty,raw,echo=0,link={dev},ignoreeof");
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(dev)); i++) Thread.Sleep(20);
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "UVTransmittanceMeter.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            instrument = Run("mono", $"\"{Path.Combine(root, "stubs/Instrument/bin/Debug/Instrument.exe")}\" {dev} --curve {curve}");
            instrument.StandardOutput.ReadLine();                                    // "instrument stand-in on …": it listens
        }

        /// <summary>Opens a PDevice on this stand-in.</summary>
        public PDevice Open()
        {
            var device = new PDevice();
            if (!device.Open(Port).Result) throw new InvalidOperationException("the stand-in did not answer on " + Port);
            return device;
        }

        /// <summary>Stops the instrument but keeps the port: no instrument answers any more.</summary>
        public void StopInstrument()
        {
            if (!instrument.HasExited) { instrument.Kill(); instrument.WaitForExit(); }
        }

        public void Dispose()
        {
            StopInstrument();
            if (!socat.HasExited) { socat.Kill(); socat.WaitForExit(); }
            File.Delete(Port);
            File.Delete(dev);
        }

        static Process Run(string file, string args) => Process.Start(new ProcessStartInfo(file, args)
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        });
    }

    /// <summary>One stand-in (curve "cotton") and one open PDevice shared by a test class.</summary>
    public sealed class InstrumentFixture : IDisposable
    {
        public StandIn StandIn { get; } = new StandIn();
        public PDevice Device { get; }

        public InstrumentFixture() => Device = StandIn.Open();

        public void Dispose()
        {
            Device.Close();
            StandIn.Dispose();
        }
    }
}
