/*
 * Sends JSON and form requests with HttpWebRequest, uploads a file to an OSS-style host with
 * HttpClient, and downloads files and images. Post, Get, Put and Delete each reset process-wide
 * ServicePointManager settings first, add the same Authorization and X-Device-Type headers plus
 * optional X-Origin and X-Device, and return either the response body or a short error_code
 * string. Failures become that string through HttpExceptionHandling, which reads the status number
 * from the exception message and groups it as 429, 300, 400 or 500; when no code can be read,
 * "{'error_code' : 'null'}" is returned. The download helpers probe the URL with a HEAD request
 * first and give null, or do nothing, when it is absent.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace WebAPI
{
    public class HttpTool
    {
        #region Common
        /// <summary>
        /// These are static, process-wide settings, so they affect every HttpWebRequest in the
        /// process, and they are set again before each request made here.
        /// </summary>
        private static void SetServicePointManager()
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.CheckCertificateRevocationList = true;
            ServicePointManager.DefaultConnectionLimit = 100;
            // Only TLS 1.2 is offered for HTTPS connections.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // A server certificate is accepted only when validation reports no SslPolicyErrors; a
            // name mismatch or an untrusted chain makes the request throw.
            ServicePointManager.ServerCertificateValidationCallback =
                 new System.Net.Security.RemoteCertificateValidationCallback((tempSender, tempCertificate, tempChain, tempSslPolicyErrors) =>
                 {
                     return tempSslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                 });
        }
        #endregion

        /// <summary>
        /// Post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="postData"></param>
        public static string Post(string url, string postData, string platform, string lang = null, string authorization_token = null, string origin = null, int device_Code = 0)
        {
            SetServicePointManager();
            // Starts empty, unlike Get, Put and Delete, so a path that never reads a body falls
            // through to the fallback string at the end.
            string result = string.Empty;
            // Every path breaks after one attempt; a non-2xx status that did not throw gives an
            // empty result.
            while (true)
            {
                try
                {
                    HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url);
                    myRequest.Method = "POST";
                    myRequest.ContentType = "application/json";
                    // The 25-second timeout applies to both GetRequestStream and GetResponse.
                    myRequest.Timeout = 25000;
                    myRequest.Headers.Add("Authorization", authorization_token);
                    // Platform and language are joined with a comma; a null lang leaves a trailing
                    // comma, e.g. "pc,".
                    myRequest.Headers.Add("X-Device-Type", platform + "," + lang);
                    if (origin != null)
                        myRequest.Headers.Add("X-Origin", origin);
                    if (device_Code > 0)
                        myRequest.Headers.Add("X-Device", device_Code.ToString());
                    // The writer encodes postData as UTF-8, and closing it ends the request body
                    // before the response is requested.
                    using (StreamWriter writer = new StreamWriter(myRequest.GetRequestStream()))
                    {
                        writer.Write(postData);
                        writer.Flush();
                        writer.Close();
                    }

                    // GetResponse throws a WebException for error statuses, so those reach the
                    // catch block rather than the status check below.
                    var response = (HttpWebResponse)myRequest.GetResponse();
                    // A status outside 200–299 that did not throw leaves result empty.
                    if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
                    {
                        break;
                    }
                    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }
                catch (Exception ex)
                {
                    // Only a status number found in the exception message changes result;
                    // otherwise it stays empty.
                    HttpExceptionHandling(ex, ref result);
                }
                break;
            }
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            // An empty body and an unmapped failure both end here with the 'null' error code.
            return "{'error_code' : 'null'}";
        }

        /// <summary>
        /// Get方式请求
        /// </summary>
        /// <param name="URL">url地址</param>
        /// <param name="parameters">参数列表</param>
        /// <returns></returns>
        public static string Get(string URL, string parameters, string platform, string lang = null, string authorization_token = null, string origin = null, int device_Code = 0)
        {
            SetServicePointManager();
            HttpWebRequest req = null;
            Encoding encoding = Encoding.UTF8;
            // Starts as the fallback error string, so an exception with no readable code returns
            // it.
            string result = "{'error_code' : 'null'}";
            try
            {
                // parameters is appended after "?" as given, without encoding; a null parameters
                // yields a URL ending in "?".
                req = WebRequest.Create(URL + "?" + parameters) as HttpWebRequest;
                // A new cookie container per request means no cookies carry over between calls.
                CookieContainer cookieContainer = new CookieContainer();
                req.CookieContainer = cookieContainer;
                // Redirects are followed here, while Put and Delete turn them off.
                req.AllowAutoRedirect = true;
                req.Method = "GET";
                req.Timeout = 25000;
                req.ContentType = "application/x-www-form-urlencoded";
                req.Headers.Add("Authorization", authorization_token);
                req.Headers.Add("X-Device-Type", platform + "," + lang);
                if (origin != null)
                    req.Headers.Add("X-Origin", origin);
                if (device_Code > 0)
                    req.Headers.Add("X-Device", device_Code.ToString());
                HttpWebResponse rsp = req.GetResponse() as HttpWebResponse;
                Stream stream = rsp.GetResponseStream();
                StreamReader streamReader = new StreamReader(stream, encoding);
                // The body is decoded as UTF-8 and trimmed of surrounding whitespace.
                result = streamReader.ReadToEnd().Trim();
            }
            catch (Exception ex)
            {
                HttpExceptionHandling(ex, ref result);
            }

            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            return "{'error_code' : 'null'}";
        }

        /// <summary>
        /// put请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        public static string Put(string url, string data, string platform, string lang = null, string authorization_token = null, string origin = null, int device_Code = 0)
        {
            SetServicePointManager();
            // ContentLength is later set from this byte count, not the character count, e.g. "é"
            // counts 2 bytes.
            byte[] bytedata = Encoding.GetEncoding("UTF-8").GetBytes(data);
            Encoding encoding = Encoding.UTF8;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "PUT";
            req.Timeout = 25000;
            // Redirects are not followed, so a 3xx answer is not chased to its target.
            req.AllowAutoRedirect = false;
            string contentType = "application/json";
            req.ContentType = contentType;
            req.Headers.Add("Authorization", authorization_token);
            req.Headers.Add("X-Device-Type", platform + "," + lang);
            if (origin != null)
                req.Headers.Add("X-Origin", origin);
            if (device_Code > 0)
                req.Headers.Add("X-Device", device_Code.ToString());
            string result = "{'error_code' : 'null'}";
            try
            {
                if (bytedata != null)
                {
                    req.ContentLength = bytedata.Length;
                    Stream reqstream = req.GetRequestStream();

                    reqstream.Write(bytedata, 0, bytedata.Length);
                    reqstream.Close();
                }
                else
                {
                    req.ContentLength = 0;
                }

                // The response is disposed once its body has been read and trimmed.
                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = rsp.GetResponseStream();
                    StreamReader streamReader = new StreamReader(stream, encoding);
                    result = streamReader.ReadToEnd().Trim();
                }
            }
            catch (Exception ex)
            {
                HttpExceptionHandling(ex, ref result);
            }

            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            return "{'error_code' : 'null'}";
        }

        /// <summary>
        /// delete请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        public static string Delete(string url, string data, string platform, string lang = null, string authorization_token = null, string origin = null, int device_Code = 0)
        {
            SetServicePointManager();
            // DELETE carries a JSON body exactly as Put does, with ContentLength taken from the
            // UTF-8 byte count.
            byte[] bytedata = Encoding.GetEncoding("UTF-8").GetBytes(data);
            Encoding encoding = Encoding.UTF8;
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "DELETE";
            req.Timeout = 25000;
            req.AllowAutoRedirect = false;
            string contentType = "application/json";
            req.ContentType = contentType;
            req.Headers.Add("Authorization", authorization_token);
            req.Headers.Add("X-Device-Type", platform + "," + lang);
            if (origin != null)
                req.Headers.Add("X-Origin", origin);
            if (device_Code > 0)
                req.Headers.Add("X-Device", device_Code.ToString());
            string result = "{'error_code' : 'null'}";
            try
            {
                if (bytedata != null)
                {
                    req.ContentLength = bytedata.Length;
                    Stream reqstream = req.GetRequestStream();
                    reqstream.Write(bytedata, 0, bytedata.Length);
                    reqstream.Close();
                }
                else
                {
                    req.ContentLength = 0;
                }

                using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = rsp.GetResponseStream();
                    StreamReader streamReader = new StreamReader(stream, encoding);
                    result = streamReader.ReadToEnd().Trim();
                }
            }
            catch (Exception ex)
            {
                HttpExceptionHandling(ex, ref result);
            }

            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            return "{'error_code' : 'null'}";
        }

        /// <summary>
        /// One shared HttpClient instance serves every upload.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        //上传图片
        public static async Task<string> UploadFileToAliyun(string filePath, string filename,
            string policy, string accessId, string signature, string callback, string host, string dir)
        {
            string result = "{'error_code' : 'null'}";

            // The path is filePath joined with filename, e.g. "C:\tmp" and "a.png" give
            // "C:\tmp\a.png"; a missing file throws here, outside the try block.
            var streamContent1 = new StreamContent(File.OpenRead(Path.Combine(filePath, filename)));
            try
            {
                var boundary = Guid.NewGuid().ToString();
                // Field names carry literal quotes; Key is dir + filename with no separator added,
                // e.g. dir "img/" and "a.png" give "img/a.png", and Success_action_status asks the
                // host for status 200.
                var content = new MultipartFormDataContent(boundary)
                    {
                        {new ByteArrayContent(Encoding.UTF8.GetBytes(accessId)), "\"OSSAccessKeyId\"" },
                        {new ByteArrayContent(Encoding.UTF8.GetBytes(dir+filename)), "\"Key\"" },
                        {new ByteArrayContent(Encoding.UTF8.GetBytes(policy)), "\"Policy\"" },
                        {new ByteArrayContent(Encoding.UTF8.GetBytes(callback)), "\"callback\"" },
                        {new ByteArrayContent(Encoding.UTF8.GetBytes("200")), "\"Success_action_status\"" },
                        {new ByteArrayContent(Encoding.UTF8.GetBytes(signature)), "\"Signature\"" },
                        {streamContent1, "\"file\"", "\"" +  Path.GetFileName(Path.Combine(filePath, filename))+"\"" }
                    };
                // MultipartFormDataContent writes the boundary parameter in quotes; removing them
                // leaves the header as boundary=<guid>, while the body parts keep the same GUID.
                var boundaryValue = content.Headers.ContentType.Parameters.First(o => o.Name == "boundary");
                boundaryValue.Value = boundaryValue.Value.Replace("\"", String.Empty);
                // Clearing FileNameStar leaves only the quoted filename parameter in the file
                // part's Content-Disposition.
                streamContent1.Headers.ContentDisposition.FileNameStar = null;
                var response = await httpClient.PostAsync(host, content);
                if (!response.IsSuccessStatusCode)
                {
                    // Both 504 and 408 are reported as '504'.
                    if (response.StatusCode == HttpStatusCode.GatewayTimeout || response.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        return "{ 'error_code' : '504'}";
                    }
                    else
                    {
                        await response.Content.ReadAsStringAsync();
                        // Other failures carry the status enum name, e.g. 403 gives 'Forbidden';
                        // the body is read but not used.
                        return "{ 'error_code' : '" + response.StatusCode.ToString() + "'}";
                    }
                }
                result = await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                HttpExceptionHandling(ex, ref result);
            }
            // Only text containing "error_code" is passed through; any other body, including a
            // successful reply, is returned as the 'null' error string.
            if (result.Contains("error_code"))
            {
                return result;
            }
            else
            {
                return "{'error_code' : 'null'}";
            }
        }

        /// <summary>
        /// 检测远程服务器上文件是否存在
        /// </summary>
        public static bool FileExist(string fileUrl)
        {
            SetServicePointManager();
            try
            {
                // A HEAD request fetches headers only, and the one-second timeout keeps the probe
                // short.
                var req = (HttpWebRequest)WebRequest.CreateDefault(new Uri(fileUrl));
                req.Method = "HEAD";
                req.Timeout = 1000;//毫秒
                using (var res = (HttpWebResponse)req.GetResponse())
                {
                    // Only 200 counts as present; any other status, or any exception such as a
                    // timeout or a 404 WebException, gives false.
                    return res.StatusCode == HttpStatusCode.OK;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The caller owns the returned live response stream; it is null when the probe or the
        /// request fails.
        /// </summary>
        public static void Download(string url, out Stream stream)
        {
            if (!FileExist(url))
            {
                stream = null;
                return;
            }
            try
            {
                WebRequest wbRequest = WebRequest.Create(new Uri(url));
                WebResponse wbResponse = wbRequest.GetResponse();
                stream = wbResponse.GetResponseStream();
            }
            catch (Exception)
            {
                stream = null;
            }
        }

        /// <summary>
        /// Copies the whole response into memory in 1024-byte chunks and rewinds to position 0 so
        /// the caller reads from the start.
        /// </summary>
        public static void Download(string url, out MemoryStream memoryStream)
        {
            if (!FileExist(url))
            {
                memoryStream = null;
                return;
            }
            try
            {
                WebRequest wbRequest = WebRequest.Create(new Uri(url));
                WebResponse wbResponse = wbRequest.GetResponse();
                var stream = wbResponse.GetResponseStream();
                memoryStream = new MemoryStream();
                byte[] buffer = new byte[1024];
                int length;
                while ((length = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    memoryStream.Write(buffer, 0, length);
                }
                memoryStream.Position = 0;
            }
            catch (Exception)
            {
                memoryStream = null;
            }
        }

        /// <summary>
        /// 包括目录 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName" >存储地址</param>
        public void Download(string url, string fileName,
            DownloadProgressChangedEventHandler downloadProgressChanged = null,
            AsyncCompletedEventHandler downloadFileCompleted = null)
        {
            // When the probe fails the method returns without touching the target file.
            if (!FileExist(url))
            {
                return;
            }

            using (WebClient client = new WebClient())
            {
                try
                {
                    //添加目录、文件
                    FileInfo fi = new FileInfo(fileName);
                    // Missing parent directories are created before the download.
                    if (!Directory.Exists(fi.DirectoryName))
                    {
                        Directory.CreateDirectory(fi.DirectoryName);
                    }
                    // Only an existing file with the target name is deleted before downloading.
                    File.Delete(fi.FullName);
                    //绑定进度条的进退
                    if (downloadProgressChanged != null)
                        client.DownloadProgressChanged += downloadProgressChanged;
                    // Both handlers are attached before DownloadFileAsync starts; any exception in
                    // this block is swallowed, so failures show up only through the completed
                    // event or not at all.
                    if (downloadFileCompleted != null)
                        client.DownloadFileCompleted += downloadFileCompleted;
                    //执行下载动作
                    client.DownloadFileAsync(new Uri(url), fileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Maps a failed request to a grouped error_code string by reading the first parenthesised
        /// number in the exception message.
        /// </summary>
        private static void HttpExceptionHandling(Exception ex, ref string result)
        {
            var errStr = ex.Message;
            // Example: "The remote server returned an error: (404) Not Found." yields "404",
            // parsed as 404 and mapped to '400'.
            var start = errStr.IndexOf("(");
            var end = errStr.IndexOf(")");
            // Needs a "(" after the first character and a ")"; messages without them, such as a
            // timeout, leave result unchanged.
            if (start > 0 && end > 0)
            {
                errStr = errStr.Substring(start + 1, end - start - 1);
                if (int.TryParse(errStr, out var errCode))
                {
                    // 429 is checked first so it keeps its own code instead of joining the 400
                    // group; codes below 300 leave result as it was.
                    if (errCode == 429)
                    {
                        result = "{'error_code' : '" + 429.ToString() + "'}";
                    }
                    else if (errCode >= 300 && errCode < 400)
                    {
                        result = "{'error_code' : '" + 300.ToString() + "'}";
                    }
                    else if (errCode >= 400 && errCode < 500)
                    {
                        result = "{'error_code' : '" + 400.ToString() + "'}";
                    }
                    else if (errCode >= 500)
                    {
                        result = "{'error_code' : '" + 500.ToString() + "'}";
                    }
                }
            }
        }

        public static Bitmap DownloadImage(string url, bool isThumbnail = true)
        {
            int splitIndex = url.IndexOf('?');
            if (splitIndex > -1)
            {
                url = url.Substring(0, splitIndex);
            }
            if (isThumbnail)
            {
                url += "?x-oss-process=image/resize,w_60";
            }
            // The stream overload gives null when the HEAD probe or the request fails, and the
            // method then returns null.
            Download(url, out Stream stream);
            if (stream != null)
            {
                return (Bitmap)Image.FromStream(stream);
            }
            return null;
        }
    }
}
