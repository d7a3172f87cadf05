/*
 * Builds a localized "sample" label followed by the number zero-padded, e.g. 7 becomes 0007.
 */
using Globalization;

namespace UV_TransmittanceMeter.Domain
{
    public class UserCaseCreateSampleName
    {
        public static string Invoke(int number, int toalWidth = 4)
        {
            return $"{MultiLanguage.ToMultiLanguage("样品")}" + number.ToString($"D{toalWidth}");
        }
    }
}
