/*
 * Reads the DescriptionAttribute text of an enum value through reflection, so enum values can show
 * display labels.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace UV_TransmittanceMeter.Tool
{
    /// <summary>
    /// 枚举工具类
    /// </summary>
    public static class EnumEx
    {
        /// <summary>
        /// 获取自定义枚举描述
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescription(this Enum value)
        {
            // The member is found by the value's name; an unnamed value such as a cast number
            // finds no member and ends in ToString.
            MemberInfo[] memberInfos = value.GetType().GetMember(value.ToString());

            if (memberInfos != null && memberInfos.Length > 0)
            {
                // 尝试获取DescriptionAttribute属性  
                object[] attributes = memberInfos[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    // Only the first DescriptionAttribute found on the member is used.
                    return ((DescriptionAttribute)attributes[0]).Description;
                }
            }

            // 如果没有找到DescriptionAttribute属性，则返回枚举名的ToString()  
            return value.ToString();
        }
    }
}
