/*
 * Keeps a CSV table in memory as an array of row strings and answers lookups on it: rows are found
 * by the integer in the key column, and columns by matching a decoded title in the title row.
 * textTOdatabase has to load the rows first. Every other instance member reads or rewrites the
 * same p_text array, with the caller passing the same title row, start row, key column and
 * separator each time. Field text is stored escaped by COMMON.FieldConvert, so separators, line
 * breaks, '=' and '/' inside a value never split a row or field, and readers decode each field on
 * the way out. Most members swallow exceptions and return the caller's err value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace JalreZa
{
    /// <summary>
    /// CSVタイプのデータベース、行ベースでCSVに変換して、値を取得したり、更新したりする
    /// </summary>
    public class database
    {
        #region "共通部分"

        /// <summary>
        /// 自作データベース系クラスで利用する共通部分をまとめる
        /// </summary>
        /// <remarks></remarks>
        private static class COMMON
        {
            /// <summary>
            /// 変換を分ける
            /// </summary>
            /// <param name="CSVtoTEXT"></param>
            /// <param name="text"></param>
            /// <param name="kugiri"></param>
            /// <param name="err"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public static string FieldConvert(bool CSVtoTEXT, string text, string kugiri, string err)
            {
                // Null or empty text always gives an empty string in both directions, so null
                // array slots are written out as empty fields.
                if (text == null || text.Equals(""))
                {
                    return "";
                }
                try
                {
                    if (!CSVtoTEXT)
                    {
                        string word;

                        // '=' is escaped first so that the '=' delimiters added by the later
                        // replacements are not escaped again. Each character becomes '=', its hex
                        // code and '=', so ',' gives '=2C=' and '=' gives '=3D='.
                        word = "=";
                        string replaceword = System.Convert.ToInt32(word.ToCharArray()[0]).ToString("X");
                        text = text.Replace(word, "=" + replaceword + "=");

                        // CRLF is replaced before lone CR and LF so that it yields a single
                        // marker. Decoding turns every marker back into CRLF.
                        word = "\r\n";
                        replaceword = "OUT1";
                        text = text.Replace(word, "=" + replaceword + "=");

                        word = "\r";
                        replaceword = "OUT1";
                        text = text.Replace(word, "=" + replaceword + "=");

                        word = "\n";
                        replaceword = "OUT1";
                        text = text.Replace(word, "=" + replaceword + "=");

                        word = kugiri;
                        replaceword = System.Convert.ToInt32(word.ToCharArray()[0]).ToString("X");
                        text = text.Replace(word, "=" + replaceword + "=");

                        word = "/";
                        replaceword = System.Convert.ToInt32(word.ToCharArray()[0]).ToString("X");
                        text = text.Replace(word, "=" + replaceword + "=");

                        {
                            // Merges adjacent escapes. flg flips at each '=', and an '==' met
                            // while flg is set becomes '-', so two commas encoded as '=2C==2C='
                            // shrink to '=2C-2C='. The out-of-range catch covers the two-character
                            // read at the last position.
                            var flg = false;
                            for (int i = 0; i <= text.Length - 1; i++)
                            {
                                try
                                {
                                    if (flg && text.Substring(i, ("=").Length + ("=").Length).Equals("=="))
                                    {
                                        text = text.Substring(0, i) + "-" + text.Substring(i + ("=").Length + ("=").Length);
                                    }
                                    else if (text.Substring(i, ("=").Length).Equals("="))
                                    {
                                        flg = !flg;
                                    }
                                }
                                catch (ArgumentOutOfRangeException)
                                {
                                }
                                catch (System.Exception ex)
                                {
                                    return err;
                                }
                            }
                        }

                    }
                    else
                    {
                        // After the split on '=', the odd positions hold escape runs. Turning
                        // their '-' back into '==' and splitting again puts each code alone at an
                        // odd position, so '=2C-2C=' gives '', '2C', '', '2C', ''.
                        var arrhensuu = text.Split("=".ToCharArray());
                        int i;
                        for (i = 0; i <= arrhensuu.Length - 1; i++)
                        {
                            if (i % 2 != 0)
                            {
                                arrhensuu[i] = arrhensuu[i].Replace("-", "==");
                            }
                        }
                        text = string.Join("=", arrhensuu);
                        string[] arr = text.Split("=".ToCharArray());
                        for (int i2 = 0; i2 <= arr.Length - 1; i2++)
                        {
                            if (i2 % 2 != 0)
                            {
                                // The line-break marker is checked before hex parsing. A code that
                                // fails to parse becomes a placeholder character, and the field
                                // itself does not fail.
                                if (arr[i2].Equals("OUT1"))
                                {
                                    arr[i2] = "\r\n";
                                }
                                else
                                {
                                    try
                                    {
                                        char num = System.Convert.ToChar(int.Parse(arr[i2], System.Globalization.NumberStyles.HexNumber));
                                        arr[i2] = num.ToString();
                                    }
                                    catch (Exception ex)
                                    {
                                        arr[i2] = "〓";
                                    }
                                }
                            }
                        }
                        text = string.Join("", arr);
                    }
                    return text;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// csvカラムから欲しいカラムを抜き出す
            /// </summary>
            /// <param name="text"></param>
            /// <param name="column"></param>
            /// <param name="kugiri"></param>
            /// <param name="err"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public static string textTOcolumn(string text, int column, string kugiri, string err)
            {
                // Finds the delimiter that opens the wanted column, keeps the text up to the next
                // delimiter and decodes it. Column 0 starts at the beginning. For example,
                // '5,abc,def' with column 1 stops at index 1 and leaves 'abc'. A row with fewer
                // delimiters than column gives an empty string.
                try
                {
                    var start = -1;
                    var count = 0;
                    var count2 = 0;
                    for (; count <= text.Length - 1; count++)
                    {
                        if (column == 0)
                        {
                            start = -1;
                            break;
                        }
                        if (text.Substring(count, kugiri.Length).Equals(kugiri))
                        {
                            count2++;
                        }
                        if (count2 == column)
                        {
                            start = count;
                            break;
                        }
                    }
                    if (count2 < column)
                    {
                        return "";
                    }
                    text = text.Substring(start + 1);
                    var indexkugiriend = text.IndexOf(kugiri);
                    if (indexkugiriend != -1)
                    {
                        text = text.Substring(0, indexkugiriend);
                    }
                    return FieldConvert(true, text, kugiri, err);
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// タイトルから目的の項目の列番号を抜き出す
            /// </summary>
            /// <param name="text"></param>
            /// <param name="moji"></param>
            /// <param name="kugiri"></param>
            /// <param name="isNumeric"></param>
            /// <param name="err"></param>
            /// <returns></returns>
            /// <remarks></remarks>
            public static int textTOtargetcolumn(string text, string moji, string kugiri, bool isNumeric, int err)
            {
                // Splits on every character of kugiri and decodes each title. If a title repeats,
                // the last matching index wins, and err comes back when nothing matches.
                int returnCol = err;
                try
                {
                    string[] arr = text.Split(kugiri.ToCharArray());
                    for (int i = 0; i <= arr.Length - 1; i++)
                    {
                        arr[i] = FieldConvert(true, arr[i], kugiri, "");
                        if (arr[i].Equals(moji))
                        {
                            returnCol = i;
                        }
                    }
                    return returnCol;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Scans from startrow to the end and returns the last row whose key parses to code, so
            /// with duplicate keys the later row is the one read, edited or removed. Keys that fail
            /// to parse never match, and a code equal to int.MinValue is never found.
            /// </summary>
            public static int keyTOrow(string[] arr, int startrow, int keycolumn, int code, string kugiri, int err)
            {
                try
                {
                    int returnint = err;
                    for (int i = startrow; i <= arr.Length - 1; i++)
                    {
                        try
                        {
                            var text = textTOcolumn(arr[i], keycolumn, kugiri, "");
                            int keynumber;
                            keynumber = GENERIC.INTEGER.strTOint(text, int.MinValue);
                            if (keynumber != int.MinValue && keynumber == code)
                            {
                                returnint = i;
                            }
                        }
                        catch (System.Exception ex)
                        {
                        }
                    }
                    return returnint;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Splits a row on kugiri and decodes every field, so callers get plain values.
            /// </summary>
            public static string[] textTOarr(string text, string kugiri, bool isNumeric, string[] err)
            {
                try
                {
                    string[] strArrTitle = text.Split(kugiri.ToCharArray());
                    for (int i = 0; i <= strArrTitle.Length - 1; i++)
                    {
                        strArrTitle[i] = FieldConvert(true, strArrTitle[i], kugiri, "");
                    }
                    return strArrTitle;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Counts each row's delimiters from the length that removing them takes away, so
            /// 'a,,b' loses 2 characters and counts 2. add_item pads to this maximum so that rows
            /// match the widest row's column count.
            /// </summary>
            public static int MaxKugiriCount(string[] arr, string kugiri)
            {
                var maxcount = 0;
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    var count = (arr[i].Length - arr[i].Replace(kugiri, "").Length);
                    count = count / kugiri.Length;
                    maxcount = Math.Max(maxcount, count);
                }
                return maxcount;
            }

            /// <summary>
            /// Encodes the fields in place, so afterwards the caller's array holds escaped text,
            /// then joins them with kugiri.
            /// </summary>
            public static string arrTOcsvtext(string[] arr, string kugiri, bool isNumeric)
            {
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    try
                    {
                        arr[i] = FieldConvert(false, arr[i], kugiri, "");
                    }
                    catch
                    {
                    }
                }
                return string.Join(kugiri, arr);
            }
        }

        #endregion

        #region "オブジェクト機能"

        /// <summary>
        /// Rows of the table with their fields still escaped, shared by every instance member; null
        /// until textTOdatabase assigns it.
        /// </summary>
        private String[] p_text;

        /// <summary>
        /// データベースファイルの中身としてCSVテキストを使用する
        /// </summary>
        /// <param name="HStext"></param>
        /// <param name="startrow"></param>
        /// <param name="keycolumn"></param>
        /// <param name="kugiri"></param>
        /// <remarks></remarks>
        public void textTOdatabase(string HStext, int startrow, int keycolumn, string kugiri)
        {
            {
                if (HStext == null)
                {
                    HStext = "";
                }
            }
            // CRLF is folded to LF and the text is split on CR or LF, so each of the three line
            // endings starts a row. Rows before startrow are kept as headers. Later rows survive
            // only when their key field parses to a value other than int.MinValue, which drops
            // blank and malformed rows.
            var arr = HStext.Replace("\r\n", "\n").Split("\r\n".ToCharArray());
            List<string> errisList = new List<string>();
            for (int i = 0; i <= arr.Length - 1; i++)
            {
                var txt = database.COMMON.textTOcolumn(arr[i], keycolumn, kugiri, "");
                if (i < startrow || GENERIC.INTEGER.strTOint(txt, int.MinValue) != int.MinValue)
                {
                    errisList.Add(arr[i]);
                }
            }
            arr = errisList.ToArray();
            // Adds empty rows until there are at least startrow of them, so every header position
            // below startrow exists.
            while (startrow - 1 > arr.Length - 1)
            {
                Array.Resize(ref arr, arr.Length + 1);
                if (arr[arr.Length - 1] == null)
                {
                    arr[arr.Length - 1] = "";
                }
                while ((arr[arr.Length - 1].Length - arr[arr.Length - 1].Replace(kugiri, "").Length) / kugiri.Length < keycolumn)
                {
                    arr[arr.Length - 1] = arr[arr.Length - 1] + kugiri;
                }
            }
            for (int i = 0; i <= arr.Length - 1; i++)
            {
                try
                {
                    // Pads each row with trailing delimiters until it holds at least keycolumn of
                    // them, so the key column can be read. With keycolumn 2, for example, 'a'
                    // becomes 'a,,'.
                    while ((arr[i].Length - arr[i].Replace(kugiri, "").Length) / kugiri.Length < keycolumn)
                    {
                        arr[i] = arr[i] + kugiri;
                    }
                }
                catch
                {
                }
            }
            p_text = arr;
        }

        /// <summary>
        /// データベースをテキストにして返す
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string databaseTOtext(string err)
        {
            try
            {
                // Rows are joined with CRLF whatever line endings the input used.
                return string.Join("\r\n", p_text);
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Returns every parsable key from startrow on, in row order and with duplicates included.
        /// </summary>
        public List<int> keys(int startrow, int keycolumn, string kugiri)
        {
            List<int> keyList = new List<int>();
            for (int i = startrow; i <= p_text.Length - 1; i++)
            {
                try
                {
                    var keytext = database.COMMON.textTOcolumn(p_text[i], keycolumn, kugiri, "");
                    int keynumber;
                    keynumber = GENERIC.INTEGER.strTOint(keytext, int.MinValue);
                    if (keynumber != int.MinValue)
                    {
                        keyList.Add(keynumber);
                    }
                }
                catch (System.Exception ex)
                {
                }
            }
            return keyList;
        }
        public Dictionary<int, string> keyTOcolumn(int titlerow, int startrow, int keycolumn, string moji, string kugiri, bool isNumeric, Dictionary<int, string> err = null)
        {
            try
            {
                // Gives err when the title is absent or names the key column itself. Otherwise a
                // later row with the same key overwrites an earlier one, and a row that lacks the
                // column maps to an empty string.
                var titlecolumn = database.COMMON.textTOtargetcolumn(p_text[titlerow], moji, kugiri, isNumeric, int.MinValue);
                if (titlecolumn == keycolumn || titlecolumn == int.MinValue)
                {
                    return err;
                }
                Dictionary<int, string> keyTOvalue = new Dictionary<int, string>();
                for (int i = startrow; i <= p_text.Length - 1; i++)
                {
                    try
                    {
                        var keytext = database.COMMON.textTOcolumn(p_text[i], keycolumn, kugiri, "");
                        var titletext = database.COMMON.textTOcolumn(p_text[i], titlecolumn, kugiri, "");
                        int keynumber;
                        keynumber = GENERIC.INTEGER.strTOint(keytext, int.MinValue);
                        if (keynumber != int.MinValue)
                        {
                            keyTOvalue[keynumber] = titletext;
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                return keyTOvalue;
            }
            catch
            {
                return err;
            }
        }
        public Dictionary<string, string> code_titleTOdata(int titlerow, int startrow, int keycolumn, string kugiri, int code, bool isNumeric, Dictionary<string, string> err)
        {
            try
            {
                var row = database.COMMON.keyTOrow(p_text, startrow, keycolumn, code, kugiri, int.MinValue);
                if (row == int.MinValue)
                {
                    return err;
                }
                var titlearr = database.COMMON.textTOarr(p_text[titlerow], kugiri, isNumeric, new string[] { });
                var datarow = database.COMMON.textTOarr(p_text[row], kugiri, isNumeric, new string[] { });

                Dictionary<string, string> result = new Dictionary<string, string>();
                // Runs to the longer of the title row and the data row, pairing missing cells with
                // empty text. Empty titles and the key column are skipped, and a repeated title
                // keeps the value of its last column.
                for (int i = 0; i <= titlearr.Length - 1 || i <= datarow.Length - 1; i++)
                {
                    try
                    {
                        string columnkey = "";
                        string columnvalue = "";
                        if (i <= titlearr.Length - 1)
                        {
                            columnkey = titlearr[i];
                        }
                        if (i <= datarow.Length - 1)
                        {
                            columnvalue = datarow[i];
                        }
                        if (columnkey != null && !columnkey.Equals("") && i != keycolumn)
                        {
                            result[columnkey] = columnvalue;
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                return result;
            }
            catch
            {
                return err;
            }
        }
        public List<string> titles(int titlerow, int keycolumn, string kugiri, bool isNumeric, List<string> err)
        {
            try
            {
                var titlearr = database.COMMON.textTOarr(p_text[titlerow], kugiri, isNumeric, new string[] { });
                List<string> result = new List<string>();
                for (int i = 0; i <= titlearr.Length - 1; i++)
                {
                    try
                    {
                        // Leaves out blank titles and the key column's title; add_item relies on
                        // this list to decide whether a title is new.
                        if (i != keycolumn && titlearr[i] != null && !titlearr[i].Equals(""))
                        {
                            result.Add(titlearr[i]);
                        }
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                return result;
            }
            catch
            {
                return err;
            }
        }
        public string keyANDtitleTOdata(int titlerow, int startrow, int keycolumn, string kugiri, int code, string title, bool isNumeric, string err)
        {
            try
            {
                var row = database.COMMON.keyTOrow(p_text, startrow, keycolumn, code, kugiri, int.MinValue);
                if (row == int.MinValue)
                {
                    return err;
                }
                // Both lookups take the last match, so duplicate keys or titles resolve to the
                // later row or column.
                var column = database.COMMON.textTOtargetcolumn(p_text[titlerow], title, kugiri, isNumeric, int.MinValue);
                if (column == int.MinValue)
                {
                    return err;
                }
                return database.COMMON.textTOcolumn(p_text[row], column, kugiri, err);
            }
            catch
            {
                return err;
            }
        }
        public Dictionary<string, List<string>> ataiTOatai(string titleA, string titleB, int titlerow, int startrow, int keycolumn, string kugiri, bool isNumeric, Dictionary<string, List<string>> err)
        {
            try
            {
                // Pairs the values of two columns through their shared key: each distinct A value
                // lists the distinct B values found with it, in row order. For example, keys 1, 2
                // and 3 with A=x and B=p, q, p give x mapped to [p, q].
                var codetitleAdic = keyTOcolumn(titlerow, startrow, keycolumn, titleA, kugiri, isNumeric, null);
                var codetitleBdic = keyTOcolumn(titlerow, startrow, keycolumn, titleB, kugiri, isNumeric, null);
                if (codetitleAdic == null || codetitleBdic == null)
                {
                    return err;
                }
                var codes = new int[codetitleAdic.Keys.Count];
                codetitleAdic.Keys.CopyTo(codes, 0);
                Dictionary<string, List<string>> result = new Dictionary<string, List<string>>();
                for (int i = 0; i <= codes.Length - 1; i++)
                {
                    try
                    {
                        string ataiA = codetitleAdic[codes[i]];
                        string ataiB = codetitleBdic[codes[i]];

                        List<string> t = new List<string>();
                        if (result.ContainsKey(ataiA))
                        {
                            t = result[ataiA];
                        }
                        if (!t.Contains(ataiB))
                        {
                            t.Add(ataiB);
                        }
                        result[ataiA] = t;
                    }
                    catch (System.Exception ex)
                    {
                    }
                }
                return result;
            }
            catch
            {
                return err;
            }
        }
        public Dictionary<string, List<int>> columnTOkey(string title, int titlerow, int startrow, int keycolumn, string kugiri, bool isNumeric, Dictionary<string, List<int>> err = null)
        {
            Dictionary<string, List<int>> result = new Dictionary<string, List<int>>();
            // titlerow is read outside any try, so an unloaded table or an out-of-range titlerow
            // throws to the caller instead of returning err.
            var titlecolumn = database.COMMON.textTOtargetcolumn(p_text[titlerow], title, kugiri, isNumeric, int.MinValue);
            if (titlecolumn == int.MinValue)
            {
                return err;
            }
            for (int i = startrow; i <= p_text.Length - 1; i++)
            {
                try
                {
                    var keytext = database.COMMON.textTOcolumn(p_text[i], keycolumn, kugiri, "");
                    var titletext = database.COMMON.textTOcolumn(p_text[i], titlecolumn, kugiri, "");
                    int keynumber;
                    keynumber = GENERIC.INTEGER.strTOint(keytext, int.MinValue);
                    // Rows with an empty value are skipped. Equal values collect every key that
                    // carries them, in row order.
                    if (keynumber != int.MinValue && titletext != null && !titletext.Equals(""))
                    {
                        List<int> t = new List<int>();
                        if (result.ContainsKey(titletext))
                        {
                            t = result[titletext];
                        }
                        t.Add(keynumber);
                        result[titletext] = t;
                    }
                }
                catch (System.Exception ex)
                {
                }
            }
            return result;
        }
        public void add_item(int code, int keycolumn, int titlerow, int startrow, string kugiri, string title, string data, bool isNumeric = false)
        {
            try
            {
                int row = Int32.MinValue;
                {
                    var flg1 = true;
                    while (true)
                    {
                        // Looks up the row at most twice. When code is absent, a row made of
                        // keycolumn delimiters followed by the code is appended and the lookup
                        // retried. If the retry also fails, as it does for code int.MinValue, the
                        // method returns without writing and leaves the appended row in place.
                        row = database.COMMON.keyTOrow(p_text, startrow, keycolumn, code, kugiri, int.MinValue);
                        if (row != int.MinValue)
                        {
                            break;
                        }
                        if (flg1)
                        {
                            flg1 = false;
                        }
                        else
                        {
                            return;
                        }
                        Array.Resize(ref p_text, p_text.Length + 1);
                        p_text[p_text.Length - 1] = "";
                        while (true)
                        {
                            var count = p_text[p_text.Length - 1].Length;
                            count = count - p_text[p_text.Length - 1].Replace(kugiri, "").Length;
                            count = count / kugiri.Length;
                            if (keycolumn == count)
                            {
                                p_text[p_text.Length - 1] = p_text[p_text.Length - 1] + code.ToString();
                                break;
                            }
                            else
                            {
                                p_text[p_text.Length - 1] = p_text[p_text.Length - 1] + kugiri;
                            }
                        }
                    }
                }

                // Pads the title row and the target row to the widest row's delimiter count, so
                // that column positions line up across both.
                var count1 = database.COMMON.MaxKugiriCount(p_text, kugiri);
                while (((p_text[titlerow].Length - p_text[titlerow].Replace(kugiri, "").Length) / kugiri.Length != count1))
                {
                    p_text[titlerow] = p_text[titlerow] + kugiri;
                }
                while (((p_text[row].Length - p_text[row].Replace(kugiri, "").Length) / kugiri.Length != count1))
                {
                    p_text[row] = p_text[row] + kugiri;
                }
                var arr = titles(titlerow, keycolumn, kugiri, isNumeric, null);
                // An unknown title is appended as a new last column of the title row, which is
                // then re-encoded. A title that matches only the key column's heading counts as
                // new.
                if (arr != null && !arr.Contains(title))
                {
                    var tmparr = database.COMMON.textTOarr(p_text[titlerow], kugiri, isNumeric, null);
                    Array.Resize(ref tmparr, tmparr.Length + 1);
                    tmparr[tmparr.Length - 1] = title;
                    p_text[titlerow] = database.COMMON.arrTOcsvtext(tmparr, kugiri, isNumeric);
                }
                // column is the last matching title, so a freshly appended title wins. The row is
                // decoded, grown to reach column if needed, set and re-encoded. For example,
                // titles ',name' and row '5,abc' with title 'memo' and data 'x' become
                // ',name,memo' and '5,abc,x'. Any exception is swallowed without a signal to the
                // caller.
                var column = database.COMMON.textTOtargetcolumn(p_text[titlerow], title, kugiri, isNumeric, int.MinValue);
                var tmparr1 = database.COMMON.textTOarr(p_text[row], kugiri, isNumeric, null);
                Array.Resize(ref tmparr1, Math.Max(column + 1, tmparr1.Length));
                tmparr1[column] = data;
                p_text[row] = database.COMMON.arrTOcsvtext(tmparr1, kugiri, isNumeric);
            }
            catch
            {
            }
        }
        public string remove_item(int code, int startrow, string kugiri, int keycolumn)
        {
            try
            {
                // Builds two row lists that both start with the rows before startrow: one gets the
                // matched row, the other every remaining row. The table keeps the second list, and
                // the first comes back as CRLF text. An unknown code removes nothing and returns
                // just the header rows; with duplicate keys only the last match is removed.
                var row = database.COMMON.keyTOrow(p_text, startrow, keycolumn, code, kugiri, int.MinValue);
                List<string> arrlis = new List<string>();
                List<string> arrlis1 = new List<string>();
                for (int i = 0; i <= p_text.Length - 1; i++)
                {
                    if (i <= startrow - 1)
                    {
                        arrlis.Add(p_text[i]);
                        arrlis1.Add(p_text[i]);
                    }
                    else if (row == i)
                    {
                        arrlis.Add(p_text[i]);
                    }
                    else
                    {
                        arrlis1.Add(p_text[i]);
                    }
                }
                p_text = arrlis1.ToArray();
                return string.Join("\r\n", arrlis.ToArray());
            }
            catch
            {
                // On failure p_text keeps its earlier rows and an empty string comes back.
                return "";
            }
        }

        #endregion

    }
}
