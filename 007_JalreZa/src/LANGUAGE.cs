/*
 * Translates a single string between Japanese and the current non-Japanese language by exact
 * whole-string lookup, returning the input unchanged when no entry matches or the language check
 * finds Japanese. Each language keeps a pair of static dictionaries, Japanese-to-target and
 * target-to-Japanese, built once from the lines returned by its list method and reused on later
 * calls. The language checks run in a fixed order: Simplified Chinese, Traditional Chinese,
 * Japanese, Spanish, and then English as the fallback.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class LANGUAGE
    {
        public const string FOLDERNAME = "LANGUAGE";
        public const string FOLDERNAME_BACKUP = "Backup";
        public const string TEXTFILE_JAtoEN = "CouldNotWord_en.txt";
        public const string TEXTFILE_JAtoZH_hans = "CouldNotWord_zh_Hans.txt";
        public const string TEXTFILE_JAtoZH_hant = "CouldNotWord_zh_Hant.txt";
        public const string TEXTFILE_JAtoES = "CouldNotWord_es.txt";

        /// <summary>
        /// Each field stays null until the first call that picks its language, and the same call
        /// fills its reverse partner; both are then kept for the rest of the process.
        /// </summary>
        private static Dictionary<string, string> dic_jaTOen;
        private static Dictionary<string, string> dic_jaTOes;
        private static Dictionary<string, string> dic_jaTOzh_hans;
        private static Dictionary<string, string> dic_jaTOzh_hant;
        private static Dictionary<string, string> dic_enTOja;
        private static Dictionary<string, string> dic_esTOja;
        private static Dictionary<string, string> dic_zh_hansTOja;
        private static Dictionary<string, string> dic_zh_hantTOja;

        /// <summary>
        /// TOjapanese picks the lookup direction; err_使用停止 is never read here, and a null text
        /// makes ContainsKey throw an ArgumentNullException.
        /// </summary>
        public static string language_translation(bool TOjapanese, string text, string err_使用停止)
        {
            // Any miss falls through to this, so the caller gets back the text it passed in.
            string result = text;
            List<string> txt = new List<string>();

            Dictionary<string, string> dic_PRO = new Dictionary<string, string>();
            Dictionary<string, string> dic_GEN = new Dictionary<string, string>();
            if (isChineseSimplified())
            {
                txt = JAtoZH_hans();

                // The map pair is rebuilt from scratch if either map is null, so the two
                // directions cannot drift apart.
                if (dic_jaTOzh_hans == null || dic_zh_hansTOja == null)
                {
                    dic_jaTOzh_hans = new Dictionary<string, string>();
                    dic_zh_hansTOja = new Dictionary<string, string>();
                    for (int i = 0; i <= txt.Count - 1; i += 1)
                    {
                        try
                        {
                            // Each line names its own delimiter in its first character, so
                            // "/猫/cat" splits "猫/cat" on '/' into ["猫","cat"]; fields past the
                            // second are ignored.
                            string[] t = txt[i].Substring(1).Split(txt[i].Substring(0, 1).ToCharArray());
                            dic_jaTOzh_hans[t[0]] = t[1];
                            // When two Japanese entries share one translation, the later line wins
                            // in the reverse map.
                            dic_zh_hansTOja[t[1]] = t[0];
                        }
                        catch
                        {

                        }
                    }
                }
                dic_PRO = dic_jaTOzh_hans;
                dic_GEN = dic_zh_hansTOja;
            }
            else if (isChineseTraditional())
            {
                txt = JAtoZH_hant();

                if (dic_jaTOzh_hant == null || dic_zh_hantTOja == null)
                {
                    dic_jaTOzh_hant = new Dictionary<string, string>();
                    dic_zh_hantTOja = new Dictionary<string, string>();
                    for (int i = 0; i <= txt.Count - 1; i += 1)
                    {
                        try
                        {
                            string[] t = txt[i].Substring(1).Split(txt[i].Substring(0, 1).ToCharArray());
                            dic_jaTOzh_hant[t[0]] = t[1];
                            dic_zh_hantTOja[t[1]] = t[0];
                        }
                        catch
                        {

                        }

                    }
                }
                dic_PRO = dic_jaTOzh_hant;
                dic_GEN = dic_zh_hantTOja;
            }
            else
            {

                // Japanese needs no table, so this returns before any list is read or any map is
                // built.
                if (isJapanese())
                {
                    return text;
                }
                else if (isSpain())
                {
                    txt = JAtoES();

                    if (dic_jaTOes == null || dic_esTOja == null)
                    {
                        dic_jaTOes = new Dictionary<string, string>();
                        dic_esTOja = new Dictionary<string, string>();
                        for (int i = 0; i <= txt.Count - 1; i += 1)
                        {
                            try
                            {
                                string[] t = txt[i].Substring(1).Split(txt[i].Substring(0, 1).ToCharArray());
                                dic_jaTOes[t[0]] = t[1];
                                dic_esTOja[t[1]] = t[0];
                            }
                            catch
                            {

                            }

                        }
                    }
                    dic_PRO = dic_jaTOes; dic_GEN = dic_esTOja;
                }
                else
                {
                    // Any language not matched above gets the English tables.
                    txt = JAtoEN();

                    if (dic_jaTOen == null || dic_enTOja == null)
                    {
                        dic_jaTOen = new Dictionary<string, string>();
                        dic_enTOja = new Dictionary<string, string>();
                        for (int i = 0; i <= txt.Count - 1; i += 1)
                        {
                            try
                            {
                                string[] t = txt[i].Substring(1).Split(txt[i].Substring(0, 1).ToCharArray());
                                dic_jaTOen[t[0]] = t[1];
                                dic_enTOja[t[1]] = t[0];
                            }
                            catch
                            {

                            }

                        }
                    }
                    dic_PRO = dic_jaTOen; dic_GEN = dic_enTOja;
                }
            }

            // The maps in use are the static maps, not copies, so all later calls share the same
            // contents.
            if (TOjapanese)
            {
                if (dic_GEN.ContainsKey(text))
                {
                    result = dic_GEN[text];
                }
            }
            else
            {
                if (dic_PRO.ContainsKey(text))
                {
                    result = dic_PRO[text];
                }
            }
            return result;

        }

    }
}
