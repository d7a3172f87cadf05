/*
 * Shared base for table models; both timestamps default to local time at construction.
 */
using System;

namespace WebAPI.Tables
{
    public class BaseModel
    {
        public long? id { get; set; }
        public string uid { get; set; }
        public DateTime created_at { get; set; } = DateTime.Now;
        public DateTime updated_at { get; set; } = DateTime.Now;
    }
}
