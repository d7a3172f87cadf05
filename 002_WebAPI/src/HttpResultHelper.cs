/*
 * Calls the web API under GlobalApi.ServerUrl plus "api/" and turns each JSON reply into either an
 * error string or the reply's data. Synchronous variants go through HttpTool and return at once,
 * while asynchronous ones start a request with HttpCommon and pass the results to a callback on
 * completion. Every reply except the raw synchronous Delete goes through ResultHandle, where null
 * means success and non-null is a localized message or server text. GET variants first build their
 * query with BulidQuery. Token, platform, language and origin are read from GlobalApi and
 * MultiLanguage at call time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Globalization;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 请求结果处理自动化类
    /// </summary>
    public class HttpResultHelper
    {
        /// <summary>
        /// WEB端请求数据统一结果处理
        /// </summary>
        /// <param name="jObject">返回结果</param>
        /// <returns>成功时返回null,失败时返回错误信息</returns>
        public static string ResultHandle(JObject jObject)
        {
            // The reply must carry error_code; if it is missing, the indexer returns null and this
            // ToString call throws.
            string errorCode = jObject["error_code"].ToString();
            // The literal text 'null', which HttpCommon.HttpPost returns when a failure cannot be
            // mapped, is treated like an empty code and yields message 504.
            if (errorCode.Equals("null") || string.IsNullOrEmpty(errorCode))
            {
                return MultiLanguage.ToMultiLanguage(504);
            }
            if (int.TryParse(errorCode, out int error_Code))
            {
                // Code 1002 invokes the registered expiration callback with the localized message
                // before returning it. Without a registered callback, it is handled like any other
                // non-zero code.
                if (error_Code == 1002 && ApiCallback.InterfaceExpirationCallback != null)
                {
                    string errorMessage = MultiLanguage.ToMultiLanguage(error_Code);
                    ApiCallback.InterfaceExpirationCallback(errorMessage);
                    return errorMessage;
                }
                // Code 0 falls through to return null, the success signal that callers test with
                // string.IsNullOrEmpty.
                if (error_Code != 0)
                {//解析
                    return MultiLanguage.ToMultiLanguage(error_Code);
                }
            }
            else if (!errorCode.Equals("0"))
            {
                // A non-numeric error code is reported through text the server supplies. Data must
                // then be an object whose property values are arrays of plain values, all joined
                // without separators, e.g. {"name":["required"]} gives "required".
                StringBuilder stringBuilder = new StringBuilder();
                if (jObject["data"] != null)
                {
                    foreach (var iv in jObject["data"])
                    {
                        foreach (JValue result in ((JProperty)iv).Value.Children())
                        {
                            stringBuilder.Append(result.Value);
                        }
                    }
                }
                // If data is absent or adds nothing, the top-level message is used instead.
                if (string.IsNullOrEmpty(stringBuilder.ToString()))
                {
                    stringBuilder.Append(jObject["message"].ToString());
                }
                return stringBuilder.ToString();
            }
            return null;
        }

        /// <summary>
        /// 组合WEB 接口参数
        /// </summary>
        /// <param name="where">组合后的参数</param>
        /// <param name="qWhere">查询条件键值对集合如([code,name])</param>
        /// <param name="qOrderBy">排序条件</param>
        public static void BulidQuery(out string where, List<string> qWhere, string qOrderBy = null)
        {
            where = string.Empty;
            // A null condition list is treated as empty.
            qWhere = qWhere ?? new List<string>();
            List<string> liStr = new List<string>();
            foreach (string v in qWhere)
            {
                liStr.Add(v);
            }
            // Without an explicit ordering, records are sorted by created_at and then id, both
            // descending. For example, ["code=1"] with no qOrderBy gives
            // "code=1&_order_by=created_at:desc@id:desc".
            if (string.IsNullOrEmpty(qOrderBy))
            {
                liStr.Add("_order_by=created_at:desc@id:desc");
            }
            else
            {
                liStr.Add("_order_by=" + qOrderBy);
            }

            // The ordering clause guarantees at least one entry, so where is never left empty.
            if (liStr.Count > 0)
            {
                where = string.Join("&", liStr.ToArray());
            }
        }



        /// <summary>
        /// 上传图片/文件(阿里云OSS)
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="filename">文件名</param>
        /// <param name="policy">OSS返回签名信息</param>
        /// <param name="accessId">OSS返回签名信息</param>
        /// <param name="signature">OSS返回签名信息</param>
        /// <param name="callback">OSS返回签名信息</param>
        /// <param name="host">OSS返回签名信息</param>
        /// <param name="dir">OSS返回的目录</param>
        /// <returns>URL</returns>
        public static async Task<string> UploadFileToAliyun(string filePath, string filename, string policy, string accessId, string signature, string callback,
            string host, string dir)
        {
            // The upload reply is parsed and checked like any other. On success the data text is
            // returned, otherwise null, so the caller does not receive the error message.
            var returnJson = JObject.Parse(await HttpTool.UploadFileToAliyun(filePath, filename, policy, accessId, signature, callback, host, dir));
            string result = HttpResultHelper.ResultHandle(returnJson);
            if (string.IsNullOrEmpty(result) && returnJson["data"] != null)
            {
                return returnJson["data"].ToString();
            }
            return null;
        }
        #region POST

        /// <summary>
        /// 单次请求
        /// </summary>
        public static string Post(string url, string data)
        {
            // The relative path is prefixed with the server root and "api/". The reply's data is
            // discarded, and only the ResultHandle outcome is returned.
            url = GlobalApi.ServerUrl + "api/" + url;
            return HttpResultHelper.ResultHandle(JObject.Parse(HttpTool.Post(url, data, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin)));
        }

        /// <summary>
        /// 单次请求(out param)
        /// </summary>
        /// <param name="content">正确的返回数据</param>
        public static string Post(string url, string data, out string content)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            var returnJson = JObject.Parse(HttpTool.Post(url, data, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin));
            var resultMsg = HttpResultHelper.ResultHandle(returnJson);
            // content is set only when the call succeeded and data exists; in every other case it
            // is null, and the return value carries the error, if any.
            if (string.IsNullOrEmpty(resultMsg) && returnJson["data"] != null)
            {
                content = returnJson["data"].ToString();
                return resultMsg;
            }
            content = null;
            return resultMsg;
        }

        /// <summary>
        /// 请求服务数据(异步)
        /// </summary>
        public static void Post(string url, string data, Action<string, string> action)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            HttpCommon.HttpPostAsync(url, data, delegate (object s, UploadDataCompletedEventArgs e)
            {
                // A completed request with no body is reported as "300" with null data.
                if (e.Error == null && e.Result == null)
                {
                    action?.Invoke(300.ToString(), null);
                }
                else if (e.Error == null)
                {
                    var returnJson = JObject.Parse(Encoding.UTF8.GetString(e.Result));
                    var resultMsg = HttpResultHelper.ResultHandle(returnJson);
                    //插入数据成功但编码失败
                    if (resultMsg == "6002")
                    {
                        // When ResultHandle yields "6002", the second argument carries the reply's
                        // message, or an empty string if there is none, in place of data.
                        string message = string.Empty;
                        if (returnJson.Property("message") != null)
                        {
                            message = returnJson["message"].ToString();
                        }
                        action?.Invoke(resultMsg, message);
                        return;
                    }
                    // Otherwise the callback gets the ResultHandle outcome plus the data text
                    // whenever data exists, even if the outcome is an error.
                    action?.Invoke(resultMsg, returnJson["data"] == null ? null : returnJson["data"].ToString());
                }
                else
                {
                    // Transport failures pass the exception message as the first argument, so
                    // callers cannot tell it apart from server error text by type.
                    action?.Invoke(e.Error.Message, null);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin);
        }

        /// <summary>
        /// 请求服务数据(异步)
        /// </summary>
        public static void Post(string url, string data, Action<string> action)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // Handles completion like the two-argument overload but without data: the callback
            // receives only the ResultHandle outcome, "300" for an empty body, or the exception
            // message.
            HttpCommon.HttpPostAsync(url, data, delegate (object s, UploadDataCompletedEventArgs e)
            {
                if (e.Error == null && e.Result == null)
                {
                    action?.Invoke(300.ToString());
                }
                else if (e.Error == null)
                {
                    var resultMsg = HttpResultHelper.ResultHandle(JObject.Parse(Encoding.UTF8.GetString(e.Result)));
                    action?.Invoke(resultMsg);
                }
                else
                {
                    action?.Invoke(e.Error.Message);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin);
        }

        #endregion

        #region Delete

        /// <summary>
        /// 单次请求
        /// </summary>
        public static string Delete(string url, string data)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // Unlike the other synchronous calls, the HttpTool reply is returned as is without
            // ResultHandle, so callers receive the raw response text.
            return HttpTool.Delete(url, data, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
        }

        /// <summary>
        /// 请求服务数据(异步)
        /// </summary>
        public static void Delete(string url, string data, Action<string> action)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // Goes through HttpPostAsync with method DELETE, so data is sent as a JSON body; 0 and
            // null keep the default device code and encoding.
            HttpCommon.HttpPostAsync(url, data, delegate (object s, UploadDataCompletedEventArgs e)
            {
                if (e.Error == null && e.Result == null)
                {
                    action?.Invoke(300.ToString());
                }
                else if (e.Error == null)
                {
                    var resultMsg = HttpResultHelper.ResultHandle(JObject.Parse(Encoding.UTF8.GetString(e.Result)));
                    action?.Invoke(resultMsg);
                }
                else
                {
                    action?.Invoke(e.Error.Message);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin, 0, null, HttpMethod.DELETE);
        }

        #endregion

        #region Put
        /// <summary>
        /// 单次请求
        /// </summary>
        public static string Put(string url, string parameters)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // Returns only the ResultHandle outcome; any data in the PUT reply is dropped.
            return HttpResultHelper.ResultHandle(JObject.Parse(HttpTool.Put(url, parameters, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin)));
        }


        /// <summary>
        /// 请求服务数据(异步)
        /// </summary>
        public static void Put(string url, string data, Action<string> action)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // Sends data as a PUT body, with completion handled the same way as the asynchronous
            // Delete.
            HttpCommon.HttpPostAsync(url, data, delegate (object s, UploadDataCompletedEventArgs e)
            {
                if (e.Error == null && e.Result == null)
                {
                    action?.Invoke(300.ToString());
                }
                else if (e.Error == null)
                {
                    var resultMsg = HttpResultHelper.ResultHandle(JObject.Parse(Encoding.UTF8.GetString(e.Result)));
                    action?.Invoke(resultMsg);
                }
                else
                {
                    action?.Invoke(e.Error.Message);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin, 0, null, HttpMethod.PUT);
        }
        #endregion

        #region GET

        /// <summary>
        /// 单次请求
        /// </summary>
        public static string Get(string url, string data)
        {
            url = GlobalApi.ServerUrl + "api/" + url;
            // data is passed to HttpTool.Get unchanged, without BulidQuery, so no default ordering
            // is added.
            return HttpResultHelper.ResultHandle(JObject.Parse(HttpTool.Get(url, data, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin)));
        }

        /// <summary>
        /// 单次请求(out Param)
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="qWhere">查询的条件</param>
        /// <param name="qOrderby">排序</param>
        /// <param name="data">成功后返回的数据</param>
        public static string Get(string url, List<string> qWhere, string qOrderby, out string data)
        {
            // data stays empty when the call fails.
            data = string.Empty;
            BulidQuery(out string where, qWhere, qOrderby);
            url = GlobalApi.ServerUrl + "api/" + url;
            string result = HttpTool.Get(url, where, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
            var returnJson = JObject.Parse(result);
            result = HttpResultHelper.ResultHandle(returnJson);
            if (string.IsNullOrEmpty(result))
            {
                // Two reply shapes are accepted: one where data holds count plus an inner data
                // list, and one where data is the payload itself. With count 0 the out value
                // becomes null; with count 3 it becomes the inner list's text.
                if (returnJson.Property("data") != null && ((JToken)returnJson).SelectToken("data.['count']") != null)//以前Web返回的数据结构
                {
                    int count = string.IsNullOrEmpty(result) ? Convert.ToInt32(returnJson["data"]["count"]) : 0;
                    data = count > 0 ? returnJson["data"]["data"].ToString() : null;
                }
                else if (returnJson.Property("data") != null)//现在Web返回的数据结构
                {
                    data = returnJson["data"].ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// 单次请求(out Param)
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="qWhere">查询的条件</param>
        /// <param name="data">成功后返回的数据</param>
        public static string Get(string url, List<string> qWhere, out string data)
        {
            data = string.Empty;
            // Matches the previous overload, except that the default ordering from BulidQuery is
            // always used.
            BulidQuery(out string where, qWhere, null);
            url = GlobalApi.ServerUrl + "api/" + url;
            string result = HttpTool.Get(url, where, GlobalApi.Platform,
                MultiLanguage.GetStrLanguage(), GlobalApi.UserToken, GlobalApi.Origin);
            var returnJson = JObject.Parse(result);
            result = HttpResultHelper.ResultHandle(returnJson);
            if (string.IsNullOrEmpty(result))
            {
                if (returnJson.Property("data") != null && ((JToken)returnJson).SelectToken("data.['count']") != null)//以前Web返回的数据结构
                {
                    int count = string.IsNullOrEmpty(result) ? Convert.ToInt32(returnJson["data"]["count"]) : 0;
                    data = count > 0 ? returnJson["data"]["data"].ToString() : null;
                }
                else if (returnJson.Property("data") != null)//现在Web返回的数据结构
                {
                    data = returnJson["data"].ToString();
                }
            }
            return result;
        }


        /// <summary>
        /// 请求服务数据(异步)[返回JSON中的data数据]，调用接口限流就要用到
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="qWhere">查询键值队列</param>
        /// <param name="action">异步回调函数(错误码，错误描述)</param>
        /// <param name="qOrderBy">排序条件</param>
        public static void Get(string url, List<string> qWhere, Action<string, string> action, string qOrderBy = null)
        {
            // The built query always includes an ordering clause, either the default or qOrderBy.
            BulidQuery(out string where, qWhere, qOrderBy);
            url = GlobalApi.ServerUrl + "api/" + url;
            HttpCommon.HttpGetAsync(url, where, delegate (object s, DownloadStringCompletedEventArgs e)
            {
                // An error-free completion with a null or empty body is reported as "300".
                if (e.Error == null && string.IsNullOrEmpty(e.Result))
                {
                    action?.Invoke(300.ToString(), null);
                }
                else if (e.Error == null)
                {
                    var returnJson = JObject.Parse(e.Result);
                    string resultMsg = HttpResultHelper.ResultHandle(returnJson);
                    // On success the data text is passed on; data is then expected in the reply,
                    // since its indexer result is converted with ToString.
                    string dataStr = string.IsNullOrEmpty(resultMsg) ? returnJson["data"].ToString() : null;
                    action?.Invoke(resultMsg, dataStr);
                }
                else
                {
                    action?.Invoke(e.Error.Message, null);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin);
        }

        /// <summary>
        /// 请求服务数据(异步)[返回JSON中的data数据]，调用接口限流就要用到
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="qWhere">查询键值队列</param>
        /// <param name="action">异步回调函数(错误码，错误描述)</param>
        /// <param name="qOrderBy">排序条件</param>
        /// <param name="isShowLoadingForm">是否显示加载中...</param>
        public static void Get(string url, List<string> qWhere, Action<string, int, string> action, string qOrderBy = null, bool isShowLoadingForm = true)
        {

            BulidQuery(out string where, qWhere, qOrderBy);
            url = GlobalApi.ServerUrl + "api/" + url;
            HttpCommon.HttpGetAsync(url, where, delegate (object s, DownloadStringCompletedEventArgs e)
            {
                if (e.Error == null && string.IsNullOrEmpty(e.Result))
                {
                    // The middle argument is the record count, which is 0 for an empty body, for
                    // error replies and for transport failures.
                    action?.Invoke(300.ToString(), 0, null);
                }
                else if (e.Error == null)
                {
                    var returnJson = JObject.Parse(e.Result);
                    string resultMsg = HttpResultHelper.ResultHandle(returnJson);
                    string dataStr = null;
                    int dataCount = 0;
                    if (string.IsNullOrEmpty(resultMsg))
                    {
                        // In the count shape, the number comes from data.count and the text from
                        // the inner list; the text is null when the count is 0.
                        if (returnJson.Property("data") != null && ((JToken)returnJson).SelectToken("data.['count']") != null)//以前Web返回的数据结构
                        {
                            dataCount = string.IsNullOrEmpty(resultMsg) ? Convert.ToInt32(returnJson["data"]["count"]) : 0;
                            dataStr = dataCount > 0 ? returnJson["data"]["data"].ToString() : null;
                        }
                        else if (returnJson.Property("data") != null)//现在Web返回的数据结构
                        {
                            // In the plain shape, data must be a JSON array; its element count
                            // becomes the record count, so a three-element array yields 3.
                            var dataArray = (JArray)returnJson["data"];
                            dataCount = dataArray.Count;
                            dataStr = dataArray.ToString();
                        }

                    }

                    action?.Invoke(resultMsg, dataCount, dataStr);
                }
                else
                {
                    action?.Invoke(e.Error.Message, 0, null);
                }
            }, GlobalApi.UserToken, GlobalApi.Platform, MultiLanguage.GetStrLanguage(), GlobalApi.Origin);
        }
        #endregion
    }
}
