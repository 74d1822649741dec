/*
 * Answers cell lookups by integer key and column title over delimited text, and records later
 * edits and deletions beside it without changing the source text. The constructor only splits the
 * text into rows. bef_item finds and parses a row on first request and caches it. chan_add and
 * del_add log each edit or deletion under its own timestamp from nextEditStamp, and item weighs
 * the newest of these against the source value. Source cells are decoded by
 * function.intextConvert, which turns escaped delimiter codes back into characters.
 */
using static JalreZa.GENERIC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    [Obsolete("代わりに 'DATBASE.textbag' を使用します。")]
    public class new_textbag
    {
        /// <summary>
        /// Settings copied from the constructor; titlerow and startrow index into bef_arr, and
        /// keycolumn indexes columns within a row.
        /// </summary>
        int bef_titlerow;
        int bef_startrow;
        int bef_keycolumn;
        string bef_outkugiri;
        string bef_outkugiri2;
        string bef_rowkugiri;
        string bef_columnkugiri;
        /// <summary>
        /// Source text cut into rows on the row delimiter; columns are split only when a row is
        /// looked up.
        /// </summary>
        string[] bef_arr;

        /// <summary>
        /// Caches filled by bef_item: first the raw row found for a key, then its parsed
        /// title-to-value map with the key column left out.
        /// </summary>
        Dictionary<int, string> bef_keyTOstring;
        Dictionary<int, Dictionary<string, string>> bef_keyTOrecord_columnTOvalue;

        /// <summary>
        /// Each timestamp added by chan_add maps to one key with one title and value.
        /// </summary>
        Dictionary<DateTime, Dictionary<int, Dictionary<string, string>>> chan_dic;//dicARR[date][key][title]
        /// <summary>
        /// Each timestamp maps to the key deleted at that moment, so one key can appear under many
        /// timestamps.
        /// </summary>
        Dictionary<DateTime, int> del_dic;//dicARR[date][int]

        public new_textbag(
            string csvtext,
            string rowkugiri,
            string columnkugiri,
            string outkugiri,
            string outkugiri2,
            int titlerow,
            int startrow,
            int keycolumn)
        {            
            string text = csvtext;

            // Every row delimiter, which may be several characters long, becomes the single
            // character from STRING.notHASstring so Split(char) can cut the rows.
            char KUGIRImoji = STRING.notHASstring(text);

            text = text.Replace(rowkugiri, KUGIRImoji.ToString());
            bef_arr = text.Split(KUGIRImoji);

            bef_rowkugiri = rowkugiri;
            bef_columnkugiri = columnkugiri;
            bef_outkugiri = outkugiri;
            bef_outkugiri2 = outkugiri2;
            bef_titlerow = titlerow;
            bef_startrow = startrow;
            bef_keycolumn = keycolumn;

            bef_keyTOstring = new Dictionary<int, string>();
            bef_keyTOrecord_columnTOvalue = new Dictionary<int, Dictionary<string, string>>();

            chan_dic = new Dictionary<DateTime, Dictionary<int, Dictionary<string, string>>>();
            del_dic = new Dictionary<DateTime, int>();
        }

        /// <summary>
        /// Resolves a source value in up to three passes. The first call scans the rows, caches the
        /// raw row and calls itself. The second parses that row into a title map, caches it and
        /// calls itself. The third reads the map. Each pass fills the cache that the earlier branch
        /// checks, so the recursion stops after two levels.
        /// </summary>
        private string bef_item(int key, string title, string err)
        {
            if (bef_keyTOrecord_columnTOvalue.ContainsKey(key))
            {
                Dictionary<string, string> dic = bef_keyTOrecord_columnTOvalue[key];
                if (dic != null && dic.ContainsKey(title))
                {
                    return dic[title];
                }
                else
                {
                    return err;
                }
            }
            else if (bef_keyTOstring.ContainsKey(key))
            {
                // Needs bef_titlerow to be a valid row index; the title row is split again for
                // each newly parsed key.
                string titlearr = bef_arr[bef_titlerow];
                string bodyarr = bef_keyTOstring[key];

                // The splits here cut on the whole column delimiter, as the row search does.
                string[] titles = titlearr.Split(new string[] { bef_columnkugiri }, StringSplitOptions.None);
                string[] values = bodyarr.Split(new string[] { bef_columnkugiri }, StringSplitOptions.None);

                // Bounded by both the value count and the title count, since the extra columns
                // are dropped below anyway.
                for (int a = 0; a <= values.Length - 1 && a <= titles.Length - 1; a++)
                {
                    values[a] = function.intextConvert(false, values[a], bef_outkugiri, bef_outkugiri2, bef_rowkugiri, bef_columnkugiri);
                    titles[a] = function.intextConvert(false, titles[a], bef_outkugiri, bef_outkugiri2, bef_rowkugiri, bef_columnkugiri);
                }

                string[] 本体KEYS, 本体TITLES;
                本体KEYS = values;
                本体TITLES = titles;


                Dictionary<string, string> name_e_data = new Dictionary<string, string>();

                for (int a = 0; a <= 本体KEYS.Length - 1 && a <= 本体TITLES.Length - 1; a++)
                {
                    // The key column is left out, so asking for its title returns err; when a
                    // title repeats, the later column wins.
                    if (a != bef_keycolumn)
                    {
                        name_e_data[本体TITLES[a]] = 本体KEYS[a];
                    }
                }//end_for
                bef_keyTOrecord_columnTOvalue[key] = name_e_data;
                return bef_item(key, title, err);
            }
            else
            {
                string get = "";
                // The first row whose key column parses to key wins, so later rows with the same
                // key are never reached; rows before bef_startrow are not searched.
                for (int a = bef_startrow; a <= bef_arr.Length - 1; a++)
                {
                    string line = bef_arr[a];
                    char KUGIRIMOJo = STRING.notHASstring(line);
                    string[] columns = line.Replace(bef_columnkugiri, KUGIRIMOJo.ToString()).Split(KUGIRIMOJo);
                    // A row with fewer columns than the key column index, for example a blank
                    // trailing row, is treated as a failed parse.
                    int key2 = columns.Length > bef_keycolumn ? INTEGER.strTOint(columns[bef_keycolumn], int.MinValue) : int.MinValue;
                    
                    // int.MinValue marks a failed parse, so a lookup for the key int.MinValue
                    // itself never finds a row.
                    if (key2 != int.MinValue && key2 == key)
                    {
                        get = bef_arr[a];
                        break;
                    }
                }//end_for
                // A miss returns err and caches nothing, so the next call for this key scans all
                // rows again.
                if (string.IsNullOrEmpty(get))
                {
                    return err;
                }
                else
                {
                    bef_keyTOstring[key] = get;
                    return bef_item(key,title,err);
                }
            }
        }//end_konderu

        /// <summary>
        /// Only the newest edit batch holding this key and title is consulted, so edits made for
        /// other keys or titles do not hide it.
        /// </summary>
        private Dictionary<DateTime, string> chan_item(int key, string title, Dictionary<DateTime, string> err)
        {
            List<DateTime> keys = chan_dic.Keys.Where(k => chan_dic[k] != null && chan_dic[k].ContainsKey(key) && chan_dic[k][key] != null && chan_dic[k][key].ContainsKey(title)).ToList<DateTime>();
            Dictionary<int, Dictionary<string, string>> keyTOtitleTOvalue = null;

            if (keys != null && keys.Count != 0)
            {
                DateTime maxDATE = keys.Max();
                if (chan_dic.ContainsKey(maxDATE))
                {
                    keyTOtitleTOvalue = chan_dic[maxDATE];
                }
                else
                {
                    return err;
                }
            }
            else
            {
                return err;
            }

            Dictionary<string, string> titleTOvalue = null;
            if (keyTOtitleTOvalue != null && keyTOtitleTOvalue.ContainsKey(key))
            {
                titleTOvalue = keyTOtitleTOvalue[key];
            }
            else
            {
                return err;
            }

            if (titleTOvalue != null && titleTOvalue.ContainsKey(title))
            {
                // The result holds a single entry, timestamp to value, so item can compare that
                // timestamp with delete times.
                return new Dictionary<DateTime, string>() { { keys.Max(), titleTOvalue[title] } };
            }
            else
            {
                return err;
            }
        }

        private void chan_add(int key, string title, string value)
        {
            // A null or empty title is dropped without recording anything.
            if (string.IsNullOrEmpty(title))
            {
                return;
            }

            Dictionary<string, string> dic1 = new Dictionary<string, string>();
            dic1[title] = value;

            Dictionary<int, Dictionary<string, string>> dic2 = new Dictionary<int, Dictionary<string, string>>();

            dic2[key] = dic1;

            // Each call adds a new one-entry batch and earlier batches stay; chan_item picks the
            // newest batch that holds the key and title.
            chan_dic[nextEditStamp()] = dic2;

        }

        private List<DateTime> del_item(int key)
        {
            // Collects every time this key was deleted, in no set order; item only needs the
            // latest.
            List<DateTime> keys = del_dic.Keys.ToList<DateTime>();
            List<DateTime> d = new List<DateTime>();

            for (int a = 0; a <= keys.Count - 1; a++)
            {
                if (del_dic[keys[a]] == key)
                {
                    d.Add(keys[a]);
                }
            }

            return d;
        }

        private void del_add(int key)
        {
            del_dic[nextEditStamp()] = key;
        }

        /// <summary>
        /// DateTime.Now, moved forward by one tick while another edit or delete holds it, so no
        /// record replaces another and their order stays the call order.
        /// </summary>
        private DateTime nextEditStamp()
        {
            DateTime t = DateTime.Now;
            // Both dictionaries are checked so an edit and a delete never share a stamp, which
            // item relies on to order them. Example: two calls within one clock tick get t and t
            // plus one tick.
            while (chan_dic.ContainsKey(t) || del_dic.ContainsKey(t))
            {
                t = t.AddTicks(1);
            }
            return t;
        }

        /// <summary>値を取ってくる</summary>
        public string item(int key, string title, string err)
        {
            // The source value is read first even when a later edit or delete overrides it, so the
            // row is parsed and cached on any call.
            string bef = bef_item(key, title, err);
            Dictionary<DateTime, string> chan = chan_item(key, title, new Dictionary<DateTime, string>());
            List<DateTime> d = del_item(key);

            string value = err;

            List<DateTime> keys = (chan != null ? chan.Keys.ToList<DateTime>() : new List<DateTime>());
            keys.AddRange((d != null ? d : new List<DateTime>()));

            // The latest among the newest matching edit and all deletes of the key decides.
            // Example: add(5,a,x), then delete(5), then add(5,a,y) gives y for title a but err for
            // title b, because for b the delete is newest.
            if (keys.Count != 0)
            {
                DateTime maxDATE = keys.Max();
                if (d.Contains(maxDATE))
                {
                    return err;
                }
                else if (chan.ContainsKey(maxDATE))
                {
                    value = chan[maxDATE];
                }
                else
                {
                    value = bef;
                }
            }
            else
            {
                // With no edit or delete, the source value is returned, which is err if no row or
                // title was found.
                value = bef;
            }
            return value;
        }

        /// <summary>値を入れる</summary>
        public void add(int key, string title, string value)
        {
            chan_add(key, title, value);
        }

        /// <summary>値を削除する</summary>
        public void delete(int key)
        {
            del_add(key);
        }

        /// <summary>
        /// Returns err as given without reading the text or the edits; every public accessor from
        /// here through item_int does the same.
        /// </summary>
        public int[] keys(int[] err)
        {
            return err;
        }


        public string[] titles(string[] err)
        {
            return err;
        }

        public Dictionary<int, string> dic_keyTOstring(
            string title,
            Dictionary<int, string> err)
        {
            return err;
        }

        public double item_double(
            int key,
            string title,
            string HSpoint,
            double err)
        {
            return err;
        }

        public double item_double_minmax(
            int key,
            string title,
            string HSpoint,
            string minmaxKUGIRI,
            bool minTRUEmaxFALSE,
            double err)
        {
            return err;
        }

        public Dictionary<int, double> dic_keyTOdouble(
            string title,
            string HSpoint,
            Dictionary<int, double> err)
        {
            return err;

        }

        public decimal item_decimal(
            int key,
            string title,
            string HSpoint,
            decimal err)
        {
            return err;
        }

        public decimal item_decimal_minmax(
            int key,
            string title,
            string HSpoint,
            string minmaxKUGIRI,
            bool minTRUEmaxFALSE,
            decimal err)
        {
            return err;

        }

        public int item_int(
          int key,
          string title,
          string HSpoint,
          int err)
        {
            return err;
        }

        #region 内部処理関数
        /// <summary>
        /// OUTの読み/書き配列化
        /// </summary>
        static class function
        {
            /// <summary>
            /// With arrstringTOcsvstring true, escapes delimiters into hex codes wrapped in
            /// OUTKUGIRI; with false, turns such codes back into characters. bef_item uses only the
            /// false direction, on each cell.
            /// </summary>
            public static string intextConvert(bool arrstringTOcsvstring, string HStext, string OUTKUGIRI, string OUTKUGIRI2, string ROWKUGIRI, string COLUMNKUGIRI)
            {
                if (arrstringTOcsvstring)
                {
                    List<string> dName = new List<string>();
                    // OUTKUGIRI is escaped first so the markers inserted for the later delimiters
                    // are not escaped again.
                    dName.Add(OUTKUGIRI);
                    dName.Add(ROWKUGIRI);
                    dName.Add(COLUMNKUGIRI);
                    // For a CRLF row delimiter, lone CR and LF characters are escaped too, after
                    // the pair itself has been replaced.
                    if (ROWKUGIRI == "\r\n")
                    {
                        dName.Add("\r");
                        dName.Add("\n");
                    }

                    string r = HStext;
                    for (int a = 0; a <= dName.Count - 1; a++)
                    {
                        char[] kugirimoji = dName[a].ToCharArray();
                        string[] code = new string[kugirimoji.Length];
                        for (int b = 0; b <= kugirimoji.Length - 1; b++)
                        {
                            // Lowercase hex with no padding: a comma (44) becomes 2c, so with
                            // OUTKUGIRI % the text a,b becomes a%2c%b.
                            code[b] = Convert.ToString((int)kugirimoji[b], 16);
                        }
                        string HEXcode;
                        // The CRLF pair gets the fixed code OUT1; other multi-character delimiters
                        // join their character codes with OUTKUGIRI2.
                        if (dName[a] == "\r\n")
                        {
                            HEXcode = "OUT1";
                        }
                        else
                        {
                            HEXcode = string.Join(OUTKUGIRI2, code);
                        }

                        // A null text stays null.
                        if (r != null)
                        {
                            r = r.Replace(dName[a], "" + OUTKUGIRI + HEXcode + OUTKUGIRI + "");
                        }
                    }//end_for
                    return r;
                }
                else
                {
                    string[] spl;
                    char KUGIRImoji = STRING.notHASstring(HStext);
                    // Splitting on the marker puts plain text at even indexes and codes at odd
                    // ones, which depends on markers coming in pairs; a%2c%b gives a, 2c, b and
                    // joins back to a,b.
                    spl = HStext.Replace(OUTKUGIRI, KUGIRImoji.ToString()).Split(KUGIRImoji);

                    for (int a = 0; a <= spl.Length - 1; a++)
                    {
                        try
                        {
                            if (a % 2 != 0)
                            {
                                if (spl[a] == "OUT1")
                                {
                                    spl[a] = "\r\n";
                                }
                                else
                                {
                                    // Each odd piece is read as one hexadecimal character code.
                                    spl[a] = Convert.ToChar(Convert.ToInt32(spl[a], 16)).ToString();
                                }
                            }
                        }
                        catch
                        {
                            // A piece that is not valid hex, or a code beyond the char range,
                            // becomes 〓 and the decode goes on with the other pieces.
                            spl[a] = "〓";
                        }
                    }//end_for
                    return string.Join("", spl);
                }
            }//end_konderu
        }//end_class_function
        #endregion 内部処理関数
    }
}
