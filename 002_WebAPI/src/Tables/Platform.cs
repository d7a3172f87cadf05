/*
 * Platform table model that adds a name and an integer code to the BaseModel fields.
 */
namespace WebAPI.Tables
{
    public class Platform : BaseModel
    {
        /// <summary>
        /// 平台名称
        /// </summary>
        public string name { get; set; }
        public int code { get; set; }
    }
}
