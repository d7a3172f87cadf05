/*
 * In-memory form of a language file as XmlSerializer reads it: a flat list of key and text pairs,
 * which MultiLanguage searches linearly.
 */
using System.Collections.Generic;

namespace Globalization
{
    /// <summary>
    /// 一种语言的全部文本：界面文本以中文原文为键，窗体标题以窗体Name为键，服务器错误码以数字为键
    /// </summary>
    public class LanguageLibrary
    {
        public List<FormItem> Forms { get; set; } = new List<FormItem>();
    }

    public class FormItem
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
