/*
 * Because the Chinese aliases share 0, ToString on that value may give any one of them.
 */
namespace Globalization
{
    /// <summary>
    /// 界面语言；中文的几个名称是同一个值
    /// </summary>
    public enum EnumLanguage
    {
        中文 = 0,
        ZH_CN = 0,
        ZhCn = 0,
        ZH = 0,
        EN = 1,
    }
}
