// Stand-in for the maker's web server (the API that 002_WebAPI and the app call); written from the callers.
// Usage: mono WebServer.exe <port> <seed.json> [log file]   (listens on http://127.0.0.1:<port>/)
// Every API answer is HTTP 200 with the envelope {"error_code", "message", "data"} in ASCII JSON.
// Package files live in packages/ beside the seed, uploads go to uploads/ beside it; sent verification codes,
// feedback and every request are written to the log file (default: webserver.log beside the seed).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    /// <summary>An error answer: the client shows message (or data's {field:[text]}) for a non-numeric code.</summary>
    public class ApiError : Exception
    {
        public readonly object Code; public readonly JToken Data;
        public ApiError(object code, string message, string field = null) : base(message)
        {
            Code = code;
            Data = field == null ? JValue.CreateNull() : new JObject { { field, new JArray(message) } };
        }
    }

    public static class Program
    {
        static readonly object Gate = new object();

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: WebServer.exe <port> <seed.json> [log file]");
                return 2;
            }
            string seed = Path.GetFullPath(args[1]);
            var api = new Api(seed, args.Length > 2 ? args[2] : Path.Combine(Path.GetDirectoryName(seed), "webserver.log"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("listening http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => { lock (Gate) Serve(api, ctx); });
            }
        }

        static void Serve(Api api, HttpListenerContext ctx)
        {
            var rq = ctx.Request;
            string path = rq.Url.AbsolutePath.Trim('/');
            try
            {
                if (path.StartsWith("api/") || (path == "upload" && rq.HttpMethod == "POST"))
                {
                    byte[] body;
                    using (var ms = new MemoryStream()) { rq.InputStream.CopyTo(ms); body = ms.ToArray(); }
                    JObject answer;
                    try
                    {
                        answer = Envelope(0, "success", api.Handle(rq, path, body));
                    }
                    catch (ApiError e)
                    {
                        answer = Envelope(e.Code, e.Message, e.Data);
                    }
                    api.Log(rq.HttpMethod + " /" + path + " -> " + answer["error_code"]);
                    Write(ctx, 200, "application/json", Encoding.ASCII.GetBytes(Ascii(answer)));
                }
                else
                {
                    string file = api.FileFor(path);
                    api.Log(rq.HttpMethod + " /" + path + (file == null ? " -> 404" : " -> file"));
                    Write(ctx, file == null ? 404 : 200, "application/octet-stream",
                        file == null ? new byte[0] : File.ReadAllBytes(file), rq.HttpMethod == "HEAD");
                }
            }
            catch (Exception e)
            {
                api.Log("error " + path + ": " + e);
                try { Write(ctx, 200, "application/json", Encoding.ASCII.GetBytes(Ascii(Envelope(500, e.Message, null)))); } catch { }
            }
        }

        static JObject Envelope(object code, string message, JToken data) =>
            new JObject { { "error_code", JToken.FromObject(code) }, { "message", message }, { "data", data ?? JValue.CreateNull() } };

        /// <summary>JSON with every non-ASCII character escaped (\uXXXX).</summary>
        static string Ascii(JToken token)
        {
            var sw = new StringWriter();
            token.WriteTo(new JsonTextWriter(sw) { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii });
            return sw.ToString();
        }

        static void Write(HttpListenerContext ctx, int status, string type, byte[] bytes, bool headOnly = false)
        {
            var rs = ctx.Response;
            rs.StatusCode = status;
            rs.ContentType = type;
            rs.ContentLength64 = bytes.Length;
            if (!headOnly) rs.OutputStream.Write(bytes, 0, bytes.Length);
            rs.Close();
        }
    }
}
