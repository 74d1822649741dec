/*
 * Keeps a delimited text table, indexed by an integer key column and a title row, and layers on it
 * a queue of per-key, per-title edits plus a list of deleted keys. Reads go through item: a
 * deleted key yields the fallback, a queued value wins over the source text, and otherwise the
 * cell is cut out of the source text and decoded. set must run first, because it fills the shared
 * settings object that every helper reads and builds the source row and column indexes. save
 * applies the queued edits and deletions to a given text and returns the rebuilt text. Cell values
 * are stored escaped, with separators and line breaks written as tokens between OUTKUGIRI marks.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public class for20190928_textbag
    {
        /// <summary>
        /// Separators and row and column positions shared by every helper; all of them stay unset
        /// until set runs.
        /// </summary>
        private setg setgobj;
        /// <summary>
        /// Source text together with its key-to-row and title-to-column indexes.
        /// </summary>
        private bef befobj;
        /// <summary>
        /// Queued cell values keyed by key and title; these override the source text in reads and
        /// are written into the text by save.
        /// </summary>
        private chan chanobj;
        /// <summary>
        /// Keys treated as removed by reads and dropped from the text by save.
        /// </summary>
        private del delobj;

        /// <summary>
        /// The four parts start empty, so set must be called before item or save, which read
        /// separators from setgobj.
        /// </summary>
        public for20190928_textbag()
        {
            setgobj = new setg();
            befobj = new bef();
            chanobj = new chan();
            delobj = new del();
        }

        /// <summary>
        /// Calling set again replaces the settings and re-indexes the new source text, but the
        /// queued edits and deleted keys are kept.
        /// </summary>
        public void set(string HStext, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            setgobj.COLUMNKUGIRI = columnkugiri;
            setgobj.KEYCOLUMN = keycolumn;
            setgobj.OUTKUGIRI = outkugiri;
            setgobj.OUTKUGIRI2 = outkugiri2;
            setgobj.ROWKUGIRI = rowkugiri;
            setgobj.STARTROW = startrow;
            setgobj.TITLEROW = titlerow;
            // Must come after the assignments above, because indexing the source reads the
            // separators and positions from setgobj.
            befobj.set(HStext, setgobj);
        }

        /// <summary>
        /// Returns exactly what save returns for the same arguments.
        /// </summary>
        public string DBtext(string CSVtext, string err)
        {
            return save(CSVtext, err);
        }

        /// <summary>
        /// Example with row separator "\n", column separator ",", TITLEROW 0, STARTROW 1, KEYCOLUMN
        /// 0, CSVtext "id,name\n1,a\n2,b", and queued (2,"name")="c" and (3,"qty")="5": row 2 gets
        /// "c" in column 1, a new row for key 3 is added, "qty" is added to the title row as column
        /// 2, and the result holds "id,name,qty", "1,a", "2,c" and "3,,5".
        /// </summary>
        public string save(string CSVtext, string err)
        {
            string[] arr_text;
            string[][] arr_data;

            char notHASstring = GENERIC.STRING.notHASstring(CSVtext);
            // The row separator is swapped for one char from notHASstring so Split can take a
            // single char; the split is correct only if that char does not already occur in the
            // text.
            arr_text = CSVtext.Replace(setgobj.ROWKUGIRI, notHASstring.ToString()).Split(notHASstring);
            // Pads the row array to at least STARTROW entries, so indexing from STARTROW later
            // stays in range; the padded entries start as null and are turned into "" below.
            Array.Resize(ref arr_text, Math.Max(arr_text.Length, setgobj.STARTROW));
            arr_data = new string[arr_text.Length][];
            List<int> keys = chanobj.keys();

            for (int i = 0; i <= arr_text.Length - 1; i++)
            {
                if (arr_text[i] == null)
                {
                    arr_text[i] = "";
                }
                bool headerrowKEYmatch = false;
                // The title row is always decoded, because new title columns may be appended to it
                // below.
                if (i == setgobj.TITLEROW)
                {
                    headerrowKEYmatch = true;
                }
                else
                {
                    string HStext = arr_text[i];
                    // The key cell is cut out and decoded before parsing; int.MinValue marks a row
                    // whose key is not an integer.
                    HStext = FUNCTION.textINtext(HStext, setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI);
                    HStext = FUNCTION.textConvert(false, HStext, setgobj);
                    int key = GENERIC.INTEGER.strTOint(HStext, int.MinValue);
                    if (key != int.MinValue && keys.Contains(key))
                    {
                        headerrowKEYmatch = true;
                    }
                    else
                    {
                        headerrowKEYmatch = false;
                    }
                }
                // Only the title row and rows whose key has queued edits are split and decoded;
                // the others stay null in arr_data and are written back later from arr_text
                // unchanged.
                if (headerrowKEYmatch)
                {
                    string[] arr = arr_text[i].Split(setgobj.COLUMNKUGIRI.ToCharArray());
                    arr = FUNCTION.arr_textConvert(false, arr, setgobj);
                    arr_data[i] = arr;
                }
            }

            List<int> arr_data_keys = new List<int>();

            // Collects every key already present in the data rows, so that only queued keys
            // missing from the text get new rows.
            for (int i = setgobj.STARTROW; i <= arr_data.Length - 1; i++)
            {
                if (arr_data[i] != null)
                {
                    string HStext = arr_data[i][setgobj.KEYCOLUMN];
                    int keyatai = GENERIC.INTEGER.strTOint(HStext, int.MinValue);
                    if (keyatai != int.MinValue && !arr_data_keys.Contains(keyatai))
                    {
                        arr_data_keys.Add(keyatai);
                    }
                }
                else
                {
                    // An undecoded row's key is read from the raw text without running
                    // textConvert.
                    string HStext = arr_text[i];
                    HStext = FUNCTION.textINtext(HStext, setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI);
                    int key = GENERIC.INTEGER.strTOint(HStext, int.MinValue);
                    if (key != int.MinValue && !arr_data_keys.Contains(key))
                    {
                        arr_data_keys.Add(key);
                    }
                }
            }
            // Queued keys less those already in the text are the keys that need new rows.
            List<int> addkeys = GENERIC.INTEGER.distinct(chanobj.keys());
            for (int i = 0; i <= addkeys.Count - 1; i++)
            {
                if (arr_data_keys.Contains(addkeys[i]))
                {
                    // After a removal the scan restarts from index 0 (i is -1, then incremented),
                    // so the index shift caused by RemoveAt cannot skip an entry.
                    addkeys.RemoveAt(i);
                    i = -1;
                    continue;
                }
            }

            string[][] addarr = new string[addkeys.Count][];

            for (int i = 0; i <= addarr.Length - 1; i++)
            {
                // A new row holds only its key cell, at KEYCOLUMN; the cells before it stay null,
                // and queued values later grow the array as needed.
                string[] arr = new string[setgobj.KEYCOLUMN + 1];
                arr[setgobj.KEYCOLUMN] = addkeys[i].ToString();
                addarr[i] = arr;
            }

            // The new rows join arr_data so the key-to-row map built below finds them.
            arr_data = GENERIC.STRING.Addjagarr(arr_data, addarr);


            List<string> arr_data_column = new List<string>();
            // Existing titles other than the key column header; queued titles not among them
            // become new columns.
            for (int i = 0; i <= arr_data[setgobj.TITLEROW].Length - 1; i++)
            {
                if (i != setgobj.KEYCOLUMN)
                {
                    arr_data_column.Add(arr_data[setgobj.TITLEROW][i]);
                }
            }
            List<string> addcolumn = chanobj.titles();
            for (int i = 0; i <= addcolumn.Count - 1; i++)
            {
                if (arr_data_column.Contains(addcolumn[i]))
                {
                    addcolumn.RemoveAt(i);
                    i = -1;
                    continue;
                }
            }

            string[] headerrow = addcolumn.ToArray();
            // New titles are added to the title row, so the title-to-column map below gives each
            // one a column index.
            arr_data[setgobj.TITLEROW] = GENERIC.STRING.Addarr(arr_data[setgobj.TITLEROW], headerrow);

            Dictionary<int, int> arr_data_keyTOrow = new Dictionary<int, int>();
            Dictionary<string, int> arr_data_titleTOcolumn = new Dictionary<string, int>();


            // For each key, only its first data row at or after STARTROW is recorded, so a later
            // duplicate row is never edited.
            for (int row = setgobj.STARTROW; row <= arr_data.Length - 1; row++)
            {
                int keyatai;
                if (arr_data[row] == null)
                {
                    // Undecoded rows still have only raw text, so their key comes from arr_text.
                    keyatai = GENERIC.INTEGER.strTOint(FUNCTION.textINtext(arr_text[row], setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI), int.MinValue);
                }
                else
                {
                    keyatai = GENERIC.INTEGER.strTOint(arr_data[row][setgobj.KEYCOLUMN], int.MinValue);
                }
                if (keyatai != int.MinValue && !arr_data_keyTOrow.ContainsKey(keyatai))
                {
                    arr_data_keyTOrow[keyatai] = row;
                }
            }
            // The key column and empty or null titles are never mapped, so no queued value can be
            // written into a key cell.
            for (int column = 0; column <= arr_data[setgobj.TITLEROW].Length - 1; column++)
            {
                if (column != setgobj.KEYCOLUMN)
                {
                    string HStext = arr_data[setgobj.TITLEROW][column];
                    if (HStext != null && !HStext.Equals("") && !arr_data_titleTOcolumn.ContainsKey(HStext))
                    {
                        arr_data_titleTOcolumn[HStext] = column;
                    }
                }
            }




            List<int> keys2 = chanobj.keys();
            for (int i = 0; i <= keys2.Count - 1; i++)
            {
                int row;
                try
                {
                    // The indexer throws for a key with no row (for example one that did not
                    // parse), and the outer catch then skips that key.
                    row = arr_data_keyTOrow[keys2[i]];

                    List<string> titles_chan = chanobj.keyTOtitles(keys2[i]);

                    for (int j = 0; j <= titles_chan.Count - 1; j++)
                    {
                        try
                        {
                            // A title with no column throws here and only that title is skipped.
                            int column = arr_data_titleTOcolumn[titles_chan[j]];
                            // Rows are grown so the target column exists, for example a new row of
                            // length 1 receiving a value in column 2 becomes length 3.
                            if (arr_data[row] == null)
                            {
                                arr_data[row] = new string[column + 1];
                            }
                            else
                            {
                                Array.Resize(ref arr_data[row], Math.Max(arr_data[row].Length, column + 1));
                            }
                            // chan.item returns the fallback only when no entry exists, so the two
                            // calls with different fallbacks ("" and "A") agree only when a stored
                            // value is present; a null stored value is also skipped.
                            string HS1 = chanobj.item(keys2[i], titles_chan[j], "");
                            string HS2 = chanobj.item(keys2[i], titles_chan[j], "A");
                            if (HS1 != null && HS2 != null && HS1.Equals(HS2))
                            {
                                arr_data[row][column] = HS1;
                            }
                        }
                        catch
                        {
                            continue;
                        }
                    }

                }
                catch
                {
                    continue;
                }
            }


            // Grows arr_text to match the row count after new rows were added; every added slot
            // belongs to a new, non-null arr_data row and is filled below.
            Array.Resize(ref arr_text, arr_data.Length);
            for (int row = 0; row <= arr_data.Length - 1; row++)
            {
                if (arr_data[row] != null)
                {
                    string[] arr = arr_data[row];
                    // Cells are escaped again before joining; a null cell comes out as "" because
                    // textConvert replaces null with an empty string when encoding.
                    arr = FUNCTION.arr_textConvert(true, arr, setgobj);
                    arr_text[row] = string.Join(setgobj.COLUMNKUGIRI, arr);
                }
            }
            List<int> deletekeys = delobj.keys();
            List<string> arr_text2 = new List<string>();
            for (int row = 0; row <= arr_text.Length - 1; row++)
            {
                bool notdelete;
                // Rows before STARTROW (including the title row when it lies there) are always
                // kept.
                if (row <= setgobj.STARTROW - 1)
                {
                    notdelete = true;
                }
                else
                {
                    // The key is read from the final encoded row text; rows whose key does not
                    // parse give int.MinValue and are kept unless int.MinValue is itself a deleted
                    // key.
                    int keyatai = GENERIC.INTEGER.strTOint(FUNCTION.textINtext(arr_text[row], setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI), int.MinValue);
                    if (!deletekeys.Contains(keyatai)){
                        notdelete = true;
                    }
                    else
                    {
                        notdelete = false;
                    }
                }
                if (notdelete)
                {
                    arr_text2.Add(arr_text[row]);
                }
            }
            arr_text = arr_text2.ToArray();

            // The error value err is never returned.
            return string.Join(setgobj.ROWKUGIRI, arr_text);
        }

        /// <summary>
        /// Any exception along the way, such as from the source lookup, returns err instead of
        /// being raised.
        /// </summary>
        public string item(int key, string title, string err)
        {
            try
            {

                List<int> deletekeys = delobj.keys();
                // Deletion is checked first, so a deleted key hides both queued and source values.
                if (deletekeys.Contains(key))
                {
                    return err;
                }

                List<int> keys = chanobj.keys();

                // The title test checks whether this key has a queued value under this title.
                // Otherwise the source text is consulted for this key.
                if (keys.Contains(key) && chanobj.keyTOtitles(key).Contains(title))
                {
                    return chanobj.item(key, title, err);
                }
                else
                {
                    return befobj.item(key, title, err, setgobj);
                }
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Only the queue changes; a second call with the same key and title replaces the earlier
        /// value, and the text changes only when save is called.
        /// </summary>
        public void add(int key, string title, string atai)
        {
            chanobj.add(key, title, atai);
        }

        /// <summary>
        /// The raw value is normalised by strTOpoint before parsing; an empty or missing value, or
        /// one strTOpoint rejects, returns err.
        /// </summary>
        public double item_double(int key, string title, double err)
        {
            try
            {
                string HStext = item(key, title, "");
                HStext = FUNCTION.strTOpoint(HStext, "");
                if (HStext == null || HStext.Equals(""))
                {
                    return err;
                }
                else
                {
                    return GENERIC.DOUBLE.strTOdbl(HStext, err);
                }
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Same path as item_double, parsed as decimal.
        /// </summary>
        public decimal item_decimal(int key, string title, decimal err)
        {
            try
            {
                string HStext = item(key, title, "");
                HStext = FUNCTION.strTOpoint(HStext, "");
                if (HStext == null || HStext.Equals(""))
                {
                    return err;
                }
                else
                {
                    return GENERIC.DECIMAL.strTOdec(HStext, err);
                }
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Reads a range value such as "5-8" with minmaxKUGIRI "-": minTRUEmaxFALSE true gives 5
        /// and false gives 8.
        /// </summary>
        public double item_double_minmax(int key, string title, string minmaxKUGIRI, bool minTRUEmaxFALSE, double err)
        {
            try
            {
                string HStext = item(key, title, "");
                if (HStext == null || HStext.Equals(""))
                {
                    return err;
                }
                else
                {
                    // A value without the separator is doubled, so "7" becomes "7-7" and both the
                    // minimum and the maximum read as 7.
                    if (HStext.IndexOf(minmaxKUGIRI) == -1)
                    {
                        HStext = HStext + minmaxKUGIRI + HStext;
                    }
                    // The split is at the first separator occurrence, so in "1-2-3" the minimum is
                    // "1" and the maximum is "2-3".
                    int kugiripos = HStext.IndexOf(minmaxKUGIRI);
                    string Smin = HStext.Substring(0, kugiripos);
                    string Smax = HStext.Substring(kugiripos + minmaxKUGIRI.Length);
                    if (minTRUEmaxFALSE)
                    {
                        HStext = Smin;
                    }
                    else
                    {
                        HStext = Smax;
                    }
                    HStext = FUNCTION.strTOpoint(HStext, "");
                    if (HStext == null || HStext.Equals(""))
                    {
                        return err;
                    }
                    else
                    {
                        return GENERIC.DOUBLE.strTOdbl(HStext, err);
                    }
                }
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Union of source titles and queued titles, made distinct; deletions do not affect titles.
        /// </summary>
        public List<string> titles()
        {
            List<string> beftitles = befobj.titles();
            beftitles.AddRange(chanobj.titles());
            return GENERIC.STRING.distinct(beftitles);
        }
        /// <summary>
        /// Every copy of each deleted key is removed, including a key that appears in both the
        /// source and the queue.
        /// </summary>
        public List<int> keys()
        {
            List<int> befkeys = befobj.keys();
            List<int> chankeys = chanobj.keys();
            befkeys.AddRange(chankeys);

            List<int> delkeys = delobj.keys();
            for (int i = 0; i <= delkeys.Count - 1; i++)
            {
                while (befkeys.Contains(delkeys[i]))
                {
                    befkeys.Remove(delkeys[i]);
                }
            }
            // Making the list distinct after deletion also merges a key that appears in both parts
            // or under several queued titles.
            befkeys = GENERIC.INTEGER.distinct(befkeys);
            return befkeys;
        }

        /// <summary>
        /// Starts from the source column values, overlays queued values, then removes deleted keys;
        /// a title unknown to the source starts from an empty dictionary.
        /// </summary>
        public Dictionary<int, string> dic_keyTOatai(string title)
        {
            Dictionary<int, string> dic = befobj.keyTOdata(title, setgobj);
            List<int> keys = chanobj.keys();
            for (int i = 0; i <= keys.Count - 1; i++)
            {
                string HS1 = chanobj.item(keys[i], title, "");
                // The fallbacks "" and "2" differ, so HS1 equals HS2 only when a queued value
                // exists; an empty queued value is not overlaid.
                string HS2 = chanobj.item(keys[i], title, "2");
                if (HS1 != null && !HS1.Equals("") && HS1.Equals(HS2))
                {
                    dic[keys[i]] = HS1;
                }
            }

            List<int> delkeys = delobj.keys();
            for (int i = 0; i <= delkeys.Count - 1; i++)
            {
                if (dic.ContainsKey(delkeys[i]))
                {
                    dic.Remove(delkeys[i]);
                }
            }

            return dic;
        }

        /// <summary>
        /// Calls item once per known title and keeps only non-empty results, so queued values and
        /// deletions apply exactly as in item.
        /// </summary>
        public Dictionary<string, string> dic_titleTOdata(int key)
        {
            List<string> titles = this.titles();

            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i <= titles.Count - 1; i++)
            {
                string HS1 = item(key, titles[i], "");
                if (HS1 != null && !HS1.Equals(""))
                {
                    dic[titles[i]] = HS1;
                }
            }
            return dic;
        }
        /// <summary>
        /// NaN serves as the fallback, so keys whose value is missing or does not parse are left
        /// out.
        /// </summary>
        public Dictionary<int, double> dic_keyTOatai_double(string title)
        {
            List<int> keys = this.keys();

            Dictionary<int, double> dic = new Dictionary<int, double>();
            for (int i = 0; i <= keys.Count - 1; i++)
            {
                double d = item_double(keys[i], title, Double.NaN);
                if (!Double.IsNaN(d))
                {
                    dic[keys[i]] = d;
                }
            }
            return dic;
        }

        /// <summary>
        /// Like dic_keyTOatai_double, but for one key across all titles.
        /// </summary>
        public Dictionary<string, double> dic_titleTOdata_double(int key)
        {
            List<string> titles = this.titles();

            Dictionary<string, double> dic = new Dictionary<string, double>();
            for (int i = 0; i <= titles.Count - 1; i++)
            {
                double d = item_double(key, titles[i], Double.NaN);
                if (!Double.IsNaN(d))
                {
                    dic[titles[i]] = d;
                }
            }
            return dic;
        }

        /// <summary>
        /// Wall-clock time of a batch of source lookups, as measured by bef.timetest.
        /// </summary>
        public TimeSpan test_speed()
        {
            return befobj.timetest(setgobj);
        }

        /// <summary>
        /// Escaping of cell text and the field extraction and number normalisation used by the
        /// table.
        /// </summary>
        static class FUNCTION
        {
            /// <summary>
            /// Token written in place of a "\r\n" line break inside a cell value.
            /// </summary>
            const string KAIGYOU = "OUT1";
            /// <summary>
            /// Converts each element in place and returns the same array.
            /// </summary>
            public static string[] arr_textConvert(bool KAIGYOUtoOUT1, string[] arr, setg setgobj)
            {
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    arr[i] = textConvert(KAIGYOUtoOUT1, arr[i], setgobj);
                }
                return arr;
            }

            /// <summary>
            /// With KAIGYOUtoOUT1 true, escapes a value; with false, decodes it. With OUTKUGIRI "|"
            /// and OUTKUGIRI2 "~", the value "a\r\nb" encodes to "a|OUT1|b", and "|3b||3b|" is
            /// compacted to "|3b~3b|"; decoding reverses both.
            /// </summary>
            public static string textConvert(bool KAIGYOUtoOUT1, string HStext, setg setgobj)
            {
                if (KAIGYOUtoOUT1)
                {
                    // Each separator maps to the hex codes of its chars joined by a doubled
                    // OUTKUGIRI, for example "," gives "2c" and ";;" gives "3b", doubled mark,
                    // "3b".
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    List<string> arrkugiri = new List<string>();
                    arrkugiri.Add(setgobj.ROWKUGIRI);
                    arrkugiri.Add(setgobj.COLUMNKUGIRI);
                    arrkugiri.Add(setgobj.OUTKUGIRI);
                    for (int i = 0; i <= arrkugiri.Count - 1; i++)
                    {
                        string[] arr = new string[arrkugiri[i].ToCharArray().Length];
                        for (int j = 0; j <= arrkugiri[i].ToCharArray().Length - 1; j++)
                        {
                            string HS2 = Convert.ToString((int)arrkugiri[i].ToCharArray()[j], 16);
                            arr[j] = HS2;
                        }
                        string HS = string.Join(setgobj.OUTKUGIRI + setgobj.OUTKUGIRI, arr);
                        dic[arrkugiri[i]] = HS;
                    }
                    // Set after the loop, so when ROWKUGIRI is "\r\n" its hex entry is replaced by
                    // the KAIGYOU token.
                    dic["\r\n"] = KAIGYOU;
                    string HStext2 = HStext ?? "";
                    // The escape mark itself is encoded first, so in the split below every odd
                    // segment is a token and every even segment is plain text.
                    HStext2 = HStext2.Replace(setgobj.OUTKUGIRI, setgobj.OUTKUGIRI + dic[setgobj.OUTKUGIRI] + setgobj.OUTKUGIRI);
                    string[] arr2 = HStext2.Split(setgobj.OUTKUGIRI.ToCharArray());
                    List<string> dickeys = GENERIC.STRING.dickeyTOlist(dic);
                    for (int i = 0; i <= arr2.Length - 1; i++)
                    {
                        if (i % 2 == 0)
                        {
                            for (int j = 0; j <= dickeys.Count - 1; j++)
                            {
                                // The mark is skipped here because its own occurrences were
                                // already encoded, and the marks inserted by this loop must not be
                                // escaped again.
                                if (!dickeys[j].Equals(setgobj.OUTKUGIRI))
                                {
                                    arr2[i] = arr2[i].Replace(dickeys[j], setgobj.OUTKUGIRI + dic[dickeys[j]] + setgobj.OUTKUGIRI);
                                }
                            }
                        }
                    }
                    HStext2 = string.Join(setgobj.OUTKUGIRI, arr2);

                    // Each doubled mark becomes OUTKUGIRI2, so adjacent tokens and multi-char hex
                    // sequences end up inside one pair of marks.
                    while (true)
                    {
                        int pos1 = HStext2.IndexOf(setgobj.OUTKUGIRI + setgobj.OUTKUGIRI);
                        if (pos1 == -1) { break; }
                        string pos1front = HStext2.Substring(0, pos1);
                        string pos1after = HStext2.Substring(pos1);
                        pos1after = setgobj.OUTKUGIRI2 + pos1after.Substring(setgobj.OUTKUGIRI.Length * 2);
                        HStext2 = pos1front + pos1after;
                    }

                    return HStext2;
                }
                else
                {
                    string HStext2 = HStext;
                    // Odd segments are tokens; an OUTKUGIRI2 inside them is expanded back to a
                    // doubled mark before the second split.
                    string[] arr2 = HStext.Split(setgobj.OUTKUGIRI.ToCharArray());
                    for (int i2 = 0; i2 <= arr2.Length - 1; i2++)
                    {
                        if (i2 % 2 != 0)
                        {
                            arr2[i2] = arr2[i2].Replace(setgobj.OUTKUGIRI2, setgobj.OUTKUGIRI + setgobj.OUTKUGIRI);
                        }
                    }
                    HStext2 = string.Join(setgobj.OUTKUGIRI, arr2);

                    // After the expansion, a doubled mark produces an empty even segment, so each
                    // hex piece again falls at an odd index.
                    arr2 = HStext2.Split(setgobj.OUTKUGIRI.ToCharArray());
                    for (int i2 = 0; i2 <= arr2.Length - 1; i2++)
                    {
                        if (i2 % 2 != 0)
                        {
                            if (arr2[i2].Equals(KAIGYOU))
                            {
                                arr2[i2] = "\r\n";
                            }
                            else
                            {
                                try
                                {
                                    // A token that is not valid hex is replaced by a fixed marker
                                    // character instead of raising.
                                    arr2[i2] = ((char)Convert.ToInt32(arr2[i2], 16)).ToString();
                                }
                                catch
                                {
                                    arr2[i2] = "〓";
                                }
                            }
                        }
                    }
                    // Joining with "" drops the marks, leaving only text and decoded chars.
                    HStext2 = string.Join("", arr2);

                    return HStext2;
                }
            }

            static string textConvert_2(bool KAIGYOUtoOUT1, string HStext, setg setgobj)
            {
                if (HStext == null || HStext.Equals("")) { return HStext; }
                if (KAIGYOUtoOUT1)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    List<string> arrkugiri = new List<string>();
                    arrkugiri.Add(setgobj.ROWKUGIRI);
                    arrkugiri.Add(setgobj.COLUMNKUGIRI);
                    arrkugiri.Add(setgobj.OUTKUGIRI);
                    for (int i = 0; i <= arrkugiri.Count - 1; i++)
                    {
                        string[] arr = new string[arrkugiri[i].ToCharArray().Length];
                        for (int j = 0; j <= arrkugiri[i].ToCharArray().Length - 1; j++)
                        {
                            string HS2 = Convert.ToString((int)arrkugiri[i].ToCharArray()[j], 16);
                            arr[j] = HS2;
                        }
                        string HS = string.Join(setgobj.OUTKUGIRI + setgobj.OUTKUGIRI, arr);
                        dic[arrkugiri[i]] = HS;
                    }
                    dic["\r\n"] = KAIGYOU;

                    char notHASstring = GENERIC.STRING.notHASstring(string.Join("", GENERIC.STRING.dickeyTOlist(dic)) + HStext);
                    string HStext2 = HStext;
                    List<string> dickeys = GENERIC.STRING.dickeyTOlist(dic);
                    for (int i = 0; i <= dickeys.Count - 1; i++)
                    {
                        HStext2 = HStext2.Replace(dickeys[i], notHASstring + dickeys[i] + notHASstring);
                    }
                    string[] arr2 = HStext2.Split(notHASstring);
                    for (int i = 0; i <= arr2.Length - 1; i++)
                    {
                        if (i % 2 != 0)
                        {
                            arr2[i] = dic[arr2[i]];
                        }
                    }
                    HStext2 = string.Join(setgobj.OUTKUGIRI, arr2);
                    return HStext2;
                }
                else
                {
                    string HStext2 = HStext;
                    string[] arr2 = HStext.Split(setgobj.OUTKUGIRI.ToCharArray());
                    for (int i = 0; i <= arr2.Length - 1; i++)
                    {
                        if (i % 2 != 0)
                        {
                            try
                            {
                                if (arr2[i].Equals(KAIGYOU))
                                {
                                    arr2[i] = "\r\n";
                                }
                                else
                                {
                                    arr2[i] = ((char)Convert.ToInt32(arr2[i], 16)).ToString();
                                }

                            }
                            catch
                            {
                                arr2[i] = "〓";
                            }
                        }
                    }
                    HStext2 = string.Join("", arr2);

                    return HStext2;
                }
            }

            /// <summary>
            /// Returns field number count (0-based) of HStext, where fields are separated by
            /// targetstr. For "a,b,c" with ",", count 1 gives "b", count 0 gives "a", and a count
            /// past the last field gives "", because pos1 ends at the text length.
            /// </summary>
            public static string textINtext(string HStext, int count, string targetstr)
            {
                char notHASstring = GENERIC.STRING.notHASstring(HStext);
                // Matching a single char is correct only if the char from notHASstring is not
                // already in HStext.
                string HStext2 = HStext.Replace(targetstr, notHASstring.ToString());

                char[] arr = HStext2.ToCharArray();
                int pos1 = 0;
                int kosuu = 0;
                for (pos1 = 0; pos1 <= arr.Length - 1; pos1++)
                {
                    if (kosuu == count)
                    {
                        break;
                    }
                    else
                    {
                        if (arr[pos1] == notHASstring)
                        {
                            kosuu += 1;
                        }
                    }
                }
                // pos1 now sits just after the count-th separator; the next separator, if any,
                // ends the field.
                HStext2 = HStext2.Substring(pos1);
                kosuu = HStext2.IndexOf(notHASstring);
                if (kosuu != -1)
                {
                    HStext2 = HStext2.Substring(0, kosuu);
                }
                return HStext2;
            }

            /// <summary>
            /// Turns a number text into a string that uses the current culture's decimal separator.
            /// Spaces are removed; "|" always marks the decimal point; "," and "." are read either
            /// as thousands or as decimal marks depending on how often each appears. More than one
            /// "|" returns err.
            /// </summary>
            public static string strTOpoint(string HStext, string err)
            {
                List<string> arr = new List<string>();
                arr.Add(",");
                arr.Add(".");
                arr.Add(" ");
                List<string> arr2 = new List<string>();
                arr2.Add(",");
                arr2.Add(".");
                arr2.Add("|");
                List<string> arr1 = new List<string>();
                List<string> arr3 = new List<string>();
                List<string> arr12 = new List<string>();

                string res;
                // The lists work out to arr1 = {" "} (removed), arr12 = {",", "."} (ambiguous
                // marks) and arr3 = {"|"} (explicit decimal mark).
                for (int i = 0; i <= arr.Count - 1; i++)
                {
                    if (!arr2.Contains(arr[i]))
                    {
                        arr1.Add(arr[i]);
                    }
                    else
                    {
                        arr12.Add(arr[i]);
                    }
                }
                for (int i = 0; i <= arr2.Count - 1; i++)
                {
                    if (arr.Contains(arr2[i]))
                    {
                        arr12.Add(arr2[i]);
                    }
                    else
                    {
                        arr3.Add(arr2[i]);
                    }
                }
                arr1 = GENERIC.STRING.distinct(arr1);
                arr12 = GENERIC.STRING.distinct(arr12);
                arr3 = GENERIC.STRING.distinct(arr3);

                res = HStext;
                for (int i = 0; i <= arr1.Count - 1; i++)
                {
                    res = res.Replace(arr1[i], "");
                }

                // k counts occurrences of the explicit decimal mark.
                int k = 0;
                for (int i = 0; i <= arr3.Count - 1; i++)
                {
                    int kosuu1 = res.Length - res.Replace(arr3[i], "").Length;
                    kosuu1 /= arr3[i].Length;
                    k += kosuu1;
                }
                if (k == 0)
                {
                    List<int> kosuu1 = new List<int>();
                    for (int i = 0; i <= arr12.Count - 1; i++)
                    {
                        int kosuu2 = res.Length - res.Replace(arr12[i], "").Length;
                        kosuu2 /= arr12[i].Length;
                        kosuu1.Add(kosuu2);
                    }
                    // count1 ends true only when exactly one of "," and "." appears exactly once;
                    // if both appear once, the second hit resets it and breaks.
                    bool count1 = false;

                    for (int i = 0; i <= kosuu1.Count - 1; i++)
                    {
                        if (kosuu1[i] == 1)
                        {
                            if (!count1)
                            {
                                count1 = true;
                            }
                            else
                            {
                                count1 = false;
                                break;
                            }
                        }
                    }

                    // That single mark is the decimal point: "1.234.567,8" drops "." and gives
                    // "1234567" followed by the decimal char and "8".
                    if (count1)
                    {
                        for (int i = 0; i <= kosuu1.Count - 1; i++)
                        {
                            if (kosuu1[i] == 1)
                            {
                                for (int j = 0; j <= arr12.Count - 1; j++)
                                {
                                    if (j != i)
                                    {
                                        res = res.Replace(arr12[j], "");
                                    }
                                }
                                // Math.PI formatted in the current culture has the decimal
                                // separator right after the leading "3", so this takes its first
                                // char.
                                string HS2 = Math.PI.ToString().Replace("+", "");
                                HS2 = HS2.Substring(1, 1);
                                res = res.Replace(arr12[i], HS2);
                                return res;
                            }
                        }
                    }

                    // The inner break leaves only the inner loop, so pos1 ends at the last
                    // position where either mark occurs.
                    int pos1 = Int32.MinValue;
                    for (int i = 0; i <= res.Length - 1; i++)
                    {
                        for (int j = 0; j <= arr12.Count - 1; j++)
                        {
                            if (res.Substring(i, arr12[j].Length).Equals(arr12[j]))
                            {
                                pos1 = i;
                                break;
                            }
                        }
                    }
                    // With no "," or "." present, the text is returned with only the spaces
                    // removed.
                    if (pos1 == Int32.MinValue)
                    {
                        return res;
                    }
                    // Marks before the last one are dropped and the last becomes the decimal char:
                    // "1,234.5" gives "1234" plus the decimal char plus "5".
                    string HS1 = res.Substring(0, pos1);
                    string HS21 = res.Substring(pos1);
                    string HS22 = Math.PI.ToString().Replace("+", "");
                    HS22 = HS22.Substring(1, 1);

                    for (int i = 0; i <= arr12.Count - 1; i++)
                    {
                        HS1 = HS1.Replace(arr12[i], "");
                        HS21 = HS21.Replace(arr12[i], HS22);
                    }
                    return HS1 + HS21;
                }
                else if (k == 1)
                {
                    // With exactly one "|", all "," and "." are thousands marks: "1,000|5" gives
                    // "1000" plus the decimal char plus "5".
                    for (int i = 0; i <= arr12.Count - 1; i++)
                    {
                        res = res.Replace(arr12[i], "");
                    }
                    string HS2 = Math.PI.ToString().Replace("+", "");
                    HS2 = HS2.Substring(1, 1);
                    for (int i = 0; i <= arr3.Count - 1; i++)
                    {
                        res = res.Replace(arr3[i], HS2);
                    }
                    return res;
                }
                else
                {
                    return err;
                }
            }
        }

        /// <summary>
        /// Settings filled by set and read by every helper; TITLEROW, STARTROW and KEYCOLUMN are
        /// 0-based row and column indexes.
        /// </summary>
        class setg
        {
            public int TITLEROW;
            public int STARTROW;
            public int KEYCOLUMN;
            public string ROWKUGIRI;
            public string COLUMNKUGIRI;
            public string OUTKUGIRI;
            /// <summary>
            /// Written in place of a doubled OUTKUGIRI inside encoded text.
            /// </summary>
            public string OUTKUGIRI2;

            public setg()
            {
            }
        }

        /// <summary>
        /// Holds the source text and resolves source lookups by cutting rows and cells out of it on
        /// each call.
        /// </summary>
        class bef
        {
            string text;
            /// <summary>
            /// Key to the first row index, at or after STARTROW, whose key cell parses as an
            /// integer.
            /// </summary>
            Dictionary<int, int> text_keyTOrow;
            /// <summary>
            /// Title to column index from the title row, excluding the key column; the first
            /// occurrence of a title wins.
            /// </summary>
            Dictionary<string, int> text_titleTOcolumn;

            public void set(string HStext, setg setgobj)
            {
                text = HStext;
                string text2 = text;
                char notHASstring = GENERIC.STRING.notHASstring(text2);
                // text_row receives the key cell of each row in place; the key cells are not
                // decoded before parsing.
                List<string> text_row = GENERIC.STRING.arrTOlist(text2.Replace(setgobj.ROWKUGIRI, notHASstring.ToString()).Split(notHASstring.ToString().ToCharArray()));
                text_keyTOrow = new Dictionary<int, int>();
                for (int i = 0; i <= text_row.Count - 1; i++)
                {
                    try
                    {
                        text_row[i] = FUNCTION.textINtext(text_row[i], setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI);
                        int key = GENERIC.INTEGER.strTOint(text_row[i], Int32.MinValue);
                        // Rows before STARTROW are never indexed, so the title row contributes no
                        // key when it lies there.
                        if (key != Int32.MinValue && !text_keyTOrow.ContainsKey(key) && setgobj.STARTROW <= i)
                        {
                            text_keyTOrow[key] = i;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }

                text_titleTOcolumn = new Dictionary<string, int>();
                // Title cells are taken from the raw title row without decoding.
                List<string> columns = GENERIC.STRING.arrTOlist(FUNCTION.textINtext(text, setgobj.TITLEROW, setgobj.ROWKUGIRI).Split(setgobj.COLUMNKUGIRI.ToCharArray()));
                for (int i = 0; i <= columns.Count - 1; i++)
                {
                    try
                    {
                        if (i != setgobj.KEYCOLUMN && !text_titleTOcolumn.ContainsKey(columns[i]))
                        {
                            text_titleTOcolumn[columns[i]] = i;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }

            /// <summary>
            /// Unknown keys or titles make a dictionary lookup throw, which returns err. The row is
            /// cut out of the whole text on each call, so the cost grows with the text length.
            /// </summary>
            public string item(int key, string title, string err, setg setgobj)
            {
                try
                {
                    int row = text_keyTOrow[key];
                    int column = text_titleTOcolumn[title];
                    string HStext = FUNCTION.textINtext(text, row, setgobj.ROWKUGIRI);
                    HStext = FUNCTION.textINtext(HStext, column, setgobj.COLUMNKUGIRI);
                    HStext = FUNCTION.textConvert(false, HStext, setgobj);
                    return HStext;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Titles known from the source title row.
            /// </summary>
            public List<string> titles()
            {
                return GENERIC.STRING.distinct(GENERIC.STRING.dickeyTOlist(text_titleTOcolumn));
            }

            /// <summary>
            /// Keys indexed from the source rows, one per key.
            /// </summary>
            public List<int> keys()
            {
                return GENERIC.INTEGER.dickeyTOlist(text_keyTOrow);
            }

            /// <summary>
            /// Maps each key to its decoded cell under title, taken from the first row at or after
            /// STARTROW that carries that key; unlike set, the key cells are decoded here before
            /// parsing.
            /// </summary>
            public Dictionary<int, string> keyTOdata(string title, setg setgobj)
            {
                int[] keys;
                char notHASstring = GENERIC.STRING.notHASstring(text);
                string[] text_row = text.Replace(setgobj.ROWKUGIRI, notHASstring.ToString()).Split(notHASstring);
                keys = new int[text_row.Length];
                for (int i = 0; i <= text_row.Length - 1; i++)
                {
                    string HStext = FUNCTION.textINtext(text_row[i], setgobj.KEYCOLUMN, setgobj.COLUMNKUGIRI);
                    HStext = FUNCTION.textConvert(false, HStext, setgobj);
                    keys[i] = GENERIC.INTEGER.strTOint(HStext, Int32.MinValue);
                }
                int column;
                // An unknown title yields an empty dictionary rather than throwing.
                if (!text_titleTOcolumn.TryGetValue(title, out column))
                {
                    return new Dictionary<int, string>();
                }
                notHASstring = GENERIC.STRING.notHASstring(text);
                string[] data = text.Replace(setgobj.ROWKUGIRI, notHASstring.ToString()).Split(notHASstring);
                for (int i = 0; i <= data.Length - 1; i++)
                {
                    data[i] = FUNCTION.textINtext(data[i], column, setgobj.COLUMNKUGIRI);
                    data[i] = FUNCTION.textConvert(false, data[i], setgobj);
                }
                Dictionary<int, string> dic = new Dictionary<int, string>();

                for (int i = setgobj.STARTROW; i <= keys.Length - 1; i++)
                {
                    if (keys[i] != Int32.MinValue && !dic.ContainsKey(keys[i]))
                    {
                        dic[keys[i]] = data[i];
                    }
                }
                return dic;
            }

            /// <summary>
            /// Times 51 lookups, one for each of the first 51 indexed keys, under one title picked
            /// at random, using DateTime.Now before and after.
            /// </summary>
            public TimeSpan timetest(setg setgobj)
            {
                List<string> keys = GENERIC.STRING.dickeyTOlist(text_titleTOcolumn);
                List<int> rows = GENERIC.INTEGER.dickeyTOlist(text_keyTOrow);
                DateTime dt = DateTime.Now;

                int pos1 = (int)(GENERIC.DOUBLE.random0to1() * 1.0 * (keys.Count - 1));
                for (int i = 0; i <= 50; i++)
                {
                    item(rows[i], keys[pos1], "", setgobj);
                }
                return DateTime.Now - dt;
            }
        }
        /// <summary>
        /// Queue of values keyed by key and title, stored in one dictionary whose string key
        /// combines both.
        /// </summary>
        class chan
        {
            /// <summary>
            /// Created on the first add; a null dictionary is read as empty.
            /// </summary>
            Dictionary<string, string> dic;

            /// <summary>
            /// Builds a mark char, the key, the mark again and then the title, for example
            /// "s12sprice" where s is the char from notHASstring. Because the mark is the first
            /// char of each string, the parsers below read it back from position 0.
            /// </summary>
            string keyandtitleTOdickey(int key, string title)
            {
                char notHasString = GENERIC.STRING.notHASstring(key.ToString() + title);
                return notHasString.ToString() + key.ToString() + notHasString.ToString() + title;
            }

            /// <summary>
            /// Assigning through the indexer overwrites an existing value for the same key and
            /// title.
            /// </summary>
            public void add(int key, string title, string atai)
            {
                string HStext = keyandtitleTOdickey(key, title);
                if (dic == null)
                {
                    dic = new Dictionary<string, string>();
                }
                dic[HStext] = atai;
            }
            /// <summary>
            /// Returns the stored value only when an entry exists, which lets callers test
            /// existence by comparing two calls with different err values.
            /// </summary>
            public string item(int key, string title, string err)
            {
                string HStext = keyandtitleTOdickey(key, title);
                if (dic != null && dic.ContainsKey(HStext))
                {
                    return dic[HStext];
                }
                else
                {
                    return err;
                }
            }

            /// <summary>
            /// Yields one entry per stored key-title pair, so a key with several titles appears
            /// several times; a key text that does not parse gives int.MinValue.
            /// </summary>
            public List<int> keys()
            {
                List<int> keys = new List<int>();
                if (dic == null)
                {
                    return new List<int>();
                }
                else
                {
                    List<string> HSkeys = GENERIC.STRING.dickeyTOlist(dic);
                    for (int i = 0; i <= HSkeys.Count - 1; i++)
                    {
                        // Looks for the second mark in the text after the first char; the key is
                        // the text between the two marks.
                        int pos1 = HSkeys[i].Substring(1).IndexOf(HSkeys[i].Substring(0, 1));
                        string HStext;
                        if (pos1 != -1)
                        {
                            HStext = HSkeys[i].Substring(1).Substring(0, pos1);
                        }
                        else
                        {
                            HStext = HSkeys[i].Substring(1);
                        }
                        keys.Add(GENERIC.INTEGER.strTOint(HStext, Int32.MinValue));
                    }
                }

                return keys;
            }

            /// <summary>
            /// Title is the text after the second mark, or "" if there is none; the list is made
            /// distinct because one title can be queued under many keys.
            /// </summary>
            public List<string> titles()
            {
                if (dic == null)
                {
                    return new List<string>();
                }
                else
                {
                    List<string> titles = GENERIC.STRING.dickeyTOlist(dic);
                    for (int i = 0; i <= titles.Count - 1; i++)
                    {
                        string kugiri = titles[i].Substring(0, 1);
                        string HStext = titles[i].Substring(1);
                        int pos1 = HStext.IndexOf(kugiri);
                        if (pos1 == -1)
                        {
                            HStext = "";
                        }
                        else
                        {
                            HStext = HStext.Substring(pos1 + kugiri.Length);
                        }
                        titles[i] = HStext;
                    }
                    titles = GENERIC.STRING.distinct(titles);
                    return titles;
                }
            }

            /// <summary>
            /// Titles queued for one key, found by parsing the key part of every stored string.
            /// </summary>
            public List<string> keyTOtitles(int key)
            {
                if (dic == null)
                {
                    return new List<string>();
                }
                else
                {
                    List<string> dickeys = GENERIC.STRING.dickeyTOlist(dic);

                    List<string> res = new List<string>();
                    for (int i = 0; i <= dickeys.Count - 1; i++)
                    {
                        string kugiri = dickeys[i].Substring(0, 1);
                        string HS = dickeys[i].Substring(1);
                        HS = HS.Substring(0, HS.IndexOf(kugiri));
                        int keyatai = GENERIC.INTEGER.strTOint(HS, int.MinValue);
                        if (keyatai != int.MinValue && keyatai == key)
                        {
                            HS = dickeys[i].Substring(1);
                            HS = HS.Substring(HS.IndexOf(kugiri) + kugiri.Length);
                            res.Add(HS);
                        }
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Keys marked as deleted; duplicates are kept as added.
        /// </summary>
        class del
        {
            List<int> obj;

            /// <summary>
            /// The list is created on the first call.
            /// </summary>
            public void addDelete(int key)
            {
                if (obj == null)
                {
                    obj = new List<int>();
                }
                obj.Add(key);
            }

            /// <summary>
            /// Returns the stored list itself rather than a copy, or a new empty list when nothing
            /// was added.
            /// </summary>
            public List<int> keys()
            {
                if (obj == null)
                {
                    return new List<int>();
                }
                else
                {
                    return obj;
                }
            }
        }
    }
}
