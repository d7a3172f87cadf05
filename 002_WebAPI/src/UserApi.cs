/*
 * Logs in with account and password and, when the call reports no error, stores the returned token
 * and origin in GlobalApi's shared static properties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;
using System.Security.Cryptography;
using WebAPI.Enums;

namespace WebAPI
{
    public partial class UserApi
    {
        public static string PostLogin(string account, string password, out User user)
        {
            // Starts as an empty User, so callers get a non-null object even when login fails.
            user = new User();
            JObject postData = new JObject{
                {"account",new JValue(account) },
                {"password",new JValue(password) }
            };
            string result = HttpResultHelper.Post("login", postData.ToString(), out var data);
            if (string.IsNullOrEmpty(result))
            {
                // Unknown JSON fields and null values are skipped while mapping the response onto
                // User.
                user = JsonConvert.DeserializeObject<User>(data, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                    MissingMemberHandling = MissingMemberHandling.Ignore
                });
                // Deserialize gives null for a "null" body; GlobalApi then keeps its previous
                // token and origin.
                if (user != null)
                {
                    GlobalApi.UserToken = user.token;
                    GlobalApi.Origin = user.origin;
                }
            }

            return result;
        }
    }
}
