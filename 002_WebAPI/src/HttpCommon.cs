/*
 * Sends HTTP requests through WebClient, either blocking and returning the response text, or
 * starting an asynchronous transfer whose outcome goes to a completion handler the caller
 * supplies. The asynchronous methods share one header scheme: Authorization carries the token and
 * X-Device-Type joins platform and language with a comma. X-Origin is added only when an origin is
 * given, and X-Device only when the device code is positive. Each call builds its own WebClient,
 * so requests share no state. HttpPost turns a failed request into a small JSON-like error string
 * through HttpExceptionHandling, which HttpResultHelper.ResultHandle can read.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Text;

namespace WebAPI
{
    public class HttpCommon
    {
        /// <summary>
        /// 同步调用
        /// </summary>
        /// <param name="url">http://127.0.0.1:8080//Pages/GetSceneList.aspx</param>
        /// <param name="encode">编码</param>
        public static string HttpGet(string url, Encoding encode = null)
        {
            string strResult;
            try
            {
                // UTF-8 is the default; a non-null encode replaces it before the download, so the
                // response is decoded with that encoding.
                WebClient webClient = new WebClient
                {
                    Encoding = Encoding.UTF8
                };
                if (encode != null)
                {
                    webClient.Encoding = encode;
                }

                strResult = webClient.DownloadString(url);
            }
            catch (Exception ex)
            {
                // On any failure the exception message is returned in place of the body, so
                // callers get a string either way and cannot tell the two apart by type.
                strResult = ex.Message;
            }

            return strResult;
        }

        /// <summary>http请求(异步)</summary>
        /// <param name="url">url:http://127.0.0.1:8080//Pages/GetSceneList.aspx</param>
        /// <param name="parameters">parameters:SceneName=健康园&Type=1&Longitude=E ;100.69&Latitude=N ;100.69&Code=123456&Package=com.android.health_park</param>
        /// <param name="callBackDownStringCompleted">DownloadStringCompletedEventHandler 异步返回的回调方法</param>
        /// <param name="encode">编码</param>
        public static void HttpGetAsync(string url, string parameters, DownloadStringCompletedEventHandler callBackDownStringCompleted, string authorization_token,
            string platform, string lang = null, string origin = null, int device_Code = 0, Encoding encode = null)
        {

            WebClient webClient = new WebClient
            {
                Encoding = encode == null ? Encoding.UTF8 : encode
            };
            webClient.Headers.Add("Authorization", authorization_token);
            // A null lang still leaves a trailing comma, e.g. platform "pc" gives "pc,".
            webClient.Headers.Add("X-Device-Type", platform + "," + lang);

            if (origin != null)
            {
                webClient.Headers.Add("X-Origin", origin);
            }
            // With a device code of zero or less, no X-Device header is sent.
            if (device_Code > 0)
            {
                webClient.Headers.Add("X-Device", device_Code.ToString());
            }
            // Without a handler the request is still sent, but its result is not delivered
            // anywhere.
            if (callBackDownStringCompleted != null)
            {
                webClient.DownloadStringCompleted += callBackDownStringCompleted;
            }
            // The query is appended as is after a question mark. HttpResultHelper passes the
            // string built by BulidQuery, which always holds at least the ordering clause.
            webClient.DownloadStringAsync((new Uri(url + "?" + parameters)));

        }

        /// <summary>http请求(异步)</summary>
        /// <param name="url">url:http://127.0.0.1:8080//Pages/GetSceneList.aspx</param>
        /// <param name="parameters">parameters:SceneName=健康园&Type=1&Longitude=E ;100.69&Latitude=N ;100.69&Code=123456&Package=com.android.health_park</param>
        /// <param name="encode">encode</param>
        public static void HttpDownloadFileAsync(string url, string parameters, AsyncCompletedEventHandler asyncCompleted, string authorization_token,
            string platform, string lang = null, string origin = null, int device_Code = 0, Encoding encode = null)
        {

            // Builds the client and headers the same way HttpGetAsync does.
            WebClient webClient = new WebClient
            {
                Encoding = encode == null ? Encoding.UTF8 : encode
            };
            webClient.Headers.Add("Authorization", authorization_token);
            webClient.Headers.Add("X-Device-Type", platform + "," + lang);

            if (origin != null)
            {
                webClient.Headers.Add("X-Origin", origin);
            }
            if (device_Code > 0)
            {
                webClient.Headers.Add("X-Device", device_Code.ToString());
            }
            if (asyncCompleted != null)
            {
                webClient.DownloadFileCompleted += asyncCompleted;
            }
            webClient.DownloadStringAsync((new Uri(url + "?" + parameters)));

        }

        /// <summary>
        /// post方式提交数据
        /// </summary>
        /// <param name="url">提交的url</param>
        /// <param name="postData">文件流数据</param>
        public static string HttpPost(string url, string postData = "", Encoding encode = null)
        {
            // This stays the result when the exception cannot be mapped to a status code.
            // ResultHandle treats its 'null' error code as a failure and reports message 504.
            string strResult = "{'error_code' : 'null'}";
            try
            {
                WebClient webClient = new WebClient
                {
                    Encoding = encode ?? Encoding.UTF8
                };
                // The body is always encoded as UTF-8, whatever encode is; encode only governs how
                // the response bytes are decoded.
                byte[] postdata = Encoding.UTF8.GetBytes(postData);
                webClient.Headers.Add("Content-Type", "application/json");
                webClient.Headers.Add("ContentLength", postdata.Length.ToString(CultureInfo.InvariantCulture));
                byte[] responseData = webClient.UploadData(url, "POST", postdata);

                // The response is decoded with the client's encoding, UTF-8 unless one is given.
                strResult = webClient.Encoding.GetString(responseData);
            }
            catch (Exception ex)
            {
                // May replace the default result with an error-code bucket derived from the
                // exception message.
                HttpExceptionHandling(ex, ref strResult);
            }
            return strResult;
        }

        /// <summary>
        /// 异步提交数据 POST，PUT
        /// </summary>
        /// <param name="callBackUploadDataCompleted">回调</param>
        /// <param name="authorization_token">授权口令</param>
        /// <param name="lang">语言</param>
        /// <param name="origin">请求来源</param>
        /// <param name="device_Code">设备信息</param>
        /// <param name="encode">编码</param>
        /// <param name="method">请求类型</param>
        public static void HttpPostAsync(string url, string postData, UploadDataCompletedEventHandler callBackUploadDataCompleted, string authorization_token,
            string platform, string lang = null, string origin = null, int device_Code = 0, Encoding encode = null, HttpMethod method = HttpMethod.POST)
        {

            WebClient webClient = new WebClient
            {
                Encoding = encode ?? Encoding.UTF8
            };
            // A null or empty postData is sent as an empty body.
            byte[] postdata = Encoding.UTF8.GetBytes(string.IsNullOrEmpty(postData) ? "" : postData);
            webClient.Headers.Add("Content-Type", "application/json");
            webClient.Headers.Add("Authorization", authorization_token);
            webClient.Headers.Add("X-Device-Type", platform + "," + lang);
            if (origin != null)
            {
                webClient.Headers.Add("X-Origin", origin);
            }
            if (device_Code > 0)
            {
                webClient.Headers.Add("X-Device", device_Code.ToString());
            }
            webClient.Headers.Add("ContentLength", postdata.Length.ToString(CultureInfo.InvariantCulture));
            if (callBackUploadDataCompleted != null)
            {
                webClient.UploadDataCompleted += callBackUploadDataCompleted;
            }

            // The verb is the HttpMethod name, so POST, PUT or DELETE is sent as that literal
            // method string; no query string is added to the URL here.
            webClient.UploadDataAsync(new Uri(url), method.ToString(), postdata);
        }

        /// <summary>
        /// 解析请求异常
        /// </summary>
        private static void HttpExceptionHandling(Exception ex, ref string result)
        {
            // Reads the status code from the first parenthesised part of the exception message and
            // collapses it into a bucket. 429 is tested first because it would otherwise fall into
            // the 400 range.
            string message = ex.Message;

            int startIndex = message.IndexOf("(", StringComparison.Ordinal);
            int endIndex = message.IndexOf(")", StringComparison.Ordinal);

            // The result is left unchanged when the opening parenthesis is at index 0 or missing,
            // when the closing one is missing, or when the text between them is not an integer.
            if (startIndex > 0 && endIndex > 0)
            {
                message = message.Substring(startIndex + 1, endIndex - (startIndex + 1));
                // Worked example: a message like "error: (404) Not Found" yields "404", which
                // lands in 400 to 499 and produces {'error_code' : '400'}. A code of 503 gives
                // 500, 302 gives 300, and anything below 300 keeps the caller's default.
                if (int.TryParse(message, out int statusCode))
                {
                    if (statusCode == 429)
                    {
                        result = "{'error_code' : '" + 429.ToString() + "'}";
                    }
                    else if (statusCode >= (int)HttpStatusCode.Ambiguous && statusCode < (int)HttpStatusCode.BadRequest)
                    {//300
                        result = "{'error_code' : '" + ((int)HttpStatusCode.Ambiguous).ToString() + "'}";
                    }
                    else if (statusCode >= (int)HttpStatusCode.BadRequest && statusCode < (int)HttpStatusCode.InternalServerError)
                    {//400
                        result = "{'error_code' : '" + ((int)HttpStatusCode.BadRequest).ToString() + "'}";
                    }
                    else if (statusCode >= (int)HttpStatusCode.InternalServerError)
                    {//500
                        result = "{'error_code' : '" + ((int)HttpStatusCode.InternalServerError).ToString() + "'}";
                    }
                }
            }
        }
    }
}
