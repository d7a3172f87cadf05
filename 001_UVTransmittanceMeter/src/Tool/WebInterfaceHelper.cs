/*
 * Supports the software update flow: asking the server for the latest version, choosing and
 * downloading the installer package, comparing its MD5 with the server's, and starting the
 * installer with administrator rights. PackageUrl is shared by the download and the MD5 check, so
 * both work on the same package. The helpers report results through error strings, booleans and
 * out values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Security.Principal;
using WebAPI;
using WebAPI.Tables;

namespace UV_TransmittanceMeter.Tool
{
    public class WebInterfaceHelper
    {
        //获取软件最新版本
        public static string GetUpdateVersion(int platform, int build,out Versions versions)
        {
           // Passes SystemApi's error text through unchanged, with the version details in the out
           // parameter.
           return  SystemApi.GetCheckUpdate(platform, build,out versions);
        }

        /// <summary>
        /// 开始下载应用程序安装包
        /// </summary>
        /// <param name="fileName">保存文件名称</param>
        /// <param name="build">客户端构建id</param>
        /// <param name="version">Versions类</param>
        /// <param name="downloadProgressChanged"></param>
        /// <param name="downloadFileCompleted"></param>
        public static void DownloadNewVersion(string fileName, int build, Versions version, DownloadProgressChangedEventHandler downloadProgressChanged = null,
            AsyncCompletedEventHandler downloadFileCompleted = null)
        {
            HttpTool http = new HttpTool();
            // The progress and completion handlers are optional and go straight to
            // HttpTool.Download.
            http.Download(PackageUrl(build, version), fileName, downloadProgressChanged, downloadFileCompleted);
        }

        /// <summary>
        /// 安装包地址（下载和 MD5 校验共用）
        /// </summary>
        public static string PackageUrl(int build, Versions version)
        {
            // If the server build is within one of the local build, download_url2 is used when it
            // is set; otherwise download_url is used. For example, builds 105 and 104 give 1 and
            // pick download_url2, while 105 and 100 give 5 and pick download_url.
            int vsub = Math.Abs(version.build - build);
            return !string.IsNullOrEmpty(version.download_url2) && (vsub <= 1) ? version.download_url2 : version.download_url;
        }


        /// <summary>
        /// 检查更新文件 md5 一致性
        /// </summary>
        /// <param name="fileName"> 文件路径</param>
        /// <param name="fileUrl"></param>
        /// <returns></returns>
        public static bool CheckUpdateFileMD5(string fileName, string fileUrl)
        {
            // Without a file path or URL, there is nothing to compare, so the check fails.
            if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(fileUrl))
            {
                return false;
            }

            // A non-empty return value is an error text from the server request, which counts as a
            // failed check.
            string ret = SystemApi.GetCheckUpdateFileMD5(fileUrl, out string md5Remote);
            if (!string.IsNullOrEmpty(ret))
            {
                return false;
            }

            // The return value is not checked; an empty local hash is caught just below.
            SystemApi.GetFileMD5(fileName, out string md5Local);

            if (string.IsNullOrEmpty(md5Local) || string.IsNullOrEmpty(md5Remote))
            {
                return false;
            }

            // This is an exact, case-sensitive string comparison of the two hashes.
            return md5Remote == md5Local;

        }

        /// <summary>
        /// 静默安装模式
        /// </summary>
        /// <param name="fileName">安装应用程序路径</param>
        /// <param name="arguments">安装参数</param>
        /// <returns></returns>
        public static bool RunAppasAdmin(string fileName, string arguments)
        {
            bool ret;
            // An already elevated process starts the installer directly, with no window requested.
            if (new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
            {
                ProcessStartInfo proc1 = new ProcessStartInfo();
                proc1.FileName = fileName;
                proc1.UseShellExecute = true;
                proc1.CreateNoWindow = true;
                proc1.Arguments = arguments;
                try
                {
                    Process.Start(proc1);
                    // True only means the process was launched, not that installation succeeded.
                    ret = true;
                }
                catch (Exception)
                {
                    ret = false;
                }

            }
            else
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.FileName = fileName;
                proc.UseShellExecute = true;
                proc.WorkingDirectory = Environment.CurrentDirectory;
                proc.Arguments = arguments;
                // The "runas" verb with shell execute makes Windows ask for elevation. If the user
                // declines, Process.Start throws, which is caught here as false.
                proc.Verb = "runas";

                try
                {
                    Process.Start(proc);
                    ret = true;
                }
                catch (Exception)
                {
                    ret = false;
                }
            }
            return ret;
        }
    }
}
