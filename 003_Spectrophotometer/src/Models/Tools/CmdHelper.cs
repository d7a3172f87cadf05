/*
 * Byte-level helpers for device frames: an 8-bit additive checksum, splitting a payload into
 * fixed-size chunks, and turning fixed-length text fields and second counts into .NET values.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Spectrophotometer.Models.Tools
{
    /// <summary>
    /// 指令帧辅助方法
    /// </summary>
    public static class CmdHelper
    {
        /// <summary>
        /// 校验和：整帧字节相加取低 8 位（调用时校验位仍为 0）
        /// </summary>
        public static byte Sum(byte[] frame)
        {
            byte sum = 0;
            // The byte addition wraps modulo 256 in the default unchecked context; for example,
            // 0xF0 plus 0x20 gives 0x10.
            foreach (var b in frame) sum += b;
            return sum;
        }

        /// <summary>
        /// 按 size 拆包，最后一包可以不足 size；空数据得到空列表
        /// </summary>
        public static void SubPackage(int size, byte[] data, out List<byte[]> packages)
        {
            packages = new List<byte[]>();
            // The offset advances by size, so size must be positive; for example, 10 bytes with
            // size 4 give chunks of 4, 4 and 2 bytes.
            for (int offset = 0; offset < data.Length; offset += size)
            {
                var package = new byte[Math.Min(size, data.Length - offset)];
                Array.Copy(data, offset, package, 0, package.Length);
                packages.Add(package);
            }
        }

        /// <summary>
        /// 定长字节字段转字符串，去掉两端的 0；null 得到空字符串
        /// </summary>
        public static string Bytes2String(byte[] bytes)
        {
            // Trim removes NUL characters only at the ends, so a NUL inside the field stays in the
            // string.
            return bytes == null ? string.Empty : Encoding.UTF8.GetString(bytes).Trim('\0');
        }

        /// <summary>
        /// Unix 时间戳（秒）转本地时间
        /// </summary>
        public static DateTime ConvertIntDateTime(int seconds)
        {
            // The epoch is built as UTC before the seconds are added, so ToLocalTime shifts the
            // result by the machine's time zone; for example, 3600 gives one hour past the epoch,
            // then converted to local time.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime();
        }
    }
}
