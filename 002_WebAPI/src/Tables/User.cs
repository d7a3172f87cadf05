/*
 * Plain data model for a user account that does not inherit BaseModel. Its constructor and
 * initializers give new instances a non-null role and expired_at. Its created_at and updated_at
 * start at DateTime's default value, not the current time.
 */
using System;

namespace WebAPI.Tables
{
    public class User
    {
        public User()
        {
            role = new Role();
        }
        public UserExpired expired_at { get; set; } = new UserExpired();
        public string parent_account { get; set; }
        public string parent_name { get; set; }
        public string uid { get; set; }
        public string account { get; set; }
        public string password { get; set; }
        public string hash_password { get; set; }
        public string name { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string role_uid { get; set; }
        public string role_name { get; set; }
        public string invitation_uid { get; set; }
        public string parent_user_uid { get; set; }
        public string user_group_uid { get; set; }
        public string token { get; set; }
        public string head_url { get; set; }
        public int state { get; set; }
        public string state_name { get; set; }
        public string remark { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        /// <summary>
        /// Unlike created_at and updated_at, deletion time is held as a string.
        /// </summary>
        public string deleted_at { get; set; }
        public Role role { get; set; }
        public string origin { get; set; }
        /// <summary>
        /// Nullable, so a missing trial expiry is distinct from any date.
        /// </summary>
        public DateTime? trial_expire_in { get; set; }
    }

    /// <summary>
    /// Holds expiration time as a string that starts empty rather than null.
    /// </summary>
    public class UserExpired
    {
        public string ColorMatch_ExpirationTime { get; set; } = string.Empty;
    }
}
