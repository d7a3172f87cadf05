using System;
using WebAPI.Tables;

namespace WebAPI
{
    public class GlobalApi
    {
        /// <summary>
        /// 是否是测试环境
        /// </summary>
        public  static bool IsDebug = false;

        /// <summary>
        /// 服务器URL：环境变量 UVTM_SERVER_URL（如 http://127.0.0.1:5080/，带结尾的 /）设置时用它，否则用下面的主机
        /// </summary>
        public static String ServerUrl
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("UVTM_SERVER_URL");
                if (!string.IsNullOrEmpty(url))
                {
                    return url;
                }
                if (IsDebug)
                {
                    // Without the setting only the test and production hosts are chosen; every request path is
                    // appended to this base, so it must keep its trailing slash.
                    return "https://test.colormeter.example/";
                }
                else
                {
                    return "https://colormeter.example/";
                }
            }
        }

        /// <summary>
        /// 平台ID
        /// </summary>
        public static string Platform { get; set; }

        /// <summary>
        /// 后端返回token
        /// </summary>
        public static string UserToken { get; set; }

        /// <summary>
        /// 后端返回origin
        /// </summary>
        public static string Origin { get; set; }
    }
}
