/*
 * Sends a RefractionCalibrationRecord as JSON either to create a calibration record, with the out
 * uid filled by HttpResultHelper.Post, or to update the record whose uid is appended to the path.
 * Both use default serializer settings, so null properties are sent as null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;

namespace WebAPI
{
    /// <summary>
    /// 设备折射率校准记录表
    /// </summary>
    public static class RefractionCalibrationApi
    {
        /// <summary>
        /// 添加设备折射率校准记录
        /// </summary>
        /// <returns></returns>
        public static string PostCalibrationRecord(RefractionCalibrationRecord data, out string uid)
        {
            string postRequest = JsonConvert.SerializeObject(data);
            return HttpResultHelper.Post("pms/calibration_record", postRequest, out uid);
        }

        /// <summary>
        /// 编辑设备折射率校准记录
        /// </summary>
        /// <returns></returns>
        public static string PutCalibrationRecord(string uid, RefractionCalibrationRecord data)
        {
            string postRequest = JsonConvert.SerializeObject(data);
            // Example: uid "abc" targets "pms/calibration_record/abc".
            return HttpResultHelper.Put("pms/calibration_record/" + uid, postRequest);
        }
    }    
}
