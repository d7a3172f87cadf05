/*
 * Checks the server for a newer release and compares files by MD5. GetCheckUpdate fetches version
 * details for a platform and build, GetCheckUpdateFileMD5 asks the server for a file's tag through
 * the shared GET helper, and GetFileMD5 hashes a local file. Each method returns null or empty on
 * success and error text otherwise, with results in out parameters.
 */
namespace WebAPI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography;
    using Globalization;
    using Newtonsoft.Json.Linq;
    using WebAPI.Tables;

    /// <summary>
    /// 系统更新API
    /// </summary>
    public class SystemApi
    {
        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="platform">平台</param>
        /// <param name="build">补丁版本号</param>
        /// <param name="version">版本信息</param>
        /// <returns>失败时返回错误信息,成功时返回null</returns>
        public static string GetCheckUpdate(int platform, int build, out Versions version)
        {
            version = new Versions();
            // For platform 1 and build 20, the path is api/checkUpdate/1/20/.
            string url = GlobalApi.ServerUrl + string.Format("api/checkUpdate/{0}/{1}/", platform, build);

            string getData = HttpTool.Get(url, string.Empty, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
            // An empty reply skips parsing and is returned as is, so the caller sees no error and
            // version keeps its default empty instance.
            if (!string.IsNullOrEmpty(getData))
            {
                var returnJson = JObject.Parse(getData);
                getData = HttpResultHelper.ResultHandle(returnJson);
                if (string.IsNullOrEmpty(getData) && returnJson["data"] != null)
                {
                    // Null values and unknown members in data are ignored, so partial replies
                    // still deserialize.
                    version = Newtonsoft.Json.JsonConvert.DeserializeObject<Versions>(returnJson["data"].ToString(), new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore, MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore });
                }
            }
            return getData;
        }

        /// <summary>
        /// 获取文件 MD5
        /// </summary>
        /// <param name="download_url">版本包地址</param>
        /// <param name="data">返回的数据</param>
        /// <returns>异常信息</returns>
        public static string GetCheckUpdateFileMD5(string download_url, out string data)
        {
            List<string> list = new List<string>
            {
                "path=" + download_url
            };
            // Uses the default created_at and id ordering that BulidQuery adds.
            return HttpResultHelper.Get("getFileEtag", list, out data);
        }

        /// <summary>
        /// 获取文件 MD5
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="md5">md5</param>
        /// <returns>异常信息</returns>
        public static string GetFileMD5(string filePath, out string md5)
        {
            md5 = string.Empty;
            if (!File.Exists(filePath))
            {
                return MultiLanguage.ToMultiLanguage("文件不存在");
            }
            using (MD5 md5Hash = MD5.Create())
            {
                using (FileStream fileStream = File.OpenRead(filePath))
                {
                    byte[] hashbytes = md5Hash.ComputeHash(fileStream);
                    // Produces lowercase hex without dashes, e.g. bytes AB and 01 give "ab01", so
                    // an MD5 always yields 32 characters.
                    md5 = BitConverter.ToString(hashbytes).Replace("-", "").ToLower();
                    return null;
                }
            }
        }
    }
}
