/*
 * Requests SMS or mail verification codes for registration and password resets, registers an
 * account, and resets a password by phone or email, each through one HttpResultHelper call whose
 * string is returned unchanged. The GET methods build their query strings by concatenation, and
 * the rest send a JSON object.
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
        /// 注册验证码获取
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetSmsVerificationCodeForRegister(string phone)
        {
            // The number is inserted as given, e.g. "phone=123".
            var parameters = "phone=" + phone;
            return HttpResultHelper.Get("sms/register", parameters);
        }

        public static string GetMailVerificationCodeForRegister(string mail_url, string applyName)
        {
            var parameters = "mail=" + mail_url+ "&_sign=" + applyName;
            return HttpResultHelper.Get("mail/register", parameters);
        }

        /// <summary>
        /// 忘记密码验证码获取
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetSmsVerificationCodeForResetPassword(string phone)
        {
            var parameters = "phone=" + phone;
            return HttpResultHelper.Get("sms/resetPassword", parameters);
        }

        /// <summary>
        /// 忘记密码验证码获取
        /// </summary>
        public static string GetMailVerificationCodeForResetPassword(string mail_url, string applyName)
        {
            var parameters = "mail=" + mail_url + "&_sign=" + applyName;
            return HttpResultHelper.Get("mail/resetPassword", parameters);
        }

        /// <summary>
        /// 修改密码验证码获取
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string GetVerificationCodeForModifyPassword(string phone)
        {
            // Uses the same sms/resetPassword endpoint and query as
            // GetSmsVerificationCodeForResetPassword, so the two send identical requests.
            var parameters = "phone=" + phone;
            return HttpResultHelper.Get("sms/resetPassword", parameters);
        }

        public static string PostRegister(string account, string verify_code, string password, string name, string head_url, string invitation_uid = "")
        {
            // All six fields are in every request; invitation_uid defaults to an empty string and
            // is still sent.
            JObject postData = new JObject{
                {"account",new JValue(account) },
                {"verify_code",new JValue(verify_code) },
                {"password",new JValue(password) },
                {"name",new JValue(name) },
                {"head_url",new JValue(head_url) },
                {"invitation_uid",new JValue(invitation_uid) },
            };
            return HttpResultHelper.Post("register", postData.ToString());
        }

        /// <summary>
        /// 通过手机号修改密码
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="verify_code"></param>
        /// <param name="password"></param>
        /// <param name="password_confirmation"></param>
        /// <returns></returns>
        public static string PutResetPasswordByPhone(string phone, string verify_code, string password, string password_confirmation)
        {
            // Both passwords are sent as given; nothing here checks that they match.
            JObject postData = new JObject{
                {"phone",new JValue(phone) },
                {"verify_code",new JValue(verify_code) },
                {"password",new JValue(password) },
                {"password_confirmation",new JValue(password_confirmation) }
            };

            return HttpResultHelper.Put("profile/resetPasswordByPhone", postData.ToString());
        }

        /// <summary>
        /// 通过邮箱修改密码
        /// </summary>
        public static string PutResetPasswordByEmail(string email, string verify_code, string password, string password_confirmation)
        {
            // Same shape as the phone reset, keyed by email and sent to its own endpoint.
            JObject postData = new JObject{
                {"email",new JValue(email) },
                {"verify_code",new JValue(verify_code) },
                {"password",new JValue(password) },
                {"password_confirmation",new JValue(password_confirmation) }
            };

            return HttpResultHelper.Put("profile/resetPasswordByEmail", postData.ToString());
        }
    }
}
