/*
 * Three feedback senders that each turn a ContactUs record into JSON text and post it to the same
 * "feedback" endpoint through HttpResultHelper.Post, returning its string unchanged. Their bodies
 * are identical, so the kind of feedback differs only in the status and info the caller passes.
 * The info JSON is stored as a string value inside an outer JSON object, so the server receives it
 * double-encoded.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.IO;
using WebAPI.Tables;


namespace WebAPI
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    public class ContactUsApi
    {
        #region   bug反馈
        /// <summary>
        /// bug提交
        /// </summary>
        /// <param name="version"></param>
        /// <param name="platform_id"></param>
        /// <param name="status"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static string ErrorSubmission(string version, string platform_id, string status, ContactUs info)
        {
            // Properties of info that are null are left out of its JSON instead of being written
            // as null.
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            // If info itself is null, this text is "null".
            string infoJsonrpc = JsonConvert.SerializeObject(info, serializerSettings);
            // Wrapping the text in a JValue makes it a quoted, escaped string field, e.g. {"info":
            // "{\"name\":\"a\"}"}, not a nested object.
            string postparam = new JObject{
                    {"version",new JValue(version) },
                     {"platform_id", new JValue(platform_id) },
                     {"status", new JValue(status) },
                    {"info", new JValue(infoJsonrpc) }
                }.ToString();
            return HttpResultHelper.Post("feedback",postparam);
        }
        #endregion

        #region 毕业课题需求反馈
        /// <summary>
        /// 毕业课题需求
        /// </summary> 
        public static string RequirementSubmission(string version, string platform_id, string status, ContactUs info)
        {
            // Builds exactly the payload ErrorSubmission builds; only the caller's status and info
            // make this a requirement request.
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            string infoJsonrpc = JsonConvert.SerializeObject(info, serializerSettings);
            string postparam = new JObject{
                    {"version",new JValue(version) },
                     {"platform_id", new JValue(platform_id) },
                     {"status", new JValue(status) },
                    {"info", new JValue(infoJsonrpc) }
                }.ToString();
            return HttpResultHelper.Post("feedback",postparam);
        }
        #endregion

        /// <summary>
        /// 商务对接
        /// </summary> 
        public static string BusinessConnection(string version, string platform_id, string status, ContactUs info)
        {
            // Same payload and endpoint as the two senders above; nothing in the request marks it
            // as a business request apart from status and info.
            JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            string infoJsonrpc = JsonConvert.SerializeObject(info, serializerSettings);
            string postparam = new JObject{
                    {"version",new JValue(version) },
                     {"platform_id", new JValue(platform_id) },
                     {"status", new JValue(status) },
                    {"info", new JValue(infoJsonrpc) }
                }.ToString();

            return HttpResultHelper.Post("feedback",postparam);
        }
    }
}
