/*
 * Holds the process-wide language and lazily loads its text library. Changing Language to a
 * different value drops the cached library, so the next read loads the new language's file.
 */
namespace Globalization
{
    /// <summary>
    /// 当前语言及其文本库
    /// </summary>
    public static class GlobalLanguage
    {
        private static EnumLanguage _language = EnumLanguage.ZH;
        private static LanguageLibrary _languageLibrary;

        public static EnumLanguage Language
        {
            get => _language;
            set
            {
                if (value != _language)
                {
                    _languageLibrary = null;
                }
                _language = value;
            }
        }

        /// 未设置时按当前语言读取
        public static LanguageLibrary LanguageLibrary
        {
            get => _languageLibrary ?? (_languageLibrary = MultiLanguage.ReadLanguageXml(_language));
            // Assigning a library directly overrides file loading until Language changes to
            // another value.
            set => _languageLibrary = value;
        }
    }
}
