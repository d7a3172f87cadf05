/*
 * Reads and edits the signed-in user's profile, changes its email or phone, and requests email or
 * SMS verification codes, each through one HttpResultHelper call whose string is returned to the
 * caller. GetProfile alone parses a response, filling a User only when the call reports no error.
 * Query strings are built by plain concatenation, with values inserted unescaped.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;
using System.Security.Cryptography;
namespace WebAPI
{
    public partial class UserApi
    {
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <returns></returns>
        public static string GetProfile(out User user)
        {
            // On failure the caller still gets an empty User rather than null.
            user = new User();
            // Get returns the error string, empty when the call succeeded; the user comes in data.
            var response = HttpResultHelper.Get("profile", null, out var data);
            if (string.IsNullOrEmpty(response))
            {
                user = JsonConvert.DeserializeObject<User>(data, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                });
            }
            return response;
        }

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <returns></returns>
        public static string PutProfile(string head_url, string name, string invitation_uid)
        {
            // All three fields are sent in every request.
            JObject postData = new JObject{
                {"head_url",new JValue(head_url) },
                {"name",new JValue(name) },
                {"invitation_uid",new JValue(invitation_uid) }
            };
            return HttpResultHelper.Put("profile",postData.ToString());
        }

        /// <summary>
        /// 修改邮箱验证码获取
        /// </summary>
        public static string GetMailVerificationCodeForResetEmail( string email,string applyName)
        {
            var parameters = "mail=" + email + "&_sign=" + applyName;
            return HttpResultHelper.Get("mail/resetEmail", parameters);
        }

        /// <summary>
        /// 绑定手机获取验证码
        /// </summary>
        public static string GetSmsVerificationCodeForBindPhone(string phone)
        {
            var parameters = "phone=" + phone;
            return HttpResultHelper.Get("sms/bindPhone", parameters);
        }

        /// <summary>
        /// 修改邮箱
        /// </summary>
        public static string PutProfileEmail(string email, string verify_code)
        {
            // The verification code travels together with the new email in one JSON body.
            JObject postData = new JObject{
                {"email",new JValue(email) },
                {"verify_code",new JValue(verify_code) }
            };
            return HttpResultHelper.Put("profile/email", postData.ToString());
        }

        /// <summary>
        /// 绑定手机
        /// </summary>
        public static string PutBindPhone(string phone, string verify_code)
        {
            // The verification code travels together with the phone number in one JSON body.
            JObject postData = new JObject{
                {"phone",new JValue(phone) },
                {"verify_code",new JValue(verify_code) }
            };
            return HttpResultHelper.Put("profile/bindPhone", postData.ToString());
        }
    }
}
