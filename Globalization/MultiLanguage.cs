/*
 * Looks up display text for the current language. Keys are searched in the GlobalLanguage library,
 * which is loaded on first use from an XML file in the Language folder beside the program. Keys
 * with no match come back unchanged. Numeric codes with no entry fall back to a translated,
 * formatted template. The extension class lets any string be translated by calling ToMultiLanguage
 * on it.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Globalization
{
    /// <summary>
    /// 多语言文本转换
    /// </summary>
    public static class MultiLanguage
    {
        /// 语言文件所在目录（程序目录下的 Language）
        private static readonly string LanguageDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");

        /// 按当前语言转换文本，找不到时原样返回
        public static string ToMultiLanguage(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return key;
            }
            // Find returns the first match, so with duplicate keys the earliest entry wins; each
            // call scans the whole list.
            FormItem item = GlobalLanguage.LanguageLibrary.Forms.Find(x => x.Key == key);
            return item?.Value ?? key;
        }

        /// 服务器错误码转换为提示文本
        public static string ToMultiLanguage(int code)
        {
            string key = code.ToString();
            string text = ToMultiLanguage(key);
            // A code counts as unmatched when the lookup returns its own text; for example, 500
            // with no entry gives the template formatted with 500. An entry whose value equals its
            // key is treated the same way.
            return text == key ? string.Format(ToMultiLanguage("请求失败({0})"), code) : text;
        }

        /// 请求头使用的语言名称
        public static string GetStrLanguage()
        {
            return GetStrLanguage(GlobalLanguage.Language);
        }

        /// 读取语言文件；文件不存在时返回空文本库
        public static LanguageLibrary ReadLanguageXml(EnumLanguage language)
        {
            // For example, EN reads en-US.xml, and every other value reads zh-CN.xml.
            string path = Path.Combine(LanguageDirectory, GetStrLanguage(language) + ".xml");
            if (!File.Exists(path))
            {
                return new LanguageLibrary();
            }
            using (FileStream stream = File.OpenRead(path))
            {
                // A file that exists but is malformed makes Deserialize throw, and this method
                // lets the exception pass to the caller.
                return (LanguageLibrary)new XmlSerializer(typeof(LanguageLibrary)).Deserialize(stream) ?? new LanguageLibrary();
            }
        }

        private static string GetStrLanguage(EnumLanguage language)
        {
            return language == EnumLanguage.EN ? "en-US" : "zh-CN";
        }
    }

    /// <summary>
    /// 字符串扩展："中文".ToMultiLanguage()
    /// </summary>
    public static class MultiLanguageExtensions
    {
        public static string ToMultiLanguage(this string key)
        {
            return MultiLanguage.ToMultiLanguage(key);
        }
    }
}
