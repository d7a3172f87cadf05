/*
 * Holds one device record as exchanged with the web service: identifiers, device code and creating
 * user.
 */
namespace WebAPI.Tables
{
    public class WebDeviceInfo
    {
        public string uid { get; set; }
        public string internal_number { get; set; }
        public string chip_sn { get; set; }
        public int device_code { get; set; }
        public string create_user_id { get; set; }
        public string create_user_name { get; set; }
    }
}
