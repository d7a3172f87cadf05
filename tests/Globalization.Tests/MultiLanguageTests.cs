/*
 * Checks the globalization layer: setting the shared GlobalLanguage.Language switches what
 * ToMultiLanguage returns, and HttpResultHelper.ResultHandle turns a server answer envelope into
 * the text shown to the user. Tests that change the language set it back to ZH in finally, so
 * later tests start from the same state.
 */
using Globalization;
using Newtonsoft.Json.Linq;
using WebAPI;
using Xunit;

namespace Globalization.Tests
{
    /// <summary>
    /// xUnit runs tests of one collection one after another, so tests that change the static
    /// language never overlap.
    /// </summary>
    [Collection("Language")]
    public class MultiLanguageTests
    {
        [Fact]
        public void SwitchingLanguageChangesText()
        {
            try
            {
                GlobalLanguage.Language = EnumLanguage.ZH;
                Assert.Equal("保存", "保存".ToMultiLanguage());
                GlobalLanguage.Language = EnumLanguage.EN;
                Assert.Equal("Save", "保存".ToMultiLanguage());
                // A key with no entry comes back unchanged.
                Assert.Equal("no such key", MultiLanguage.ToMultiLanguage("no such key"));
                Assert.Equal("en-US", MultiLanguage.GetStrLanguage());
            }
            finally
            {
                GlobalLanguage.Language = EnumLanguage.ZH;
            }
        }

        [Theory]
        [InlineData("{\"error_code\":0,\"message\":\"ok\",\"data\":null}", null)]
        [InlineData("{\"error_code\":\"invalid\",\"message\":\"bad input\",\"data\":{\"phone\":[\"phone taken\"]}}", "phone taken")]
        [InlineData("{\"error_code\":\"invalid\",\"message\":\"bad input\"}", "bad input")]
        public void ErrorEnvelopeBecomesUserMessage(string json, string expected)
        {
            // Code 0 gives null; a field's first text in data wins over message, which is used
            // when data is absent.
            Assert.Equal(expected, HttpResultHelper.ResultHandle(JObject.Parse(json)));
        }

        [Fact]
        public void NumericErrorCodeIsTranslated()
        {
            try
            {
                GlobalLanguage.Language = EnumLanguage.EN;
                string known = HttpResultHelper.ResultHandle(JObject.Parse("{\"error_code\":504,\"message\":\"x\"}"));
                Assert.False(string.IsNullOrEmpty(known));
                Assert.NotEqual("504", known);
                // An unknown numeric code still yields text that carries the number.
                Assert.Contains("12345", HttpResultHelper.ResultHandle(JObject.Parse("{\"error_code\":12345,\"message\":\"x\"}")));
            }
            finally
            {
                GlobalLanguage.Language = EnumLanguage.ZH;
            }
        }
    }
}
