using System;

namespace WebAPI
{
    /// <summary>
    /// api回调
    /// </summary>
    public class ApiCallback
    {
        /// <summary>
        /// 接口过期回调
        /// </summary>
        public static Action<string> InterfaceExpirationCallback;
    }
}
