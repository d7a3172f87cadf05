using System.Collections.Generic;
using UV_TransmittanceMeter.Data.Entity;

namespace UV_TransmittanceMeter.Net
{
    /// <summary>
    /// Process-wide session state shared by all web calls: platform, debug flag, server URL, token and
    /// origin are WebAPI.GlobalApi's, so the library's calls carry what the login stored.
    /// </summary>
    public static class GlobalApi
    {
        static GlobalApi() { Platform = "uv_upf"; }
        /// <summary>
        /// 平台
        /// </summary>
        public static string Platform { get => WebAPI.GlobalApi.Platform; set => WebAPI.GlobalApi.Platform = value; }
        /// <summary>
        /// 是否调试模式
        /// </summary>
        public static bool IsDebug { get => WebAPI.GlobalApi.IsDebug; set => WebAPI.GlobalApi.IsDebug = value; }


        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string ServerUrl
        {
            // The library's: UVTM_SERVER_URL when set, else the test or production server by IsDebug.
            get
            {
                return WebAPI.GlobalApi.ServerUrl;
            }
        }
        /// <summary>
        /// 用户token
        /// </summary>
        public static string UserToken { get => WebAPI.GlobalApi.UserToken; set => WebAPI.GlobalApi.UserToken = value; }
        /// <summary>
        /// Origin
        /// </summary>
        public static string Origin { get => WebAPI.GlobalApi.Origin; set => WebAPI.GlobalApi.Origin = value; }
        /// <summary>
        /// 权限列表
        /// </summary>
        public static List<Authority> Authorities { get; set; }=new List<Authority>();

    }
}
