/*
 * Logs a user in against the server and stores the outcome in the process-wide GlobalApi state.
 * The account and password are posted as JSON, and the reply is turned into an error text via
 * HttpResultHelper, empty meaning success. On success the user profile and its role authorities
 * are parsed. Token, origin and authority list are overwritten on every call, success or not, and
 * are read by later web calls and by the authority check.
 */
using System;
using System.Collections.Generic;
using UV_TransmittanceMeter.Data.Entity;
using WebAPI;
using WebAPI.Tables;
using Authority = UV_TransmittanceMeter.Data.Entity.Authority;
using Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UV_TransmittanceMeter.Net
{
    class UserApi
    {
        #region -- 用户API --

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="account">账号</param>
        /// <param name="password">密码</param>
        /// <param name="user">用户基本信息</param>
        /// <returns>成功：空字符串，失败：错误信息</returns>
        public static string Login(string account, string password, out User user)
        {
            // A fresh User and an empty list are the defaults, so a failed login replaces the
            // stored token, origin and authorities with these.
            user = new User();
            List<Authority> authorities = new List<Authority>();

            JObject json = new JObject();
            json.Add("account", new JValue(account));
            json.Add("password", new JValue(password));
            string jsonStr = json.ToString();

            string retStr = HttpTool.Post(GlobalApi.ServerUrl + "api/login", jsonStr,
                GlobalApi.Platform, MultiLanguage.GetStrLanguage(),
                GlobalApi.UserToken, GlobalApi.Origin);
            if (!string.IsNullOrEmpty(retStr))
            {
                JObject retJson = JObject.Parse(retStr);

                // ResultHandle yields an empty string on success; any error text is then
                // translated for display.
                retStr = HttpResultHelper.ResultHandle(retJson);
                if (!string.IsNullOrEmpty(retStr))
                {
                    retStr = MultiLanguage.ToMultiLanguage(retStr);
                }
                if (string.IsNullOrEmpty(retStr) && (retJson["data"] != null))
                {
                    string jsonUser = retJson["data"].ToString();
                    user = JsonConvert.DeserializeObject<User>(jsonUser, new JsonSerializerSettings()
                    { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore });
                    // Each entry under data.role.role_authorities becomes an Authority. expire_in
                    // is parsed with DateTime.Parse under the current culture, and a missing node
                    // throws here.
                    foreach (var item in retJson["data"]["role"]["role_authorities"] as JArray)
                    {
                        Authority authority = new Authority();
                        authority.Id = item["authority"]["authority"].ToString();
                        authority.Name = item["authority"]["name"].ToString();
                        authority.ExpireIn = DateTime.Parse(item["authority"]["expire_in"].ToString());
                        authorities.Add(authority);
                    }
                }
            }

            // This runs on every path, so the globals always reflect the last login attempt.
            GlobalApi.UserToken = user.token;
            GlobalApi.Origin = user.origin;
            GlobalApi.Authorities = authorities;
            return retStr;
        }
        #endregion
    }
}
