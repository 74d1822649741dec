/*
 * Stores exercise records in a DATABASE.textbag. Each integer key row has plaintext identifying
 * text, a password hash, and two encrypted columns holding arrays of minmaxdbl ranges for minutes
 * and kcal. A row is created first, which fixes its key and its password hash. function.add and
 * function.item then recompute the hash from the key and password, and they return false or err
 * unless it equals the stored one. Values pass through two text layers before encryption: each
 * range becomes four delimited numbers, and an array joins those strings with another delimiter.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class PROTECT_SPORTS
    {
        /// <summary>
        /// Header line for a new table: an empty first cell over KEYCOLUMN 0, then the four column
        /// titles, joined by commas.
        /// </summary>
        public const string DEFAULT
            = "," + TITLE_識別用平文 + "," + TITLE_時間minutes
            + "," + TITLE_消費カロリーkcal + "," + TITLE_パスワードハッシュ;
        private const string TITLE_識別用平文 = "識別用平文";

        private const string TITLE_パスワードハッシュ = "パスワードハッシュ";
        private const string TITLE_時間minutes = "時間（分）minmax";
        private const string TITLE_消費カロリーkcal = "消費カロリー（kcal）minmax";
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const int TITLEROW = 0;
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        public const string OUTSTRING = "☆";
        public const string OUTSTRING2 = "＊";
        public const string FOLDERNAME = "PROTECT_SPORTS";
        public const string FILENAME = "PROTECT_SPORTS.csv";

        public const string BACKUP_FOLDERNAME = "Backup";

        public const string BACKUP_FILENAME = "PROTECT_SPORTS.csv";
        private static class function
        {
            public static int 行を作成しPWを定義_返り値は作成した行のキー列(DATABASE.textbag obj, string 識別用平文, string password)
            {
                // Keys start at KEYCOLUMN + 1 = 1 and are raised past every existing key. For
                // example, keys {2, 7} give 8, and an empty table gives 1.
                int key = PROTECT_SPORTS.KEYCOLUMN + 1;
                int[] keys = obj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    key = Math.Max(keys[i] + 1, key);
                }
                // The identifying text is written before the hash. The row exists with its key,
                // and the key is mixed into the hash.
                obj.add(key, TITLE_識別用平文, 識別用平文);

                string hw = パスワードをハッシュ化(key, password);
                obj.add(key, TITLE_パスワードハッシュ, hw);

                return key;
            }

            /// <summary>
            /// Chains strTOhash512 for 12457 + password.Length rounds, adding the salt and the key
            /// on each round. For example, a 4-character password gives 12461 rounds.
            /// </summary>
            public static string パスワードをハッシュ化(int key, string password)
            {
                string s = password + "|" + key;
                for (int i = 0; i <= 12456 + password.Length; i++)
                {
                    s = GENERIC.STRING.strTOhash512(s + "Ih9cfoyiohjn8954hio3" + key);
                }

                return s;
            }

            /// <summary>
            /// TOstring true writes HSminmax into HStext, and false parses HStext into HSminmax. A
            /// null range and an empty text map to each other.
            /// </summary>
            public static bool 文字列とminmax(bool TOstring, ref string HStext, ref minmaxdbl HSminmax)
            {
                if (TOstring)
                {
                    if (HSminmax == null)
                    {
                        HStext = "";
                        return true;
                    }
                    //使える文字が少ないので4文に分割して作ることにする
                    string[] HStexts = new string[4];

                    //指数表現に

                    decimal HSdecimal;

                    // Each bound is stored as an integer mantissa plus a power-of-ten count, e.g.
                    // 2.5 becomes "25" and "1", and it is read back as 25E-1 = 2.5. The digits
                    // are the double's round-trip text, so the same double is read back.
                    HSdecimal = decimal.Parse(HSminmax.min.ToString("R", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);

                    int _10times = 0;

                    // Scales by 10 until the value is whole or near the decimal maximum.
                    while (HSdecimal != decimal.Truncate(HSdecimal)
                        && HSdecimal <= 7922816251426433759354395032.5m)
                    {
                        HSdecimal *= 10;
                        _10times = _10times + 1;
                    }

                    HStexts[0] = decimal.Truncate(HSdecimal).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    HStexts[1] = _10times.ToString();

                    HSdecimal = decimal.Parse(HSminmax.max.ToString("R", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture);
                    _10times = 0;

                    while (HSdecimal != decimal.Truncate(HSdecimal)
                        && HSdecimal <= 7922816251426433759354395032.5m)
                    {
                        HSdecimal *= 10;
                        _10times = _10times + 1;
                    }

                    HStexts[2] = decimal.Truncate(HSdecimal).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    HStexts[3] = _10times.ToString();

                    char chSplit;

                    // The decoder splits on this char, so the char must not occur in any of the
                    // four parts. It is written once as a prefix so the decoder can read which
                    // char was used.
                    chSplit = GENERIC.STRING.notHASstring(String.Join("", HStexts));

                    string output = chSplit.ToString() + String.Join(chSplit.ToString(),HStexts);

                    minmaxdbl buf = new minmaxdbl();

                    文字列とminmax(!TOstring, ref output, ref buf);
                    HStext = output;


                    return true;
                }
                else
                {

                    if (string.IsNullOrEmpty(HStext))
                    {
                        HSminmax = null;
                        return true;
                    }

                    string[] texts;
                    // The first char is the delimiter. Splitting the rest gives mantissa,
                    // exponent, mantissa, exponent.
                    texts = HStext.Substring(1).Split(HStext.Substring(0, 1).ToCharArray());

                    /////////////最小値
                    double min = double.NaN;

                    // Rebuilds the value as mantissa E- exponent. For example, "25" and "1" give
                    // "25E-1", which is 2.5, and "-25" gives -2.5. A part that strTOdbl cannot
                    // read makes the whole decode return false.
                    min = GENERIC.DOUBLE.strTOdbl(texts[0] + "E-" + texts[1], double.NaN);
                    if (double.IsNaN(min)) return false;

                    double max = double.NaN;

                    max = GENERIC.DOUBLE.strTOdbl(texts[2] + "E-" + texts[3], double.NaN);
                    if (double.IsNaN(max)) return false;

                    HSminmax = new minmaxdbl()
                    {
                        min = min,
                        max = max
                    };

                    return true;
                }
            }

            /// <summary>
            /// Same direction flag as 文字列とminmax. It handles a whole array by encoding each element
            /// and joining the element texts.
            /// </summary>
            public static bool 文字列とminmax配列(bool TOstring, ref string HStext, ref minmaxdbl[] HSarr)
            {
                if (TOstring)
                {
                    if (HSarr == null)
                    {
                        HStext = "";
                        return true;
                    }

                    if (HSarr.Length == 0)
                    {
                        // ":" marks an empty array, as distinct from "", which marks a null array.
                        HStext = ":";
                        return true;
                    }

                    string[] HStexts;

                    HStexts = new string[HSarr.Length];

                    for (int i = 0; i <= HStexts.Length - 1; i++)
                    {
                        // Each element is encoded on its own. A null element becomes "", and
                        // decoding turns it back into null.
                        if (!文字列とminmax(true, ref HStexts[i], ref HSarr[i]))
                        {
                            return false;
                        }
                    }

                    // The array delimiter is chosen against all element texts joined together, so
                    // it cannot clash with the delimiters or digits inside any element.
                    char chSplit = GENERIC.STRING.notHASstring(String.Join("", HStexts));
                    string output = chSplit.ToString() + String.Join(chSplit.ToString(), HStexts);

                    HStext = output;

                    return true;
                }
                else
                {
                    if (string.IsNullOrEmpty(HStext))
                    {
                        HSarr = null;
                        return true;
                    }

                    // An empty array was written as ":".
                    if (HStext.Equals(":"))
                    {
                        HSarr = new minmaxdbl[0];
                        return true;
                    }

                    string[] HStexts;
                    // Splits the outer layer only. Each piece still begins with its own inner
                    // delimiter, which 文字列とminmax reads.
                    HStexts = HStext.Substring(1).Split(HStext.Substring(0, 1).ToCharArray());
                    HSarr = new minmaxdbl[HStexts.Length];

                    for (int i = 0; i <= HStexts.Length - 1; i++)
                    {
                        // Stops at the first element that fails to parse. HSarr is then left
                        // partly filled, and the caller gets false.
                        if (!文字列とminmax(false, ref HStexts[i], ref HSarr[i]))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            /// <summary>
            /// Returns false without writing when no hash is stored, the password's hash differs,
            /// or encryption yields nothing. Otherwise it stores the ciphertext under title.
            /// </summary>
            public static bool add(ref DATABASE.textbag obj, int key, string title, string password,
            string value)
            {
                string encrypted;
                string hashed_pw = obj.item(key, TITLE_パスワードハッシュ, "");

                string pw = パスワードをハッシュ化(key, password);

                if (string.IsNullOrEmpty(hashed_pw) || !hashed_pw.Equals(pw))
                {
                    return false;
                }

                encrypted = GENERIC.STRING.CommonKeyCryptography2.Encryption2(true, value, password);

                if (string.IsNullOrEmpty(encrypted))
                {
                    return false;
                }

                obj.add(key, title, encrypted);
                return true;
            }

            /// <summary>
            /// Uses the same password check as add and returns err on a mismatch, an empty cell, or
            /// empty decrypted text.
            /// </summary>
            public static string item(DATABASE.textbag obj, int key, string title, string password, string err)
            {
                string encrypted;
                string hashed_pw = obj.item(key, TITLE_パスワードハッシュ, "");

                string pw = パスワードをハッシュ化(key, password);

                if (string.IsNullOrEmpty(hashed_pw) || !hashed_pw.Equals(pw))
                {
                    return err;
                }

                encrypted = obj.item(key, title, "");

                if (string.IsNullOrEmpty(encrypted))
                {
                    return err;
                }

                string output = GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, encrypted, password);

                if (string.IsNullOrEmpty(output)) return err;

                return output;
            }
        }

        public static Dictionary<int, string> キー列から識別用平文(DATABASE.textbag obj)
        {
            return obj.dic_keyTOstring(TITLE_識別用平文);
        }

        //返り値:行作成時に定義したキー列
        public static int 行を作成しPWを定義_返り値は作成した行のキー列(DATABASE.textbag obj, string 識別用平文, string password)
        {
            return function.行を作成しPWを定義_返り値は作成した行のキー列(obj, 識別用平文, password);
        }
        public static int[] keys(DATABASE.textbag obj)
        {
            return obj.keys();
        }

        /// <summary>
        /// Compares the stored hash with the one recomputed from key and password. A row without a
        /// stored hash returns false.
        /// </summary>
        public static bool パスワード正誤(DATABASE.textbag obj, int key, string password)
        {
            string p = obj.item(key, TITLE_パスワードハッシュ, "");
            string h = function.パスワードをハッシュ化(key, password);

            if (string.IsNullOrEmpty(p) ||
                !p.Equals( h )
                ) return false;

            return true;
        }

        public static void add_時間と消費カロリー(ref DATABASE.textbag obj, int key, string password, minmaxdbl[] minutes, minmaxdbl[] kcal)
        {
            string mm_text = "";
            // Both arrays are serialized before anything is written. A failure in either returns
            // with neither column changed.
            if (!function.文字列とminmax配列(true, ref mm_text, ref minutes))
            {
                return;
            }

            string kc_text = "";
            if (!function.文字列とminmax配列(true, ref kc_text, ref kcal))
            {
                return;
            }

            // Minutes are written before kcal. Each function.add repeats the password check, so a
            // wrong password leaves both columns unchanged.
            function.add(ref obj, key, TITLE_時間minutes, password, mm_text);

            function.add(ref obj, key, TITLE_消費カロリーkcal, password, kc_text);
        }

        //返り値:取り出したminmax配列.errは読み取りエラー時の値
        public static minmaxdbl[] item_時間(DATABASE.textbag obj, int key, string password, minmaxdbl[] err)
        {
            // Empty text covers a wrong password, a missing cell and failed decryption, and all of
            // these return err.
            string mm_text = function.item(obj, key, TITLE_時間minutes, password, "");
            if (string.IsNullOrEmpty(mm_text))
                return err;

            minmaxdbl[] mm;
            mm = new minmaxdbl[0];

            // The empty array assigned to mm just above is replaced by whatever the decoder
            // builds. A text of ":" gives an empty array and a decode failure gives err.
            if (!function.文字列とminmax配列(false, ref mm_text, ref mm))
            {
                return err;
            }

            return mm;
        }

        //返り値:取り出したminmax配列.errは読み取りエラー時の値
        public static minmaxdbl[] item_消費カロリー(DATABASE.textbag obj, int key, string password, minmaxdbl[] err)
        {
            // Reads the kcal column in the same way item_時間 reads minutes, with the same err
            // cases.
            string mm_text = function.item(obj, key, TITLE_消費カロリーkcal, password, "");
            if (string.IsNullOrEmpty(mm_text))
                return err;

            minmaxdbl[] mm;
            mm = new minmaxdbl[0];

            if (!function.文字列とminmax配列(false, ref mm_text, ref mm))
            {
                return err;
            }

            return mm;
        }


    }
}
