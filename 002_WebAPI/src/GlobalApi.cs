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
        /// 服务器URL
        /// </summary>
        internal static String ServerUrl
        {
            get
            {
                if (IsDebug)
                {
                    // Only the test and production hosts are chosen here; every request path is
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
        internal static string UserToken { get; set; }

        /// <summary>
        /// 后端返回origin
        /// </summary>
        internal static string Origin { get; set; }
    }
}
