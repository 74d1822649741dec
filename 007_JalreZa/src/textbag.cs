/*
 * Parses delimited text into a jagged array of rows and cells and answers lookups by an integer
 * key column and a header title. It keeps adds and deletes in pending collections and never writes
 * them into the parsed rows. set, or the filling constructor, must run first: it stores the
 * separators and layout indices, then parses the text through function.csvtextTOjagarr, which also
 * decodes escaped separators inside cells. Reads check pending deletions first, then pending
 * edits, then the parsed rows, found through two caches that bef_innner fills on demand. save
 * parses a text supplied by the caller with the same settings, applies the pending titles, edits
 * and deletions to it, re-escapes separators and joins it back into one string.
 */
namespace JalreZa
{
    /// <summary>
    /// Each use of the class raises a compiler warning whose message names the type to use instead.
    /// </summary>
    [System.Obsolete("代わりに 'DATBASE.textbag' を使用します。")]
    public class textbag
    {
        /// <summary>
        /// The layout settings below are copied by set and reused unchanged by save, so text given
        /// to save must use the same separators and row and column positions.
        /// </summary>
        private string bef_rowkugiri;
        private string bef_columnkugiri;
        private int bef_titlerow;
        private int bef_startrow;
        private int bef_keycolumn;
        /// <summary>
        /// The escape marker written around hex codes of separators found inside cells;
        /// intextConvert handles the encoding and decoding.
        /// </summary>
        private string bef_outkugiri;
        /// <summary>
        /// Joins the hex codes of a separator longer than one character inside a single escape.
        /// </summary>
        private string bef_outkugiri2;

        /// <summary>
        /// Parsed rows; rows may have different lengths, so every index into a row is guarded by a
        /// bounds check or a catch.
        /// </summary>
        private string[][] bef_jag;
        /// <summary>
        /// Filled by bef_innner with the row index of each key looked up; set resets it to null
        /// because cached indices refer to the old array.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, int> bef_keyTOrow; //行確認用
        /// <summary>
        /// Header title to column index, never holding the key column; set resets it to null along
        /// with the row cache.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> bef_titleTOcolumn; //列確認用

        /// <summary>
        /// Pending edits, key to title to value. A key is never both here and in delete_keys,
        /// because change_add and delete_add each remove the key from the other collection.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>> change_keyTO_titleTOvalue;
        /// <summary>
        /// Titles used in edits, in first-use order; titles and save append the ones missing from
        /// the header, and delete_add leaves this list alone.
        /// </summary>
        private System.Collections.Generic.List<string> change_titles;
        private System.Collections.Generic.List<int> delete_keys;

        public textbag(
            string HScsvtext,
            string HSrowkugiri,
            string HScolumnkugiri,
            int HSkeycolumn,
            int HStitlerow,
            int HSstartrow,
            string HSoutkugiri,
            string HSoutkugiri2)
        {
            set(HScsvtext, HStitlerow, HSstartrow, HSkeycolumn, HSrowkugiri, HScolumnkugiri, HSoutkugiri, HSoutkugiri2);
        }
        /// <summary>
        /// The older form: an empty bag that set fills.
        /// </summary>
        public textbag()
        {
        }
        /// <summary>
        /// Fills the table as the constructor does, with the arguments in the order of
        /// for20190928_textbag.set: title row, start row and key column before the separators.
        /// </summary>
        public void set(string HStext, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            // set keeps any pending edits and deletions, so they apply to the new text too.
            bef_rowkugiri = rowkugiri;
            bef_columnkugiri = columnkugiri;
            bef_titlerow = titlerow;
            bef_startrow = startrow;
            bef_keycolumn = keycolumn;
            bef_outkugiri = outkugiri;
            bef_outkugiri2 = outkugiri2;
            bef_keyTOrow = null;
            bef_titleTOcolumn = null;
            // Parsing also decodes escaped separators, so bef_jag holds the plain cell values.
            bef_jag = function.csvtextTOjagarr(HStext, bef_rowkugiri, bef_columnkugiri, bef_outkugiri, bef_outkugiri2);
        }
        /// <summary>
        /// Fills the caches for one key and one title, scanning only what is not cached yet. A key
        /// or title that is not found is not cached, so every later lookup for it scans again.
        /// </summary>
        private void bef_innner(
            int key,
            string title)
        {
            if (bef_keyTOrow == null)
            {
                bef_keyTOrow = new System.Collections.Generic.Dictionary<int, int>();
            }

            if (bef_keyTOrow.ContainsKey(key) == false)
            {
                // The scan stops at the first matching row, so when a key appears on several rows
                // the earliest one at or after bef_startrow wins.
                for (int i = bef_startrow; i <= bef_jag.Length - 1; i++)
                {
                    try
                    {
                        // A row too short to hold the key column throws and is skipped by the
                        // empty catch; a non-numeric key cell gives int.MinValue and is skipped
                        // too.
                        int k = GENERIC.INTEGER.strTOint(bef_jag[i][bef_keycolumn], int.MinValue);
                        if (k != int.MinValue)
                        {
                            if (k == key)
                            {
                                bef_keyTOrow[k] = i;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            if (bef_titleTOcolumn == null)
            {
                bef_titleTOcolumn = new System.Collections.Generic.Dictionary<string, int>();
            }

            // A null title makes ContainsKey throw here; item and dic_keyTOstring catch this and
            // return their err value.
            if (bef_titleTOcolumn.ContainsKey(title) == false)
            {
                // The first header cell equal to the title wins; the key column and an empty title
                // never match, so such a title stays out of the cache.
                for (int i = 0; i <= bef_jag[bef_titlerow].Length - 1; i++)
                {
                    try
                    {
                        if (i != bef_keycolumn)
                        {
                            if ((title != null && title.Length != 0))
                            {
                                if (bef_jag[bef_titlerow][i].Equals(title) == true)
                                {
                                    bef_titleTOcolumn[title] = i;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Records one pending value and creates the collections on first use. A second call with
        /// the same key and title overwrites the value, while other titles already stored for that
        /// key are kept.
        /// </summary>
        private void change_add(
            int key,
            string title,
            string data)
        {
            if (change_keyTO_titleTOvalue == null)
            {
                change_keyTO_titleTOvalue = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<string, string>>();
            }
            if (change_titles == null)
            {
                change_titles = new System.Collections.Generic.List<string>();
            }

            // This new dictionary is only kept when the key has no pending edits yet; otherwise
            // the existing one is reused.
            System.Collections.Generic.Dictionary<string, string> data2 = new System.Collections.Generic.Dictionary<string, string>();
            if (change_keyTO_titleTOvalue.ContainsKey(key))
            {
                data2 = change_keyTO_titleTOvalue[key];
            }
            data2[title] = data;
            change_keyTO_titleTOvalue[key] = data2;
            if (change_titles.Contains(title) == false)
            {
                change_titles.Add(title);
            }

            // An edit brings back a key that was pending deletion.
            if (delete_keys != null)
            {
                if (delete_keys.Contains(key))
                {
                    delete_keys.Remove(key);
                }
            }
        }
        /// <summary>
        /// Marks a key as deleted and drops its pending edits, so an add after a delete starts from
        /// an empty set of titles for that key.
        /// </summary>
        private void delete_add(int key)
        {
            if (delete_keys == null)
            {
                delete_keys = new System.Collections.Generic.List<int>();
            }
            // A key is listed once, so the single Remove in change_add brings it back.
            if (delete_keys.Contains(key) == false)
            {
                delete_keys.Add(key);
            }
            if (change_keyTO_titleTOvalue != null)
            {
                if (change_keyTO_titleTOvalue.ContainsKey(key))
                {
                    change_keyTO_titleTOvalue.Remove(key);
                }
            }
        }
        /// <summary>
        /// The value is stored as given, with no escaping; escaping happens only in save.
        /// </summary>
        public void add(int key, string title, string data)
        {
            change_add(key, title, data);
        }
        /// <summary>
        /// Formats the number with the current culture and puts HSpoint in place of the culture's
        /// decimal separator.
        /// </summary>
        private void add(
            int key,
            string title,
            string HSpoint,
            double data)
        {
            double pie1 = 3.141592653589793;
            // Pi formatted with the current culture has its decimal separator right after the
            // leading 3, so the character at index 1 is that separator, for example "." or ",".
            string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
            string data2 = data.ToString();
            // For example 2.5 under a culture using "." with HSpoint "p" becomes "2p5";
            // item_double reverses this replacement when reading.
            data2 = data2.Replace(pie2, HSpoint);
            add(key, title, data2);
        }
        public void delete(int key)
        {
            delete_add(key);
        }
        /// <summary>
        /// Returns the keys from the text in row order, then edited keys not yet listed, then drops
        /// pending deletions. Text keys are added once per row, so a key that sits on two rows is
        /// listed twice.
        /// </summary>
        public int[] keys(int[] err = null)
        {
            System.Collections.Generic.List<int> listkey = new System.Collections.Generic.List<int>();
            for (int i = bef_startrow; i <= bef_jag.Length - 1; i++)
            {
                try
                {
                    int key = GENERIC.INTEGER.strTOint(bef_jag[i][bef_keycolumn], int.MinValue);
                    if (key != int.MinValue)
                    {
                        listkey.Add(key);
                    }
                }
                catch
                {
                }
            }
            // Edited keys absent from the text show up here, matching the rows save would append.
            if (change_keyTO_titleTOvalue != null)
            {
                int[] HDkey = new int[change_keyTO_titleTOvalue.Count];
                change_keyTO_titleTOvalue.Keys.CopyTo(HDkey, 0);
                for (int i = 0; i <= HDkey.Length - 1; i++)
                {
                    try
                    {
                        if (listkey.Contains(HDkey[i]) == false)
                        {
                            listkey.Add(HDkey[i]);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (delete_keys != null)
            {
                for (int i = 0; i <= delete_keys.Count - 1; i++)
                {
                    try
                    {
                        if (listkey.Contains(delete_keys[i]))
                        {
                            listkey.Remove(delete_keys[i]);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return listkey.ToArray();
        }
        /// <summary>
        /// Lists header titles without the key column and empty cells, each title once, then
        /// appends edit titles not already present. For example, header "id,a,b" with key column 0
        /// and an edit titled "c" gives a, b, c.
        /// </summary>
        public string[] titles(string[] err)
        {
            System.Collections.Generic.List<string> listtitle = new System.Collections.Generic.List<string>();
            for (int i = 0; i <= bef_jag[bef_titlerow].Length - 1; i++)
            {
                try
                {
                    if (i != bef_keycolumn)
                    {
                        string title = bef_jag[bef_titlerow][i];
                        if ((title != null && title.Length != 0))
                        {
                            if (listtitle.Contains(title) == false)
                            {
                                listtitle.Add(title);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            for (int i = 0; (change_titles != null) && (i <= change_titles.Count - 1); i++)
            {
                try
                {
                    string title = change_titles[i];
                    if ((title != null && title.Length != 0))
                    {
                        if (listtitle.Contains(title) == false)
                        {
                            listtitle.Add(title);
                        }
                    }
                }
                catch
                {
                }
            }
            return listtitle.ToArray();
        }
        /// <summary>
        /// Precedence is deletion, then pending edit, then text. For example, a deleted key returns
        /// err even when the text has a value, and a key edited under title "a" returns that edit
        /// before the text is looked at. Any exception also returns err.
        /// </summary>
        public string item(
            int key,
            string title,
            string err = "")
        {
            try
            {
                if (delete_keys != null)
                {
                    if (delete_keys.Contains(key))
                    {
                        return err;
                    }
                }

                if (change_keyTO_titleTOvalue != null)
                {
                    if (change_keyTO_titleTOvalue.ContainsKey(key))
                    {
                        System.Collections.Generic.Dictionary<string, string> data2 = change_keyTO_titleTOvalue[key];
                        // An empty title skips the edits and then finds no column, so it ends in
                        // err.
                        if ((title != null && title.Length != 0))
                        {
                            if (data2.ContainsKey(title))
                            {
                                return data2[title];
                            }
                        }
                    }
                }

                // Fills the caches so the two lookups below can be answered.
                bef_innner(key, title);

                // A key or title not found leaves int.MinValue, which fails the range checks below
                // and returns err.
                int row = int.MinValue;
                if (bef_keyTOrow.ContainsKey(key))
                {
                    row = bef_keyTOrow[key];
                }

                int column = int.MinValue;
                if ((title != null && title.Length != 0))
                {
                    if (bef_titleTOcolumn.ContainsKey(title))
                    {
                        column = bef_titleTOcolumn[title];
                    }
                }

                if ((bef_startrow <= row) && (row <= bef_jag.Length - 1))
                {
                    // The key column is never returned as a value, and a row too short for the
                    // column returns err.
                    if ((column != bef_keycolumn) && (0 <= column) && (column <= bef_jag[row].Length - 1))
                    {
                        return bef_jag[row][column];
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
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Builds key to value for one title across all rows: text values first, pending edits over
        /// them, and pending deletions removed last. Any exception, such as from a null title,
        /// returns err, which defaults to null.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> dic_keyTOstring(
            string title,
            System.Collections.Generic.Dictionary<int, string> err = null)
        {
            System.Collections.Generic.Dictionary<int, string> data = new System.Collections.Generic.Dictionary<int, string>();
            try
            {
                // The text rows are read only when a row exists at index bef_startrow.
                if ((bef_startrow + 1 <= bef_jag.Length) && (bef_jag.Length > bef_startrow - 1 - 1))
                {
                    int column = int.MinValue;
                    // The first data row key is used only so that bef_innner fills the title
                    // cache. When the title is not a header, column stays unset, so no text cells
                    // are taken and only pending edits supply values.
                    int key = bef_keycolumn <= bef_jag[bef_startrow].Length - 1 ? GENERIC.INTEGER.strTOint(bef_jag[bef_startrow][bef_keycolumn], int.MinValue) : int.MinValue;
                    bef_innner(key, title);
                    if (bef_titleTOcolumn.ContainsKey(title))
                    {
                        column = bef_titleTOcolumn[title];
                    }
                    // A row counts only if its key parses and its cell is not empty; when a key
                    // sits on several rows, the later row overwrites the earlier one.
                    for (int i = bef_startrow; i <= bef_jag.Length - 1; i++)
                    {
                        try
                        {
                            int key2 = GENERIC.INTEGER.strTOint(bef_jag[i][bef_keycolumn], int.MinValue);
                            string data2 = "";
                            if ((0 <= column) && (column <= bef_jag[i].Length - 1))
                            {
                                data2 = bef_jag[i][column];
                            }
                            if (key2 != int.MinValue)
                            {
                                if ((data2 != null && data2.Length != 0))
                                {
                                    data[key2] = data2;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Edits override text values and also add keys the text lacks; edits for other
                // titles of the same key are ignored.
                if (change_keyTO_titleTOvalue != null)
                {
                    int[] change_key = new int[change_keyTO_titleTOvalue.Keys.Count];
                    change_keyTO_titleTOvalue.Keys.CopyTo(change_key, 0);
                    for (int i = 0; i <= change_key.Length - 1; i++)
                    {
                        try
                        {
                            System.Collections.Generic.Dictionary<string, string> titleTOvalue = change_keyTO_titleTOvalue[change_key[i]];
                            if (titleTOvalue != null)
                            {
                                if (titleTOvalue.ContainsKey(title))
                                {
                                    string change_data = titleTOvalue[title];
                                    data[change_key[i]] = change_data;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Deletions go last, so a deleted key is missing even when the text has it.
                for (int i = 0; (delete_keys != null) && (i <= delete_keys.Count - 1); i++)
                {
                    try
                    {
                        if (data.ContainsKey(delete_keys[i]))
                        {
                            data.Remove(delete_keys[i]);
                        }
                    }
                    catch
                    {
                    }
                }

                return data;
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Reads a cell that holds a range and returns its low or high part as a double. A cell
        /// without the separator counts as both ends, for example "5" with "~" becomes "5~5" and
        /// returns 5 either way.
        /// </summary>
        public double item_double_minmax(
            int key,
            string title,
            string HSpoint,
            string minmaxKUGIRI,
            bool minTRUEmaxFALSE,
            double err)
        {
            string data = item(key, title, "");
            if (data == null || data.Length == 0)
            {
                return err;
            }
            if (data.IndexOf(minmaxKUGIRI) == -1)
            {
                data = data + minmaxKUGIRI + data;
            }
            // Split takes each character of minmaxKUGIRI as a separate separator, so with a
            // separator longer than one character the parts at index 0 and 1 are pieces between
            // single characters.
            string[] datas = data.Split(minmaxKUGIRI.ToCharArray());
            double pie1 = 3.141592653589793;
            string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
            if (minTRUEmaxFALSE == true)
            {
                // HSpoint goes back to the culture's decimal separator before parsing, for example
                // "2p5" with HSpoint "p" becomes "2.5" under a "." culture; unparsable text
                // returns err.
                return GENERIC.DOUBLE.strTOdbl(datas[0].Replace(HSpoint, pie2), err);
            }
            else
            {
                return GENERIC.DOUBLE.strTOdbl(datas[1].Replace(HSpoint, pie2), err);
            }
        }
        /// <summary>
        /// Reads one cell as a double after swapping HSpoint for the culture's decimal separator;
        /// an empty or missing cell returns err.
        /// </summary>
        public double item_double(
            int key,
            string title,
            string HSpoint,
            double err)
        {
            string data = item(key, title, "");
            if (data == null || data.Length == 0)
            {
                return err;
            }
            double pie1 = 3.141592653589793;
            string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
            return GENERIC.DOUBLE.strTOdbl(data.Replace(HSpoint, pie2), err);
        }
        /// <summary>
        /// The decimal version of item_double_minmax, with the same doubling of a single value and
        /// the same choice of part.
        /// </summary>
        public decimal item_decimal_minmax(
            int key,
            string title,
            string HSpoint,
            string minmaxKUGIRI,
            bool minTRUEmaxFALSE,
            decimal err)
        {
            string data = item(key, title, "");
            if (data == null || data.Length == 0)
            {
                return err;
            }
            if (data.IndexOf(minmaxKUGIRI) == -1)
            {
                data = data + minmaxKUGIRI + data;
            }
            string[] datas = data.Split(minmaxKUGIRI.ToCharArray());
            double pie1 = 3.141592653589793;
            string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
            if (minTRUEmaxFALSE == true)
            {
                return GENERIC.DECIMAL.strTOdec(datas[0].Replace(HSpoint, pie2), err);
            }
            else
            {
                return GENERIC.DECIMAL.strTOdec(datas[1].Replace(HSpoint, pie2), err);
            }
        }
        /// <summary>
        /// Converts each value of dic_keyTOstring for the title into a double, using the same
        /// HSpoint swap as item_double. Values that do not parse come back as NaN and are left out,
        /// so the result can have fewer keys than the strings.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, double> dic_keyTOdouble(
            string title,
            string HSpoint,
            System.Collections.Generic.Dictionary<int, double> err)
        {
            try
            {
                System.Collections.Generic.Dictionary<int, string> data = dic_keyTOstring(title, null);
                double pie1 = 3.141592653589793;
                string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
                System.Collections.Generic.Dictionary<int, double> data2 = new System.Collections.Generic.Dictionary<int, double>();
                int[] keys = GENERIC.INTEGER.dickeyTOlist(data).ToArray();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    double data3 = GENERIC.DOUBLE.strTOdbl(data[keys[i]].Replace(HSpoint, pie2), double.NaN);
                    if (double.IsNaN(data3) == false)
                    {
                        data2[keys[i]] = data3;
                    }
                }
                return data2;
            }
            catch
            {
                // err is returned when anything in the conversion throws.
                return err;
            }
        }
        /// <summary>
        /// Reads one cell as a decimal after the same HSpoint swap; an empty or missing cell
        /// returns err.
        /// </summary>
        public decimal item_decimal(
            int key,
            string title,
            string HSpoint,
            decimal err)
        {
            string data = item(key, title, "");
            if (data == null || data.Length == 0)
            {
                return err;
            }
            double pie1 = 3.141592653589793;
            string pie2 = pie1.ToString().Replace("+", "").Substring(1, 1);
            return GENERIC.DECIMAL.strTOdec(data.Replace(HSpoint, pie2), err);
        }
        /// <summary>
        /// The cell text goes to strTOint as it is, with no decimal point replacement.
        /// </summary>
        public int item_int(
            int key,
            string title,
            string HSpoint,
            int err)
        {
            string data = item(key, title, "");
            if (data == null || data.Length == 0)
            {
                return err;
            }
            return GENERIC.INTEGER.strTOint(data, err);
        }
        /// <summary>
        /// Applies the pending changes to HScsvtext, not to the text given to set, and returns the
        /// joined text or err on failure. Pending edits and deletions stay in place afterwards.
        /// </summary>
        public string save(
            string HScsvtext,
            string err)
        {
            try
            {
                System.Collections.Generic.List<string[]> jag = new System.Collections.Generic.List<string[]>();
                string[][] jag2 = function.csvtextTOjagarr(HScsvtext, bef_rowkugiri, bef_columnkugiri, bef_outkugiri, bef_outkugiri2);
                for (int i = 0; i <= jag2.Length - 1; i++)
                {
                    jag.Add(jag2[i]);
                }
                System.Collections.Generic.Dictionary<int, int> keyTOrow = new System.Collections.Generic.Dictionary<int, int>();
                System.Collections.Generic.Dictionary<string, int> titleTOcolumn = new System.Collections.Generic.Dictionary<string, int>();
                // Unlike bef_innner, this map keeps the last row for a key that appears on several
                // rows.
                for (int i = bef_startrow; i <= jag.Count - 1; i++)
                {
                    try
                    {
                        int key = GENERIC.INTEGER.strTOint(jag[i][bef_keycolumn], int.MinValue);
                        if (key != int.MinValue)
                        {
                            keyTOrow[key] = i;
                        }
                    }
                    catch
                    {
                    }
                }
                for (int i = 0; i <= jag[bef_titlerow].Length - 1; i++)
                {
                    try
                    {
                        string title = jag[bef_titlerow][i];
                        if (i != bef_keycolumn && (title != null && title.Length != 0))
                        {
                            titleTOcolumn[title] = i;
                        }
                    }
                    catch
                    {
                    }
                }

                // Edit titles missing from the header are appended as new columns at its end, so
                // existing column indices stay the same.
                System.Collections.Generic.List<string> titles = GENERIC.STRING.arrTOlist(jag[bef_titlerow]);
                for (int i = 0; (change_titles != null) && (i <= change_titles.Count - 1); i++)
                {
                    try
                    {
                        if (titles.Contains(change_titles[i]) == false)
                        {
                            titles.Add(change_titles[i]);
                            titleTOcolumn[change_titles[i]] = titles.Count - 1;
                        }
                    }
                    catch
                    {
                    }
                }
                jag[bef_titlerow] = titles.ToArray();

                if (change_keyTO_titleTOvalue != null)
                {
                    int[] key = new int[change_keyTO_titleTOvalue.Keys.Count];
                    change_keyTO_titleTOvalue.Keys.CopyTo(key, 0);
                    for (int i = 0; i <= key.Length - 1; i++)
                    {
                        try
                        {
                            // A key with edits but no row gets a new row at the end, as wide as
                            // the extended header, with only the key cell filled and the other
                            // cells null.
                            if (keyTOrow.ContainsKey(key[i]) == false)
                            {
                                string[] newrow = new string[jag[bef_titlerow].Length];
                                newrow[bef_keycolumn] = key[i].ToString();
                                jag.Add(newrow);
                                keyTOrow[key[i]] = jag.Count - 1;
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // Rows whose key has edits are padded to the header width and then filled cell by
                // cell through the header titles.
                for (int i = bef_startrow; i <= jag.Count - 1; i++)
                {
                    try
                    {
                        int key = GENERIC.INTEGER.strTOint(jag[i][bef_keycolumn], int.MinValue);
                        if (change_keyTO_titleTOvalue != null)
                        {
                            if (change_keyTO_titleTOvalue.ContainsKey(key))
                            {
                                System.Collections.Generic.Dictionary<string, string> titleTOvalue = change_keyTO_titleTOvalue[key];
                                System.Collections.Generic.List<string> newline = GENERIC.STRING.arrTOlist(jag[i]);
                                // Pads with empty strings up to the header width; a row longer
                                // than the header is left at its length.
                                while ((newline.Count != jag[bef_titlerow].Length) && (newline.Count <= jag[bef_titlerow].Length))
                                {
                                    newline.Add("");
                                }
                                for (int ii = 0; ii <= newline.Count - 1; ii++)
                                {
                                    try
                                    {
                                        string title = jag[bef_titlerow][ii];
                                        if (ii != bef_keycolumn && (title != null && title.Length != 0))
                                        {
                                            if (titleTOvalue.ContainsKey(title))
                                            {
                                                newline[ii] = titleTOvalue[title];
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                jag[i] = newline.ToArray();
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Removes every row whose key is pending deletion, keys from new rows included.
                for (int i = bef_startrow; (delete_keys != null) && (i <= jag.Count - 1); i++)
                {
                    try
                    {
                        int key = GENERIC.INTEGER.strTOint(jag[i][bef_keycolumn], int.MinValue);
                        if (key != int.MinValue)
                        {
                            if (delete_keys.Contains(key))
                            {
                                jag.RemoveAt(i);
                                // After the loop increment this restarts the scan at index 0 of
                                // the list, so rows shifted down by RemoveAt are not skipped.
                                i = -1; //リセット
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Escapes separators inside each cell so they survive the join; null cells stay
                // null and string.Join writes them as empty.
                for (int i = 0; i <= jag.Count - 1; i++)
                {
                    for (int ii = 0; ii <= jag[i].Length - 1; ii++)
                    {
                        jag[i][ii] = function.intextConvert(true, jag[i][ii], bef_outkugiri, bef_outkugiri2, bef_rowkugiri, bef_columnkugiri);
                    }
                }

                string[] textrow = new string[jag.Count];
                for (int i = 0; i <= jag.Count - 1; i++)
                {
                    textrow[i] = string.Join(bef_columnkugiri, jag[i]);
                }
                // Rows are joined with bef_rowkugiri and cells with bef_columnkugiri, the same
                // separators csvtextTOjagarr splits on.
                return string.Join(bef_rowkugiri, textrow);
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Static helpers for parsing, escaping and decoding; textbag only calls them statically.
        /// </summary>
        private class function
        {
            public function()
            {

            }
            /// <summary>
            /// When arrstringTOcsvstring is true it escapes separators inside a cell, otherwise it
            /// decodes them. Each escape is OUTKUGIRI, the lowercase hex code of each character
            /// joined by OUTKUGIRI2, then OUTKUGIRI again; for example "," with OUTKUGIRI "#"
            /// becomes "#2c#".
            /// </summary>
            public static string intextConvert(
                bool arrstringTOcsvstring,
                string HStext,
                string OUTKUGIRI,
                string OUTKUGIRI2,
                string ROWKUGIRI,
                string COLUMNKUGIRI)
            {
                if (arrstringTOcsvstring == true)
                {
                    System.Collections.Generic.List<string> kugirilist = new System.Collections.Generic.List<string>();
                    // OUTKUGIRI is escaped first, so markers added for the later separators are
                    // not escaped again.
                    kugirilist.Add(OUTKUGIRI);
                    kugirilist.Add(ROWKUGIRI);
                    kugirilist.Add(COLUMNKUGIRI);
                    // With CRLF rows, parsing also splits on a lone CR or LF, so those are escaped
                    // as well; CRLF itself is replaced before them and becomes the escape OUT1.
                    if (ROWKUGIRI.Equals("\r\n"))
                    {
                        kugirilist.Add("\r");
                        kugirilist.Add("\n");
                    }
                    string text = HStext;
                    for (int i = 0; i <= kugirilist.Count - 1; i++)
                    {
                        char[] kugirichars = kugirilist[i].ToCharArray();
                        string[] HEXcodes = new string[kugirichars.Length];
                        for (int ii = 0; ii <= kugirichars.Length - 1; ii++)
                        {
                            int charcode = kugirichars[ii];
                            HEXcodes[ii] = System.Convert.ToString(charcode, 16);
                        }
                        string HEXcode;
                        if (kugirilist[i].Equals("\r\n"))
                        {
                            HEXcode = "OUT1";
                        }
                        else
                        {
                            HEXcode = string.Join(OUTKUGIRI2, HEXcodes);
                        }
                        if (text != null)
                        {
                            text = text.Replace(kugirilist[i], OUTKUGIRI + HEXcode + OUTKUGIRI);
                        }
                    }
                    return text;
                }
                else
                {
                    // Decoding splits on OUTKUGIRI through a marker character, and the parts at
                    // odd indices are the text between a pair of markers, which is the escaped
                    // content.
                    string[] parts;
                    char marker = GENERIC.STRING.notHASstring(HStext);
                    parts = HStext.Replace(OUTKUGIRI, marker.ToString()).Split(marker);
                    for (int i = 0; i <= parts.Length - 1; i++)
                    {
                        try
                        {
                            if (i % 2 != 0)
                            {
                                // A code for several characters is split into separate escapes,
                                // for example "#d|a#" with OUTKUGIRI2 "|" becomes "#d##a#".
                                parts[i] = parts[i].Replace(OUTKUGIRI2, OUTKUGIRI + OUTKUGIRI);
                            }
                        }
                        catch
                        {
                        }
                    }
                    HStext = string.Join(OUTKUGIRI, parts);
                    // The second split gives parts "", "d", "", "a", "" for that example, so each
                    // hex code sits at an odd index and decodes alone.
                    char marker2 = GENERIC.STRING.notHASstring(HStext);
                    parts = HStext.Replace(OUTKUGIRI, marker2.ToString()).Split(marker2);
                    for (int i = 0; i <= parts.Length - 1; i++)
                    {
                        try
                        {
                            if (i % 2 != 0)
                            {
                                if (parts[i].Equals("OUT1"))
                                {
                                    parts[i] = "\r\n";
                                }
                                else
                                {
                                    // Each hex code becomes its character again; OUT1 is handled
                                    // above as CRLF.
                                    char decoded = (char)System.Convert.ToInt32(parts[i], 16);
                                    parts[i] = decoded.ToString();
                                }
                            }
                        }
                        catch
                        {
                            // An escaped part that is not valid hex is replaced by this
                            // placeholder character.
                            parts[i] = "〓";
                        }
                    }
                    // Joining with an empty string drops the markers and leaves only the decoded
                    // text.
                    return string.Join("", parts);
                }
            }
            /// <summary>
            /// Splits the text into rows and then cells, and decodes escaped separators in every
            /// cell. For example "id,a\r\n1,x" with "\r\n" and "," gives rows ["id","a"] and
            /// ["1","x"].
            /// </summary>
            public static string[][] csvtextTOjagarr(
                string HScsvtext,
                string rowkugiri,
                string columnkugiri,
                string outkugiri,
                string outkugiri2)
            {
                string text = HScsvtext;
                // Row separators are replaced with a character from notHASstring, and the text is
                // then split on that single character, so a row separator of several characters
                // can still be split.
                char marker = GENERIC.STRING.notHASstring(text);
                text = text.Replace(rowkugiri, marker.ToString());
                if (rowkugiri.Equals("\r\n"))
                {
                    // A lone CR or LF also ends a row, so mixed line endings still split into
                    // rows.
                    text = text.Replace("\r", marker.ToString());
                    text = text.Replace("\n", marker.ToString());
                }
                string[] csv = text.Split(marker);
                string[][] jag = new string[csv.Length][];
                for (int i = 0; i <= csv.Length - 1; i++)
                {
                    // Splits on the whole columnkugiri string, matching the separator that save
                    // joins cells with.
                    jag[i] = csv[i].Split(new string[] { columnkugiri }, System.StringSplitOptions.None);
                }
                // Decoding runs after splitting, so separators that were escaped inside cells do
                // not split rows or cells.
                for (int i = 0; i <= jag.Length - 1; i++)
                {
                    for (int ii = 0; ii <= jag[i].Length - 1; ii++)
                    {
                        string value = jag[i][ii];
                        value = intextConvert(false, value, outkugiri, outkugiri2, rowkugiri, columnkugiri);
                        jag[i][ii] = value;
                    }
                }
                return jag;
            }
        }
    }
}
