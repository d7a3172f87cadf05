/*
 * Decides whether the logged-in user holds a given authority: the ID is looked up in the list the
 * last login stored, and it counts only while its expiry is still in the future.
 */
using System;
using System.Collections.Generic;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Net;

namespace UV_TransmittanceMeter.Domain
{
    public class UseCaseAuthorityJudge
    {
        /// <summary>
        ///根据权限ID判断权限是否有效
        /// </summary>
        /// <param name="id">权限ID</param>
        public static bool Invoke(string id)
        {
            List<Authority> authorities = GlobalApi.Authorities;
            int index = authorities.FindIndex(x => x.Id == id);
            Authority authority = index >= 0 ? authorities[index] : null;

            // An unknown ID gives false, and so does an expiry at or before the local current
            // time.
            return authority != null && authority.ExpireIn > DateTime.Now;
        }
    }
}
