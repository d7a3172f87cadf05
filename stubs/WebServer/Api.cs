// Stand-in for the maker's web server: the endpoints 002_WebAPI calls (paths under api/), the file
// upload target and the package files. State lives in memory, loaded from the seed file at start.
// Authorities are the maker's licensing: the seed may only hold expired ones and nothing here adds any.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebServer
{
    public class Api
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        readonly string dir, logFile;
        readonly int tokenMinutes;
        readonly List<JObject> users, versions, devices, settings = new List<JObject>(), records = new List<JObject>(), feedback = new List<JObject>();
        readonly Dictionary<string, (string uid, DateTime expires)> tokens = new Dictionary<string, (string, DateTime)>();
        readonly Dictionary<string, (string code, DateTime expires)> codes = new Dictionary<string, (string, DateTime)>();
        readonly string ossId = NewId(), ossKey = NewId();
        readonly Random random = new Random();

        public Api(string seedFile, string logFile)
        {
            dir = Path.GetDirectoryName(seedFile);
            this.logFile = logFile;
            var seed = (JObject)Parse(File.ReadAllText(seedFile));
            tokenMinutes = (int?)seed["token_minutes"] ?? 120;
            List<JObject> List(string name) => (seed[name] as JArray ?? new JArray()).Cast<JObject>().ToList();
            users = List("users");
            versions = List("versions");
            devices = List("devices");
            foreach (var user in users)
            {
                foreach (var a in user["authorities"] ?? new JArray())
                    if (DateTime.Parse((string)a["expire_in"]) > DateTime.Now)
                        throw new InvalidDataException("seed: user " + user["account"] + " holds an unexpired authority " + a["authority"] + "; the stand-in grants none");
                foreach (var t in user["tokens"] ?? new JArray())
                    tokens[(string)t["token"]] = ((string)user["uid"], DateTime.Parse((string)t["expire_in"]));
            }
        }

        public void Log(string line)
        {
            line = DateTime.Now.ToString(TimeFormat) + " " + line;
            Console.WriteLine(line);
            File.AppendAllText(logFile, line + Environment.NewLine);
        }

        /// <summary>The package or uploaded file a GET/HEAD path names (packages/…, uploads/…), or null.</summary>
        public string FileFor(string path)
        {
            if (!path.StartsWith("packages/") && !path.StartsWith("uploads/")) return null;
            string full = Path.GetFullPath(Path.Combine(dir, Uri.UnescapeDataString(path)));
            return full.StartsWith(dir + Path.DirectorySeparatorChar) && File.Exists(full) ? full : null;
        }

        /// <summary>Does an API call; returns the envelope's data or throws ApiError.</summary>
        public JToken Handle(HttpListenerRequest rq, string path, byte[] body)
        {
            string route = rq.HttpMethod + " " + (path.StartsWith("api/") ? path.Substring(4) : path);
            string baseUrl = rq.Url.GetLeftPart(UriPartial.Authority) + "/";
            var q = rq.QueryString;
            JObject b = rq.HttpMethod == "GET" || path == "upload" || body.Length == 0 ? new JObject() : (JObject)Parse(Encoding.UTF8.GetString(body));
            string S(string key) => (string)b[key];
            var parts = route.Split('/');
            switch (route)
            {
                case "POST login":
                {
                    var user = FindUser(S("account"));
                    if (user == null || (string)user["password"] != S("password"))
                        throw new ApiError("login_failed", "账号或密码错误");
                    string token = NewId();
                    tokens[token] = ((string)user["uid"], DateTime.Now.AddMinutes(tokenMinutes));
                    return UserJson(user, token);
                }
                case "GET profile":
                    return UserJson(Auth(rq));
                case "PUT profile":
                {
                    var user = Auth(rq);
                    Require(!string.IsNullOrEmpty(S("name")), "name", "名称不能为空");
                    foreach (var key in new[] { "name", "head_url", "invitation_uid" }) user[key] = S(key);
                    return UserJson(user);
                }
                case "PUT profile/email":
                case "PUT profile/bindPhone":
                {
                    var user = Auth(rq);
                    string field = route.EndsWith("email") ? "email" : "phone";
                    Require(FindUser(S(field)) == null, field, "已被使用");
                    UseCode(field == "email" ? "mail/resetEmail" : "sms/bindPhone", S(field), S("verify_code"));
                    user[field] = S(field);
                    return UserJson(user);
                }
                case "GET sms/register":
                case "GET sms/resetPassword":
                case "GET sms/bindPhone":
                case "GET mail/register":
                case "GET mail/resetPassword":
                case "GET mail/resetEmail":
                {
                    string purpose = route.Substring(4), target = q[purpose.StartsWith("sms") ? "phone" : "mail"];
                    if (purpose.EndsWith("bindPhone") || purpose.EndsWith("resetEmail")) Auth(rq);
                    Require(!string.IsNullOrEmpty(target), purpose.StartsWith("sms") ? "phone" : "mail", "不能为空");
                    if (purpose.EndsWith("resetPassword"))
                        Require(FindUser(target) != null, "account", "账号不存在");
                    else
                        Require(FindUser(target) == null, "account", "账号已被使用");
                    string code = random.Next(100000, 1000000).ToString();
                    codes[purpose + "|" + target] = (code, DateTime.Now.AddMinutes(10));
                    Log("code " + purpose + " " + target + " " + code);
                    return null;
                }
                case "POST register":
                {
                    string account = S("account");
                    Require(!string.IsNullOrEmpty(account) && FindUser(account) == null, "account", "账号已存在或为空");
                    Require((S("password") ?? "").Length >= 6, "password", "密码至少6位");
                    bool mail = account.Contains("@");
                    UseCode(mail ? "mail/register" : "sms/register", account, S("verify_code"));
                    var user = new JObject
                    {
                        { "uid", NewId() }, { "account", account }, { "password", S("password") }, { "name", S("name") },
                        { "head_url", S("head_url") }, { "invitation_uid", S("invitation_uid") }, { "phone", mail ? null : account },
                        { "email", mail ? account : null }, { "origin", "uvtm" }, { "created_at", DateTime.Now.ToString(TimeFormat) },
                        { "role", new JObject { { "uid", "user" }, { "name", "user" }, { "role", "user" } } }, { "authorities", new JArray() }
                    };
                    users.Add(user);
                    return UserJson(user);
                }
                case "PUT profile/resetPasswordByPhone":
                case "PUT profile/resetPasswordByEmail":
                {
                    bool mail = route.EndsWith("Email");
                    string target = S(mail ? "email" : "phone");
                    var user = FindUser(target);
                    Require(user != null, "account", "账号不存在");
                    Require((S("password") ?? "").Length >= 6, "password", "密码至少6位");
                    Require(S("password") == S("password_confirmation"), "password_confirmation", "两次密码不一致");
                    UseCode(mail ? "mail/resetPassword" : "sms/resetPassword", target, S("verify_code"));
                    user["password"] = S("password");
                    foreach (var t in tokens.Where(t => t.Value.uid == (string)user["uid"]).ToList()) tokens.Remove(t.Key);
                    return null;
                }
                case "GET getFileEtag":
                {
                    Uri.TryCreate(q["path"] ?? "", UriKind.Absolute, out var uri);
                    string file = uri == null ? null : FileFor(uri.AbsolutePath.Trim('/'));
                    if (file == null) throw new ApiError("not_found", "文件不存在");
                    using (var md5 = MD5.Create()) using (var fs = File.OpenRead(file))
                        return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
                }
                case "GET file_signature":
                {
                    var user = Auth(rq);
                    string prefix = "feedback/" + user["uid"] + "/";
                    string policy = Base64(new JObject { { "expiration", DateTime.UtcNow.AddHours(1).ToString("o") },
                        { "conditions", new JArray { new JArray("starts-with", "$key", prefix) } } }.ToString(Formatting.None));
                    return new JObject
                    {
                        { "Policy", policy }, { "accessId", ossId }, { "Signature", Sign(policy) },
                        { "callback", Base64("{\"callbackBody\":\"filename=${object}\"}") }, { "Host", baseUrl + "upload" }, { "Dir", prefix }
                    };
                }
                case "POST upload":
                    return Upload(rq, body, baseUrl);
                case "POST pms/device/search":
                {
                    Auth(rq);
                    var found = devices.Where(d => Matches(d, b)).Select(DeviceJson).ToList();
                    return new JObject { { "count", found.Count }, { "data", new JArray(found) } };
                }
                case "POST pms/device_setting/search":
                {
                    Auth(rq);
                    var device = devices.FirstOrDefault(d => Matches(d, b));
                    if (device == null) throw new ApiError("not_found", "设备不存在");
                    var types = Values(b["type"]).Select(TypeOf).ToList();
                    return settings.LastOrDefault(s => (string)s["pms_devices_uid"] == (string)device["uid"] && types.Contains((int)s["type"])) ?? new JObject();
                }
                case "POST pms/device_setting/store":
                {
                    Auth(rq);
                    Require(devices.Any(d => (string)d["uid"] == S("pms_devices_uid")), "pms_devices_uid", "设备不存在");
                    Require(!string.IsNullOrEmpty(S("value")), "value", "不能为空");
                    b["type"] = TypeOf((string)b["type"]);
                    settings.RemoveAll(s => (string)s["pms_devices_uid"] == S("pms_devices_uid") && (int)s["type"] == (int)b["type"]);
                    b["uid"] = NewId();
                    b["updated_at"] = DateTime.Now.ToString(TimeFormat);
                    settings.Add(b);
                    return b;
                }
                case "POST pms/calibration_record":
                {
                    var user = Auth(rq);
                    Require(devices.Any(d => (string)d["uid"] == S("device_id")), "device_id", "设备不存在");
                    b["uid"] = NewId();
                    b["create_user_id"] = user["uid"];
                    records.Add(b);
                    return b["uid"];
                }
                case "POST feedback":
                {
                    Require(!string.IsNullOrEmpty(S("version")), "version", "不能为空");
                    Require(b["info"] != null && b["info"].Type != JTokenType.Null && b["info"].ToString() != "", "info", "不能为空");
                    b["uid"] = NewId();
                    feedback.Add(b);
                    Log("feedback " + b["uid"] + " " + S("status") + " " + S("version"));
                    return new JObject { { "uid", b["uid"] } };
                }
            }
            if (route.StartsWith("GET checkUpdate/") && parts.Length >= 3)
            {
                int platform = int.Parse(parts[1]), build = int.Parse(parts[2]);
                var v = versions.Where(x => (int)x["platform"] == platform && (int)x["build"] > build).OrderBy(x => (int)x["build"]).LastOrDefault();
                if (v == null) return null;
                var answer = (JObject)v.DeepClone();
                answer.Remove("package");
                answer.Remove("package2");
                answer["download_url"] = baseUrl + "packages/" + v["package"];
                answer["download_url2"] = v["package2"] == null ? null : baseUrl + "packages/" + v["package2"];
                return answer;
            }
            if (route.StartsWith("PUT pms/calibration_record/") && parts.Length == 3)
            {
                Auth(rq);
                var record = records.FirstOrDefault(r => (string)r["uid"] == parts[2]);
                if (record == null) throw new ApiError("not_found", "记录不存在");
                b.Remove("uid");
                b.Remove("create_user_id");
                record.Merge(b);
                record["updated_at"] = DateTime.Now.ToString(TimeFormat);
                return record;
            }
            throw new ApiError(404, "no such API: " + route);
        }

        /// <summary>The multipart POST to the file_signature Host: checks the signature and the key's folder, stores the file.</summary>
        JToken Upload(HttpListenerRequest rq, byte[] body, string baseUrl)
        {
            var latin = Encoding.GetEncoding(28591);
            string boundary = Regex.Match(rq.ContentType ?? "", "boundary=\"?([^\";]+)").Groups[1].Value;
            var fields = new Dictionary<string, string>();
            foreach (string part in latin.GetString(body).Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                var name = Regex.Match(head < 0 ? "" : part.Substring(0, head), "\\bname=\"?([^\";\r\n]+)");
                if (name.Success) fields[name.Groups[1].Value] = part.Substring(head + 4, part.Length - head - 6);
            }
            string F(string key) => fields.TryGetValue(key, out var v) ? v : "";
            if (F("OSSAccessKeyId") != ossId || F("Signature") != Sign(F("Policy")))
                throw new ApiError("signature_mismatch", "签名无效");
            var policy = (JObject)Parse(Encoding.UTF8.GetString(Convert.FromBase64String(F("Policy"))));
            string prefix = (string)policy["conditions"][0][2], key = Encoding.UTF8.GetString(latin.GetBytes(F("Key")));
            if (DateTime.Parse((string)policy["expiration"]).ToUniversalTime() < DateTime.UtcNow || !key.StartsWith(prefix) || key.Contains("..") || !fields.ContainsKey("file"))
                throw new ApiError("upload_refused", "上传被拒绝");
            string file = Path.Combine(dir, "uploads", key);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, latin.GetBytes(F("file")));
            Log("upload " + key + " " + new FileInfo(file).Length + " bytes");
            return baseUrl + "uploads/" + key;
        }

        JObject FindUser(string account) => string.IsNullOrEmpty(account) ? null
            : users.FirstOrDefault(u => (string)u["account"] == account || (string)u["phone"] == account || (string)u["email"] == account);

        JObject Auth(HttpListenerRequest rq)
        {
            string token = rq.Headers["Authorization"];
            if (string.IsNullOrEmpty(token) || !tokens.TryGetValue(token, out var t))
                throw new ApiError("unauthenticated", "请先登录");
            if (t.expires <= DateTime.Now)
                throw new ApiError(1002, "登录已过期");
            return users.First(u => (string)u["uid"] == t.uid);
        }

        void UseCode(string purpose, string target, string code)
        {
            string key = purpose + "|" + target;
            Require(codes.TryGetValue(key, out var c) && c.code == code && c.expires > DateTime.Now, "verify_code", "验证码错误或已过期");
            codes.Remove(key);
        }

        static void Require(bool ok, string field, string message)
        {
            if (!ok) throw new ApiError("validation_failed", message, field);
        }

        /// <summary>The user as the client reads it: no password; role.role_authorities[].authority from the stored authorities.</summary>
        static JObject UserJson(JObject user, string token = null)
        {
            var json = (JObject)user.DeepClone();
            foreach (var key in new[] { "password", "tokens", "authorities" }) json.Remove(key);
            var role = (JObject)(json["role"] ?? (json["role"] = new JObject()));
            role["role_authorities"] = new JArray((user["authorities"] ?? new JArray()).Select(a => new JObject
                { { "uid", a["uid"] }, { "role_uid", role["uid"] }, { "authority_uid", a["uid"] }, { "authority", a.DeepClone() } }));
            json["token"] = token;
            json["state"] = 1;
            return json;
        }

        static JObject DeviceJson(JObject d) => new JObject
        {
            { "uid", d["uid"] }, { "internal_number", d["internal_number"] }, { "chip_sn", d["chip_sn"] }, { "serial_number", d["serial_number"] },
            { "device_code", d["device_code"] }, { "create_user_id", d["create_user_id"] }, { "create_user_name", d["create_user_name"] }
        };

        /// <summary>Every identifier the query names (a value or a list; empty ones left out) must match; a query naming none matches nothing.</summary>
        static bool Matches(JObject device, JObject query)
        {
            var keys = new[] { "chip_sn", "internal_number", "serial_number" }.Where(k => Values(query[k]).Any()).ToList();
            return keys.Count > 0 && keys.All(k => Values(query[k]).Contains((string)device[k]));
        }

        static IEnumerable<string> Values(JToken t) =>
            (t is JArray a ? a.Select(x => x.ToString()) : new[] { t?.ToString() }).Where(x => !string.IsNullOrEmpty(x));

        static readonly string[] SettingTypes = { "CaliberInfo", "WaveLengthInfo", "FixedWaveLengthInfo" };

        static int TypeOf(string type) => int.TryParse(type, out int n) ? n : Array.IndexOf(SettingTypes, type);

        string Sign(string text)
        {
            using (var h = new HMACSHA1(Encoding.UTF8.GetBytes(ossKey))) return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(text)));
        }

        static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        static string NewId() => Guid.NewGuid().ToString("N");

        static JToken Parse(string json) =>
            JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
    }
}
