using System;
using System.Globalization;


namespace UV_TransmittanceMeter.Tool
{
    /// <summary>
    /// Shared "yyyy-MM-dd HH:mm:ss" conversions, used in both directions.
    /// </summary>
    public static class TimeFormat
    {
        /// <summary>
        /// 日期格式
        /// </summary>
        public static string FORMAT_TIME = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 转为时间格式字符串，格式：yyyy-MM-dd HH:mm:ss
        /// </summary>
        /// <param name="dateTimeOffset"></param>
        /// <returns></returns>
        public static string ToStrTime(this DateTimeOffset dateTimeOffset)
        {
            // Uses the current culture, so date separators follow that culture, unlike the parsing
            // below.
            return dateTimeOffset.ToString(FORMAT_TIME);
        }

        /// <summary>
        /// 转为 DateTimeOffset
        /// </summary>
        /// <param name="time">日期字符串 “格式：yyyy-MM-dd HH:mm:ss”</param>
        /// <returns></returns>
        public static DateTimeOffset ToDateTimeOffset(this string time)
        {
            // Throws FormatException if the string does not match the format exactly, for example
            // when seconds are missing.
            return DateTimeOffset.ParseExact(time, FORMAT_TIME, CultureInfo.InvariantCulture);
        }
    }
}
