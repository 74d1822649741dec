/*
 * Reads the current UI culture as a short language code, and offers yes/no checks for Japanese,
 * Traditional or Simplified Chinese, and Spanish. Each check reads the culture again at the time
 * of the call.
 */
using System;
using System.Globalization;

namespace JalreZa
{
    public static partial class LANGUAGE
    {
        /**
        最新の言語情報 取得
        **/
        static String ISO639_1_text()
        {
            var cultureInfo = CultureInfo.CurrentUICulture;
            String lang = cultureInfo.TwoLetterISOLanguageName; // ↑ 中国語はzh-hansかzh-Hantで帰ってくるので違うようにする
            // Only Chinese uses the parent culture's name, so the result may carry a script subtag
            // rather than two letters.
            if (lang != null && lang.Equals("zh")) lang = cultureInfo.Parent.ToString();
            return lang;
        }


        public static bool isJapanese()
        {
            if (LANGUAGE.ISO639_1_text().Equals("ja")) return true;
            return false;
        }

        public static bool isChineseTraditional()
        {
            // The comparison is exact and case-sensitive, so "zh-hant" would not match.
            if (LANGUAGE.ISO639_1_text().Equals("zh-Hant")) return true;
            return false;
        }

        public static bool isChineseSimplified()
        {
            if (LANGUAGE.ISO639_1_text().Equals("zh-Hans")) return true;
            return false;
        }

        public static bool isSpain()
        {
            if (LANGUAGE.ISO639_1_text().Equals("es")) return true;
            return false;
        }
    }
}
