/*
 * Command-line check of the Web API client: it points the library at a server, logs in, then asks
 * whether a newer build exists for a platform. The exit code is 2 for too few arguments, 1 when
 * login or the update check returns an error text, and 0 otherwise.
 */
using System;
using WebAPI;
using WebAPI.Tables;

namespace Example
{
    /// <summary>
    /// Logs in and checks for an update:
    /// mono Example.exe &lt;server url, e.g. http://127.0.0.1:5080/&gt; &lt;account&gt; &lt;password&gt; [platform=80] [build=10011]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example.exe <server url> <account> <password> [platform] [build]");
                return 2;
            }
            // The library reads its server URL from this setting.
            Environment.SetEnvironmentVariable("UVTM_SERVER_URL", args[0]);
            string error = UserApi.PostLogin(args[1], args[2], out User user);
            if (!string.IsNullOrEmpty(error))
            {
                Console.WriteLine("login failed: " + error);
                return 1;
            }
            Console.WriteLine("logged in as " + user.name + " (" + user.account + ")");
            // Optional platform and build default to 80 and 10011. int.Parse throws on non-numeric
            // input rather than producing an exit code.
            int platform = args.Length > 3 ? int.Parse(args[3]) : 80, build = args.Length > 4 ? int.Parse(args[4]) : 10011;
            error = SystemApi.GetCheckUpdate(platform, build, out Versions version);
            if (!string.IsNullOrEmpty(error))
            {
                Console.WriteLine("update check failed: " + error);
                return 1;
            }
            // An update is reported only when the returned build is higher than the local one; for
            // example, local 10011 and returned 10012 prints the version, download URL and change
            // log.
            Console.WriteLine(version == null || version.build <= build
                ? "no update for build " + build
                : "update " + version.version + " (build " + version.build + "): " + version.download_url + Environment.NewLine + version.log);
            return 0;
        }
    }
}
