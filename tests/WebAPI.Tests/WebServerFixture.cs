/*
 * Runs a stub web server as a child process, shared across a test collection, and gives tests
 * helpers to log in and register users against it. The constructor finds the solution root, copies
 * the seed and packages into a fresh temp directory, and picks a free loopback port. It then
 * starts the server and waits for its "listening" line before publishing the URL. Code reads
 * verification codes back from the server's log, which NewUser needs after requesting one.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using WebAPI;
using Xunit;

namespace WebAPI.Tests
{
    /// <summary>
    /// Starts the web server stand-in (stubs/WebServer) on a free 127.0.0.1 port with a temp copy of its seed,
    /// points the library at it (UVTM_SERVER_URL) and stops it afterwards.
    /// </summary>
    public sealed class WebServerFixture : IDisposable
    {
        public const string Account = "tester", Password = "Test123456";
        readonly Process server;
        int users;
        public readonly string Dir, Url;
        public readonly JObject Seed;

        public WebServerFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "UVTransmittanceMeter.slnx"))) root = Path.GetDirectoryName(root.TrimEnd('/', '\\'));
            string stub = Path.Combine(root, "stubs", "WebServer");
            // The server is given the copied seed, and Code reads webserver.log from this same
            // directory.
            Dir = Path.Combine(Path.GetTempPath(), "webserver-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Dir, "packages"));
            File.Copy(Path.Combine(stub, "seed.json"), Path.Combine(Dir, "seed.json"));
            foreach (var f in Directory.GetFiles(Path.Combine(stub, "packages"))) File.Copy(f, Path.Combine(Dir, "packages", Path.GetFileName(f)));
            Seed = JObject.Parse(File.ReadAllText(Path.Combine(Dir, "seed.json")));
            // Binding to port 0 makes the OS choose a free port, which is released at once so the
            // server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(stub, "bin", "Debug", "WebServer.exe")}\" {port} \"{Path.Combine(Dir, "seed.json")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            var ready = new ManualResetEventSlim();
            // Keeps draining stdout after the ready signal so the redirected pipe never fills, and
            // runs as a background thread so it cannot keep the test process alive.
            new Thread(() => { while (server.StandardOutput.ReadLine() is string line) if (line.StartsWith("listening")) ready.Set(); }) { IsBackground = true }.Start();
            if (!ready.Wait(30000))
            {
                // Kills the started process and removes the temp directory before the constructor
                // fails.
                Dispose();
                throw new InvalidOperationException("web server stand-in did not start");
            }
            Url = $"http://127.0.0.1:{port}/";
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", Url);
        }

        /// <summary>The verification code the stand-in last sent for purpose (e.g. sms/register) to target, from its log.</summary>
        public string Code(string purpose, string target) =>
            File.ReadAllLines(Path.Combine(Dir, "webserver.log")).Select(l => Regex.Match(l, $" code {purpose} {Regex.Escape(target)} (\\d+)$"))
                .Last(m => m.Success).Groups[1].Value;

        public void Login(string account = Account, string password = Password) =>
            Assert.Null(UserApi.PostLogin(account, password, out _));

        /// <summary>Registers a new user by phone with the code the stand-in sent; returns the phone.</summary>
        public string NewUser(string password = Password)
        {
            // The counter is pre-incremented, so the first phone is "13910000001" and the next is
            // "13910000002", each unique within this fixture.
            string phone = "139" + (10000000 + ++users);
            Assert.Null(UserApi.GetSmsVerificationCodeForRegister(phone));
            Assert.Null(UserApi.PostRegister(phone, Code("sms/register", phone), password, "User " + phone, ""));
            return phone;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", null);
            // InvalidOperationException is swallowed so cleanup continues when the process has
            // already exited.
            try { server.Kill(); server.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// All test classes in the "WebServer" collection share one fixture, and so one server process.
    /// </summary>
    [CollectionDefinition("WebServer")]
    public class WebServerCollection : ICollectionFixture<WebServerFixture> { }
}
