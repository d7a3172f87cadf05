using System.Collections.Generic;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Net
{
    /// <summary>
    /// Process-wide session state shared by all web calls.
    /// </summary>
    public static class GlobalApi
    {
        /// <summary>
        /// 平台
        /// </summary>
        public static string Platform { get; set; }="uv_upf";
        /// <summary>
        /// 是否调试模式
        /// </summary>
        public static bool IsDebug { get; set; }


        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string ServerUrl
        {
            // IsDebug switches every request between the test server and the production server.
            get
            {
                return IsDebug ?"https://test.colormeter.example/":  "https://colormeter.example/";
            }
        }
        /// <summary>
        /// 用户token
        /// </summary>
        public static string UserToken { get; set; }
        /// <summary>
        /// Origin
        /// </summary>
        public static string Origin { get; set; }
        /// <summary>
        /// 权限列表
        /// </summary>
        public static List<Authority> Authorities { get; set; }=new List<Authority>();

    }
}
