/*
 * Checks that languagestring.str picks the text for the current UI culture, with French expected
 * to fall back to English, and swaps CurrentUICulture for each case.
 */
using System.Globalization;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class LanguageTests
    {
        [Theory]
        [InlineData("ja-JP", "はい")]
        [InlineData("zh-CN", "是")]
        [InlineData("zh-TW", "是的")]
        [InlineData("es-ES", "sí")]
        [InlineData("fr-FR", "yes")]
        public void LanguagestringPicksTheUiLanguage(string culture, string expected)
        {
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                var text = new languagestring { Japanese = "はい", English = "yes", ChineseSimplified = "是", ChineseTraditional = "是的", Spain = "sí" };
                Assert.Equal(expected, text.str());
            }
            finally
            {
                // Restoring in finally keeps the swapped culture from leaking into later tests,
                // even when the assertion fails.
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
