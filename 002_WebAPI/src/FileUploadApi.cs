using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 文件上传
    /// </summary>
    public class FileUploadApi
    {
        /// <summary>
        /// 获取上传阿里云信息
        /// </summary>
        /// <returns></returns>
        public static string GetAlibabaCloudInfo(out string data)
        {
            // Returns an error string, empty on success; the signed upload parameters come back
            // through data for the caller to pass to FileUploadToAliCloud.
            return HttpResultHelper.Get("file_signature", null, out data);
        }

        /// <summary>
        /// 文件上传阿里云
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="filename"></param>
        /// <param name="policy"></param>
        /// <param name="accessId"></param>
        /// <param name="signature"></param>
        /// <param name="callback"></param>
        /// <param name="host"></param>
        /// <param name="dir"></param>
        /// <returns></returns>
        public async static Task<string> FileUploadToAliCloud(string filePath, string filename,
            string policy, string accessId, string signature, string callback, string host, string dir)
        {
            // Parameters are passed straight through; dir is prefixed to filename to form the
            // object key.
            return await HttpResultHelper.UploadFileToAliyun(filePath, filename, policy, accessId, signature, callback, host, dir);
        }
    }
}
