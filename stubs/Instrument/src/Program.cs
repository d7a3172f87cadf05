// Stand-in for the UV transmittance meter (the instrument behind the SDK's serial port). Not the real device:
// it owns one end of a socat pseudo-terminal pair and answers every request frame of the SDK (003) with the
// reply its command's Check expects. This file is the transport: framing, stdin commands, the main loop.
//
//   mono Instrument.exe <pty path> [--curve cotton|polyester|uvcut|air|<file>] [-v]
//
// stdin line "key" sends the device-key frame (the only frame it sends unasked); "quit" ends it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace InstrumentStandIn
{
    internal static class Program
    {
        static readonly List<byte> rx = new List<byte>();
        static readonly Stopwatch idle = Stopwatch.StartNew();
        static FileStream port;
        static bool verbose;

        static int Main(string[] args)
        {
            string path = null, curve = "cotton";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--curve" && i + 1 < args.Length) curve = args[++i];
                else if (args[i] == "-v") verbose = true;
                else path = args[i];
            }
            if (path == null)
            {
                Console.Error.WriteLine("usage: mono Instrument.exe <pty path> [--curve cotton|polyester|uvcut|air|<file>] [-v]");
                return 2;
            }
            var device = new Instrument(Fabrics.Load(curve));
            // A pty end opened as a plain file: no modem-line ioctls are needed on this side.
            port = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(ReadPort) { IsBackground = true }.Start();
            new Thread(ReadStdin) { IsBackground = true }.Start();
            Console.WriteLine($"instrument stand-in on {path}, curve {curve}");
            while (true)
            {
                var frame = NextFrame();
                var reply = device.Respond(frame);
                Log("<-", frame);
                if (reply != null) Send(reply);
            }
        }

        /// <summary>Bytes the request family always has; 0 = not known yet, -1 = take what arrives before a pause.</summary>
        static int FrameLength(List<byte> b)
        {
            if (b.Count < 2) return 0;
            switch (b[0])
            {
                case 0xBB: case 0x55: case 0x12: return 60;
                case 0xCC: return 54;
                case 0xCA: case 0xA5: return 55;
                case 0xC8: case 0xC9: return 64;
                case 0x01: case 0x02: return 38;
                case 0xAA: return b[1] == 0x55 || b[1] == 0x95 || b[1] == 0x08 ? 60 : -1;  // AA 01/03/07/id: 38, 55 or 60
                default: return -1;
            }
        }

        /// <summary>The SDK sends one frame and waits for its reply, so a pause also ends a frame.</summary>
        static byte[] NextFrame()
        {
            lock (rx)
            {
                while (true)
                {
                    int need = FrameLength(rx), take = 0;
                    if (need > 0 && rx.Count >= need) take = need;
                    else if (rx.Count > 0 && idle.ElapsedMilliseconds >= (need > 0 ? 1000 : 25)) take = rx.Count;
                    if (take > 0)
                    {
                        var frame = rx.GetRange(0, take).ToArray();
                        rx.RemoveRange(0, take);
                        return frame;
                    }
                    Monitor.Wait(rx, 25);
                }
            }
        }

        static void ReadPort()
        {
            var buf = new byte[4096];
            while (true)
            {
                int n = port.Read(buf, 0, buf.Length);
                if (n <= 0) { Thread.Sleep(20); continue; }
                lock (rx)
                {
                    for (int i = 0; i < n; i++) rx.Add(buf[i]);
                    idle.Restart();
                    Monitor.Pulse(rx);
                }
            }
        }

        static void ReadStdin()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "key") Send(new byte[60]);  // device-key frame: 00 00 00 …, 60 bytes
                else if (line.Trim() == "quit") Environment.Exit(0);
            }
        }

        static void Send(byte[] frame)
        {
            lock (port)
            {
                port.Write(frame, 0, frame.Length);
                port.Flush();
            }
            Log("->", frame);
        }

        static void Log(string dir, byte[] frame)
        {
            if (verbose) Console.Error.WriteLine($"{dir} {frame.Length,2} {BitConverter.ToString(frame, 0, Math.Min(12, frame.Length))}");
        }
    }
}
