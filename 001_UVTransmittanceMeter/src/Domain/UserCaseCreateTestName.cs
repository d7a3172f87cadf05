/*
 * Builds a localized "test" label followed by the number zero-padded, e.g. 12 becomes 0012.
 */
using Globalization;

namespace UV_TransmittanceMeter.Domain
{
    public class UserCaseCreateTestName
    {
        public static string Invoke(int number, int toalWidth = 4)
        {
            return $"{MultiLanguage.ToMultiLanguage("测试")}" + number.ToString($"D{toalWidth}");
        }
    }
}
