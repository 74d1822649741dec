/*
 * Checks that language_translation follows CurrentUICulture, and which strings join the
 * could-not-translate list. Each case sets the UI culture, translates one way, and restores the
 * previous culture afterwards.
 */
using System.Globalization;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class TranslationTests
    {
        [Theory]
        [InlineData("fr-FR", false, "続行", "Continue", false)]
        [InlineData("fr-FR", true, "Continue", "続行", false)]
        [InlineData("es-ES", false, "保存された運動", "Deportes guardados", false)]
        [InlineData("es-ES", false, "一価不飽和脂肪酸(g)", "Ácido graso monoinsaturado (g)", false)]
        [InlineData("fr-FR", false, "未訳の文字列Ω", "未訳の文字列Ω", true)]
        [InlineData("ja-JP", false, "未訳の文字列Ж", "未訳の文字列Ж", false)]
        public void TranslationAndTheCouldNotTranslateList(string culture, bool toJapanese, string text, string expected, bool listed)
        {
            CultureInfo before = CultureInfo.CurrentUICulture;
            try
            {
                // The target language comes from the UI culture set here.
                CultureInfo.CurrentUICulture = new CultureInfo(culture);
                Assert.Equal(expected, GENERIC.STRING.language_translation(toJapanese, text));
                // An untranslated string comes back unchanged under both cultures but is listed
                // only under fr-FR.
                Assert.Equal(listed, GENERIC.STRING.クlanguage_translation_CouldNotTranslate.Contains(text));
            }
            finally
            {
                // Restoring the culture keeps it from leaking into other tests on this thread.
                CultureInfo.CurrentUICulture = before;
            }
        }
    }
}
