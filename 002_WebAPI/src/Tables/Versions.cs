/*
 * Data model for a released application version. [Serializable] lets runtime serializers that
 * require the attribute handle it. Both timestamps default to DateTime's default value.
 */
using System;

namespace WebAPI.Tables
{
    [Serializable]
    public class Versions
    {
        public string user_account { get; set; }
        public string user_name { get; set; }
        public string uid { get; set; }
        public string name { get; set; }
        public string icon { get; set; }
        public int platform { get; set; }
        public string origin { get; set; }
        public string version { get; set; }
        public string download_url { get; set; }
        public string download_url2 { get; set; }
        public string log { get; set; }
        public int build { get; set; }
        public string deleted_at { get; set; }
        public string remark { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public int update_model { get; set; }
        /// <summary>
        /// Holds a full Platform record alongside the integer platform field; nothing here keeps
        /// the two in sync.
        /// </summary>
        public Platform pf { get; set; }
    }
}
