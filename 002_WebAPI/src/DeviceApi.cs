/*
 * Looks up a device record and reads or stores one device setting through the pms endpoints of
 * HttpResultHelper. The two lookups treat an empty result string as success, only then parse the
 * out data text as a JSON object, and otherwise leave their out value null. GetDeviceSetting picks
 * the concrete DeviceSetting subclass from the requested type. PostDeviceSetting sends a setting
 * back as JSON text inside the request, with the platform taken from GlobalApi.Platform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebAPI.Tables;
using WebAPI.Enums;

namespace WebAPI
{
    public class DeviceApi
    {
        /// <summary>
        /// 获取设备
        /// </summary>
        /// <param name="chipSn"></param>
        /// <param name="internalNumber"></param>
        /// <param name="serialNumber"></param>
        /// <param name="deviceInfo"></param>
        /// <returns></returns>
        public static string GetWebDeviceInfo(string chipSn, string internalNumber, string serialNumber, out WebDeviceInfo deviceInfo)
        {
            // Each identifier is sent as a one-element array, e.g. chip_sn "A1" becomes ["A1"].
            JObject postparam = new JObject{
                    {"chip_sn", new JArray(chipSn) },
                    {"internal_number", new JArray(internalNumber) },
                    {"serial_number", new JArray(serialNumber) }
                };
            string result = HttpResultHelper.Post("pms/device/search", postparam.ToString(), out var data);
            // Set before the result is checked so that every failure path leaves it null.
            deviceInfo = null;
            if (string.IsNullOrEmpty(result))
            {
                var deviceInfoJObject = JObject.Parse(data);
                if (deviceInfoJObject["data"] != null)
                {
                    // The list is read from the response's "data" field; when several devices
                    // match only the first is returned, and an empty list gives null.
                    var deviceInfos = JsonConvert.DeserializeObject<List<WebDeviceInfo>>(deviceInfoJObject["data"].ToString());
                    deviceInfo = deviceInfos?.FirstOrDefault();
                }
            }
            return result;
        }

        public static string GetDeviceSetting(string chipSn, string internalNumber, string serialNumber, EnumDeviceSettingType deviceSettingType, out DeviceSetting deviceSetting)
        {
            // Unlike the device search, the identifiers go as plain values and only the type is a
            // one-element array, e.g. {"type":[n]} with n the enum's integer value.
            JObject postparam = new JObject{
                    {"chip_sn", new JValue(chipSn) },
                    {"internal_number", new JValue(internalNumber) },
                    {"serial_number", new JValue(serialNumber) },
                    {"type", new JArray((int)deviceSettingType) }
                };
            string result = HttpResultHelper.Post("pms/device_setting/search", postparam.ToString(), out var data);
            deviceSetting = null;
            if (string.IsNullOrEmpty(result))
            {
                var settingInfo = JObject.Parse(data);
                // The setting is read from a top-level "value" field; when that field is missing
                // the setting stays null even though the result string is empty.
                if (settingInfo["value"] != null)
                {
                    // Each supported type maps to its own subclass; any other type throws
                    // NotImplementedException, but only when the response carried a value.
                    switch (deviceSettingType)
                    {
                        case EnumDeviceSettingType.CaliberInfo:
                            deviceSetting = JsonConvert.DeserializeObject<DeviceSettingCaliberInfo>(settingInfo["value"].ToString());
                            break;
                        case EnumDeviceSettingType.WaveLengthInfo:
                            deviceSetting = JsonConvert.DeserializeObject<DeviceSettingWaveLengthInfo>(settingInfo["value"].ToString());
                            break;
                        case EnumDeviceSettingType.FixedWaveLengthInfo:
                            deviceSetting = JsonConvert.DeserializeObject<DeviceSettingFixedWaveLength>(settingInfo["value"].ToString());
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 设备设置
        /// </summary>
        /// <param name="deviceSetting"></param>
        /// <returns></returns>
        public static string PostDeviceSetting(string deviceUid, DeviceSetting deviceSetting)
        {
            // sync_time is DateTime.Now formatted in the current culture, and value holds the
            // whole setting serialized to JSON text as a string field.
            JObject postparam = new JObject{
                    {"pms_devices_uid", new JValue(deviceUid) },
                    {"platforms", new JValue(GlobalApi.Platform) },
                    {"type", new JValue(deviceSetting.Type) },
                    {"sync_time", new JValue(DateTime.Now.ToString()) },
                    {"value", new JValue(JsonConvert.SerializeObject(deviceSetting)) }
                };

            return HttpResultHelper.Post("pms/device_setting/store", postparam.ToString());
        }
    }
}
