/*
 * Keeps a delimited text table (a header row, then data rows identified by an integer key column)
 * together with a timestamped log of cell writes and row deletions, and answers lookups as if the
 * log had been applied. add and delete only append to the log, and no method shown edits the
 * stored rows. item, Hasdata, keys, titles and dic_keyTOstring merge the stored rows with the log,
 * walking log entries newest-first or oldest-first by their timestamps. save replays the whole
 * log, oldest first, onto rows passed in by the caller and returns the rewritten rows. Cell text
 * is escaped and unescaped by intextConvert so that delimiters can sit inside cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa {
    public static class DATABASE {
        /// <summary>
        /// Each instance holds one table's layout (delimiters, header row index, first data row
        /// index, key column index, escape markers) plus its change log. All row and column indices
        /// are zero-based and used directly as array indices.
        /// </summary>
        public class textbag {
            //変更前が0行目					
            //keyは整数				
            string[] befクcsv = null;
            /// <summary>
            /// Index of the header row inside befクcsv.
            /// </summary>
            int befクtitlerow = 0;
            /// <summary>
            /// Index of the first data row; key searches start here.
            /// </summary>
            int befクstartrow = 0;
            /// <summary>
            /// Column holding each row's integer key; item, titles and dic_keyTOstring never match
            /// this column's header as a title.
            /// </summary>
            int befクkeycolumn = 0;
            /// <summary>
            /// Rows are split on this whole string, so a multi-character column delimiter works.
            /// </summary>
            string befクcolumnkugiri = "";

            /// <summary>
            /// Placed between the hex codes of a multi-character delimiter inside one escape
            /// sequence.
            /// </summary>
            string befクoutkugiri2;
            /// <summary>
            /// Opens and closes every escape sequence in stored cell text.
            /// </summary>
            string befクoutkugiri;
            /// <summary>
            /// Only decides which sequences intextConvert escapes, since rows already arrive split
            /// into array elements.
            /// </summary>
            string befクrowkugiri;
            //時間が変更をした順に並んでいる					
            Dictionary<DateTime, Dictionary<keytitle, string>> クchange = null;
            /// <summary>
            /// Timestamp to deleted key. Timestamps are kept unique across this and the change log,
            /// so sorting their union gives a single order of events in which each instant is one
            /// write or one deletion.
            /// </summary>
            Dictionary<DateTime, int> クdelete = null;


            /// <summary>
            /// Dictionary key pairing a row key with a column title; two instances are equal when
            /// both parts match.
            /// </summary>
            private class keytitle {
                public int key;
                public string title;
                public override bool Equals(object obj) {
                    if (obj == null || GetType() != obj.GetType()) {
                        return false;
                    }
                    keytitle obj2 = (keytitle)obj;
                    if (obj2.key == key && obj2.title.Equals(title)) {
                        return true;
                    } else {
                        return false;
                    }
                }
                public override int GetHashCode() {
                    // Hashes the text "key,title", e.g. key 5 and title "name" hash "5,name", so
                    // equal pairs always hash alike.
                    return (key.ToString() + "," + title).GetHashCode();
                }
            }


            /// <summary>
            /// Encodes (arrstringTOcsvstring true) or decodes cell text. Encoding replaces each
            /// delimiter with OUTKUGIRI + its UTF-16 code in hex + OUTKUGIRI; decoding reverses
            /// this. With OUTKUGIRI "#" and column delimiter ",", "a,b" encodes to "a#2c#b" and
            /// decodes back to "a,b".
            /// </summary>
            private static string intextConvert(bool arrstringTOcsvstring, string HStext, string OUTKUGIRI, string OUTKUGIRI2, string ROWKUGIRI, string COLUMNKUGIRI) {
                if (arrstringTOcsvstring) {
                    List<string> ListKUGIRI = new List<string>();
                    ListKUGIRI.Add(OUTKUGIRI);
                    ListKUGIRI.Add(ROWKUGIRI);
                    ListKUGIRI.Add(COLUMNKUGIRI);
                    // For "\r\n" rows, lone "\r" and "\n" are escaped too; the pair itself is
                    // replaced first, because it comes earlier in the list, and becomes the single
                    // code OUT1.
                    if (ROWKUGIRI.Equals("\r\n")) {
                        ListKUGIRI.Add("\r");
                        ListKUGIRI.Add("\n");
                    }
                    string ret = HStext;
                    // OUTKUGIRI is escaped first, so markers inserted for later delimiters are not
                    // escaped again; "#" itself becomes "#23#".
                    for (int ii = 0; ii <= ListKUGIRI.Count - 1; ii++) {
                        char[] S_KUGIRI_CHARA = ListKUGIRI[ii].ToCharArray();
                        string[] S_KUGIRI_UTF16Str = new string[S_KUGIRI_CHARA.Length];
                        for (int jj = 0; jj <= S_KUGIRI_CHARA.Length - 1; jj++) {
                            int charcode = S_KUGIRI_CHARA[jj];
                            S_KUGIRI_UTF16Str[jj] = Convert.ToString(charcode, 16);
                        }
                        string HEXcode;
                        if (ListKUGIRI[ii].Equals("\r\n")) {
                            HEXcode = "OUT1";
                        } else {
                            // A multi-character delimiter keeps one escape with its codes joined
                            // by OUTKUGIRI2: with "_", the delimiter ",;" becomes "#2c_3b#".
                            HEXcode = string.Join(OUTKUGIRI2, S_KUGIRI_UTF16Str);
                        }
                        if (ret != null) {
                            ret = ret.Replace(ListKUGIRI[ii], OUTKUGIRI + HEXcode + OUTKUGIRI);
                        }
                    }
                    return ret;
                } else {
                    // OUTKUGIRI is swapped for the character returned by notHASstring so a
                    // single-char Split cuts at every marker, even a multi-character one;
                    // odd-indexed pieces then lie between an opening and a closing marker.
                    char SK = GENERIC.STRING.notHASstring(HStext);
                    string[] arrtext = HStext.Replace(OUTKUGIRI, SK.ToString()).Split(SK);

                    for (int ii = 0; ii <= arrtext.Length - 1; ii++) {
                        try {
                            // First pass: inside escapes, OUTKUGIRI2 becomes two markers, so
                            // "2c_3b" turns into "2c##3b". After rejoining and resplitting, each
                            // code sits in its own odd piece with an empty even piece between
                            // them.
                            if (ii % 2 != 0) {
                                arrtext[ii] = arrtext[ii].Replace(OUTKUGIRI2, OUTKUGIRI + OUTKUGIRI);
                            }
                        } catch {
                        }
                    }

                    HStext = string.Join(OUTKUGIRI, arrtext);

                    SK = GENERIC.STRING.notHASstring(HStext);
                    arrtext = HStext.Replace(OUTKUGIRI, SK.ToString()).Split(SK);
                    for (int ii = 0; ii <= arrtext.Length - 1; ii++) {
                        try {
                            if (ii % 2 != 0) {
                                // OUT1 is not hex, so it is checked before parsing; any other odd
                                // piece is parsed as a base-16 UTF-16 code unit, e.g. "2c" gives
                                // ','.
                                if (arrtext[ii].Equals("OUT1")) {
                                    arrtext[ii] = "\r\n";
                                } else {
                                    char codechar = (char)(Convert.ToInt32(arrtext[ii], 16));
                                    arrtext[ii] = codechar.ToString();
                                }
                            }
                        } catch {
                            // A piece that fails to parse becomes "〓" instead of ending the
                            // decode.
                            arrtext[ii] = "〓";
                        }
                    }
                    // Joining with "" drops the markers, leaving plain text.
                    return string.Join("", arrtext);
                }
            }

            /// <summary>
            /// Only stores the rows and layout; every lookup splits and decodes the rows again on
            /// each call. The array reference is kept, not copied.
            /// </summary>
            public textbag(string[] csvtext, string rowkugiri, string columnkugiri, int titlerow, int startrow, int keycolumn, string outstring, string outstring2) {
                befクcsv = csvtext;
                befクcolumnkugiri = columnkugiri;
                befクkeycolumn = keycolumn;
                befクstartrow = startrow;
                befクtitlerow = titlerow;

                befクoutkugiri = outstring;
                befクoutkugiri2 = outstring2;
                befクrowkugiri = rowkugiri;
                befクcolumnkugiri = columnkugiri;

            }

            /// <summary>
            /// Tells whether a cell for the key and title exists. The log is walked newest-first
            /// before the stored rows are consulted.
            /// </summary>
            public bool Hasdata(int key, string title) {
                // One list of all log timestamps; each pass handles its current maximum and then
                // removes it.
                List<DateTime> keys = (クchange == null ? new List<DateTime>() : クchange.Keys.ToList());
                keys.AddRange((クdelete == null ? new List<DateTime>() : クdelete.Keys.ToList()));
                while (keys != null && keys.Count != 0) {

                    if (クdelete != null) {
                        // A deletion of this key that is newer than every remaining entry ends the
                        // search with false.
                        if (クdelete.ContainsKey(keys.Max()) && クdelete[keys.Max()] == key) {
                            return false;
                        }
                    }

                    if (クchange != null) {
                        // Once the walk reaches a change entry, every change entry of any time is
                        // searched for the pair, so a logged write of it anywhere returns true.
                        if (クchange.ContainsKey(keys.Max())) {
                            var changetimes = クchange.Keys.ToArray();

                            for (int ii = 0; ii <= changetimes.Length - 1; ii++) {
                                keytitle keytitle = new keytitle();
                                keytitle.key = key;
                                keytitle.title = title;
                                var tmptables = クchange[changetimes[ii]];
                                if (tmptables != null) {

                                    if (tmptables.ContainsKey(keytitle)) {
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                    keys.Remove(keys.Max());
                }

                // Header cells are decoded before comparison; here the key column's header also
                // counts as a title, unlike in item.
                string[] bef_titlearr = (befクcsv != null && befクtitlerow <= befクcsv.Length - 1 ? befクcsv[befクtitlerow].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None) : new string[0]);

                for (int ii = 0; ii <= bef_titlearr.Length - 1; ii++) {
                    bef_titlearr[ii] = intextConvert(false, bef_titlearr[ii], befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                }
                // Titles that exist only in the log were handled above; the stored header must
                // hold the title for a stored row to count.
                if (!bef_titlearr.ToList().Contains(title)) {
                    return false;
                }
                for (int ii = befクstartrow; befクcsv != null && ii <= befクcsv.Length - 1; ii++) {
                    // A missing key cell, or one that strTOint cannot parse, yields int.MinValue.
                    // Such rows are skipped, so int.MinValue itself can never be matched as a key.
                    var rowkey = GENERIC.INTEGER.strTOint((befクcsv[ii].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None)).ElementAtOrDefault(befクkeycolumn), int.MinValue);
                    if (rowkey != int.MinValue) {
                        if (rowkey == key) {
                            return true;
                        }
                    }
                }
                return false;
            }



            /// <summary>
            /// Returns the current text of one cell, or err. Newest log entry first: a deletion of
            /// the key returns err, and a write of the exact key and title returns its value.
            /// Example: add(7,"x","a") then delete(7) gives err; delete(7) then add(7,"x","a")
            /// gives "a".
            /// </summary>
            public string item(int key, string title, string err) {
                List<DateTime> keys = (クchange == null ? new List<DateTime>() : クchange.Keys.ToList());
                keys.AddRange((クdelete == null ? new List<DateTime>() : クdelete.Keys.ToList()));
                //末行からキー行をたどり続け、変更済み、削除済みを総なめする
                //外に出たらbef列を探す
                //befと等しいキーがあればその変更後の値を返す
                while (keys.Count != 0) {

                    if (クdelete != null) {
                        if (クdelete.ContainsKey(keys.Max())) {
                            if (クdelete[keys.Max()] == key) {
                                return err;
                            }
                        }
                    }
                    if (クchange != null) {
                        if (クchange.ContainsKey(keys.Max())) {
                            Dictionary<keytitle, string> keytitleTOvalue = クchange[keys.Max()];
                            keytitle keytitle = new keytitle();
                            keytitle.key = key;
                            keytitle.title = title;
                            // An int.MinValue key or an empty title never matches a logged write,
                            // in line with the stored-table search, where int.MinValue means not
                            // found.
                            if (key != int.MinValue && (!string.IsNullOrEmpty(title)) && keytitleTOvalue.ContainsKey(keytitle)) {
                                return keytitleTOvalue[keytitle];
                            }
                        }
                    }

                    keys.Remove(keys.Max());
                }

                // Title column: the first non-empty decoded header cell equal to title, skipping
                // the key column; it stays int.MinValue if there is none.
                int bef_titlecolumn = int.MinValue;
                if (befクcsv != null && befクtitlerow <= befクcsv.Length - 1) {
                    if (!string.IsNullOrEmpty(title)) {
                        var bef_titlearr = befクcsv[befクtitlerow].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                        for (int jj = 0; jj <= bef_titlearr.Length - 1; jj++) {
                            bef_titlearr[jj] = intextConvert(false, bef_titlearr[jj], befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                            if (jj != befクkeycolumn) {
                                if (!string.IsNullOrEmpty(bef_titlearr[jj])) {
                                    if (bef_titlearr[jj].Equals(title)) {
                                        bef_titlecolumn = jj;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The first data row whose key cell parses to key wins; the key cell is parsed as
                // stored, without decoding.
                int bef_keyrow = int.MinValue;
                for (int ii = befクstartrow; befクcsv != null && ii <= befクcsv.Length - 1; ii++) {
                    string[] bef_keyarr = befクcsv[ii].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                    int bef_key = int.MinValue;
                    if (befクkeycolumn <= bef_keyarr.Length - 1) {
                        bef_key = GENERIC.INTEGER.strTOint(bef_keyarr[befクkeycolumn], int.MinValue);
                    }
                    if (bef_key == key) {
                        bef_keyrow = ii;
                        break;
                    }
                }


                // The cell is decoded before return; a row shorter than the title column gives
                // err.
                if (bef_keyrow != int.MinValue && bef_titlecolumn != int.MinValue) {
                    var bef_arrtext = befクcsv[bef_keyrow].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                    if (bef_titlecolumn <= bef_arrtext.Length - 1) {
                        return intextConvert(false, bef_arrtext[bef_titlecolumn], befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                    } else {
                        return err;
                    }
                } else {
                    return err;
                }
            }

            /// <summary>
            /// Hasdata gates the result, so a missing or deleted cell gives err; otherwise the text
            /// goes to strTOint with err as its fallback argument.
            /// </summary>
            public int item_int(int key, string title, int err) {
                var tmp = item(key, title, "");
                if (Hasdata(key, title) == false) {
                    return err;
                }
                return GENERIC.INTEGER.strTOint(tmp, err);
            }

            /// <summary>
            /// Empty or missing cells give err.
            /// </summary>
            public double item_double(int key, string title, string HSpoint, double err) {
                var tmp = item(key, title, "");
                if (string.IsNullOrEmpty(tmp)) {
                    return err;
                } else {
                    // The character at index 1 of Math.PI's current-culture text is the decimal
                    // separator ("3.14…" gives '.', "3,14…" gives ','). HSpoint, the mark used in
                    // stored text, is swapped for it, so "1,5" with HSpoint "," reads as 1.5 under
                    // a culture that uses '.'.
                    string pointC = Math.PI.ToString().Replace("+", "").Substring(1, 1);
                    return GENERIC.DOUBLE.strTOdbl(tmp.Replace(HSpoint, pointC), err);
                }
            }

            /// <summary>
            /// Reads a cell of the form min, separator, max and returns one side; a cell without
            /// the separator counts as both, e.g. "5" with "~" becomes "5~5".
            /// </summary>
            public double item_double_minmax(int key, string title, string point, string minmaxkugiri, bool minTRUEmaxFALSE, double err) {
                try {

                    string tmp = item(key, title, "");
                    if (string.IsNullOrEmpty(tmp)) {
                        return err;
                    }
                    if (tmp.IndexOf(minmaxkugiri) == -1) {
                        tmp = tmp + minmaxkugiri + tmp;
                    }
                    // Splits on each character of minmaxkugiri separately: "1.5~3" with "~" gives
                    // ["1.5","3"], where index 0 is the min and index 1 is the max.
                    string[] minmaxary = tmp.Split(minmaxkugiri.ToCharArray());
                    // Same culture decimal separator as item_double, found by stripping the
                    // leading "3" (or "+3") from π's text and taking the next character.
                    string pointC = Math.PI.ToString();
                    pointC = pointC.Replace("+3", "");
                    pointC = pointC.Replace("3", "");
                    pointC = pointC.Substring(0, 1);
                    for (int ii = 0; ii <= minmaxary.Length - 1; ii++) {
                        minmaxary[ii] = minmaxary[ii].Replace(point, pointC);
                    }
                    if (minTRUEmaxFALSE) {
                        return GENERIC.DOUBLE.strTOdbl(minmaxary[0], err);
                    } else {
                        return GENERIC.DOUBLE.strTOdbl(minmaxary[1], err);
                    }
                } catch {
                    return err;
                }
            }


            /// <summary>
            /// Logs one write as its own entry holding a single key-title pair. A newer write of
            /// the same pair takes precedence in item, save and dic_keyTOstring. Data is kept as
            /// plain text and is encoded only by save.
            /// </summary>
            public void add(int key, string title, string data) {
                if (クchange == null) {
                    クchange = new Dictionary<DateTime, Dictionary<keytitle, string>>();
                }

                // Calls within one clock reading would share a timestamp; stepping 1 ms forward
                // until the time is free in both logs keeps every entry distinct and addressable.
                DateTime timewrite = DateTime.Now;
                while (クchange.ContainsKey(timewrite) || (クdelete != null && クdelete.ContainsKey(timewrite))) {
                    //ミリ秒が他のものと重なるなら変更
                    timewrite = timewrite.AddMilliseconds(1);
                }

                Dictionary<keytitle, string> tmpdic = new Dictionary<keytitle, string>();
                keytitle keytitle = new keytitle();
                keytitle.key = key;
                keytitle.title = title;
                tmpdic[keytitle] = data;
                クchange[timewrite] = tmpdic;
            }

            /// <summary>
            /// Logs a deletion without removing earlier writes for the key; lookups treat the key
            /// as gone until a newer write for it appears.
            /// </summary>
            public void delete(int key) {
                if (クdelete == null) {
                    クdelete = new Dictionary<DateTime, int>();
                }

                DateTime timewrite = DateTime.Now;
                while (クdelete.ContainsKey(timewrite) || (クchange != null && クchange.ContainsKey(timewrite))) {
                    timewrite = timewrite.AddMilliseconds(1);
                }
                クdelete[timewrite] = key;
            }

            /// <summary>
            /// Stored keys in row order, then the log replayed oldest-first: a write adds its key
            /// if absent, and a deletion removes it. With stored keys [1,2], delete(2) then
            /// add(2,"x","v") gives [1,2], while add then delete gives [1].
            /// </summary>
            public int[] keys() {
                List<int> keys = new List<int>();
                for (int ii = befクstartrow; befクcsv != null && ii <= befクcsv.Length - 1; ii++) {
                    int tint = GENERIC.INTEGER.strTOint(befクcsv[ii].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None).ElementAtOrDefault(befクkeycolumn), int.MinValue);
                    if (tint != int.MinValue) {
                        keys.Add(tint);
                    }
                }

                List<DateTime> timekeys = (クchange == null ? new List<DateTime>() : クchange.Keys.ToList());
                timekeys.AddRange((クdelete == null ? new List<DateTime>() : クdelete.Keys.ToList()));
                //最も古いもの（befクcsvそのもの）から順に変換し、最後にbefクcsvが変更された場合その変更内容を反映する
                while (timekeys.Count != 0) {
                    // Because timestamps are unique across both logs, each step applies exactly
                    // one entry.
                    var mintime = timekeys.Min();
                    if (クchange != null) {
                        if (クchange.ContainsKey(mintime)) {
                            var tmpkeytitleDIC = クchange[mintime];
                            var tmpkeys = (tmpkeytitleDIC == null ? new keytitle[0] : tmpkeytitleDIC.Keys.ToArray());
                            for (int ii = 0; ii <= tmpkeys.Length - 1; ii++) {
                                var tmpkey = tmpkeys[ii].key;
                                if (!keys.Contains(tmpkey)) {
                                    keys.Add(tmpkey);
                                }
                            }
                        }
                    }
                    if (クdelete != null) {
                        if (クdelete.ContainsKey(mintime)) {
                            var tmpkey = クdelete[mintime];
                            if (keys.Contains(tmpkey)) {
                                keys.Remove(tmpkey);
                            }
                        }
                    }
                    timekeys.Remove(mintime);
                }

                return keys.ToArray();
            }

            /// <summary>
            /// Decoded header titles other than the key column's, non-empty and distinct, followed
            /// by titles from logged writes in the change dictionary's enumeration order; deletions
            /// never remove a title.
            /// </summary>
            public string[] titles() {
                List<string> listretty = new List<string>();

                string[] bef_title = befクcsv[befクtitlerow].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                for (int ii = 0; ii <= bef_title.Length - 1; ii++) {
                    if (ii != befクkeycolumn) {
                        bef_title[ii] = intextConvert(false, bef_title[ii], befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                        if (!string.IsNullOrEmpty(bef_title[ii])) {
                            if (!listretty.Contains(bef_title[ii])) {
                                listretty.Add(bef_title[ii]);
                            }
                        }
                    }
                }

                DateTime[] keys = (クchange == null ? new DateTime[0] : クchange.Keys.ToArray());
                for (int ii = 0; ii <= keys.Length - 1; ii++) {
                    var tmptbag = クchange[keys[ii]];
                    keytitle[] titles = tmptbag.Keys.ToArray();
                    for (int jj = 0; jj <= titles.Length - 1; jj++) {
                        var tmpstr = titles[jj].title;
                        if (!string.IsNullOrEmpty(tmpstr)) {
                            if (!listretty.Contains(tmpstr)) {
                                listretty.Add(tmpstr);
                            }
                        }
                    }
                }

                return listretty.ToArray();
            }


            /// <summary>
            /// Replays the log onto the given rows, using the layout passed here rather than the
            /// stored one, and returns encoded rows. The instance's stored rows and logs are read
            /// but not altered, so repeated calls give the same result for the same input.
            /// </summary>
            public string[] save(string[] csvtext, string rowkugiri, string columnkugiri, int titlerow, int startrow, int keycolumn, string outstring, string outstring2) {
                string[] befcsv = csvtext;
                var tmplist = befcsv.ToList();
                // Pads with empty rows until there are at least startrow rows, e.g. startrow 3 and
                // one row gives three rows.
                while (startrow - 1 > tmplist.Count - 1) {
                    tmplist.Add("");
                }
                befcsv = tmplist.ToArray();
                // Appends column delimiters until each row has at least keycolumn delimiters, i.e.
                // keycolumn+1 cells: with keycolumn 2, "a" becomes "a,,". The delimiter count is
                // the length lost by removing them divided by the delimiter length.
                for (int jj = 0; jj <= befcsv.Length - 1; jj++) {
                    while (true) {
                        var kugiricount = befcsv[jj].Length - befcsv[jj].Replace(columnkugiri, "").Length;
                        kugiricount = kugiricount / columnkugiri.Length;
                        if (keycolumn > kugiricount) {
                            befcsv[jj] = befcsv[jj] + columnkugiri;
                        } else {
                            break;
                        }
                    }
                }

                // The header is padded to as many delimiters as the widest row (at least
                // keycolumn), so every existing column has a header cell to match titles against.
                int maxkugiricount = keycolumn;
                for (int jj = 0; jj <= befcsv.Length - 1; jj++) {
                    var kugiricount = befcsv[jj].Length - befcsv[jj].Replace(columnkugiri, "").Length;
                    kugiricount = kugiricount / columnkugiri.Length;
                    maxkugiricount = Math.Max(maxkugiricount, kugiricount);
                }
                while (true) {
                    var kugiricount = befcsv[titlerow].Length - befcsv[titlerow].Replace(columnkugiri, "").Length;
                    kugiricount = kugiricount / columnkugiri.Length;

                    if (maxkugiricount > kugiricount) {
                        befcsv[titlerow] = befcsv[titlerow] + columnkugiri;
                    } else {
                        break;
                    }
                }

                //arr
                List<List<string>> arr = new List<List<string>>();
                // Cells are decoded into a grid so logged values, which are plain text, compare
                // and write directly; everything is encoded again at the end.
                for (int jj = 0; jj <= befcsv.Length - 1; jj++) {
                    arr.Add(new List<string>());
                    var tmpstr = befcsv[jj].Split(new string[] { columnkugiri }, StringSplitOptions.None);
                    for (int kk = 0; kk <= tmpstr.Length - 1; kk++) {
                        var cell = tmpstr[kk];
                        cell = intextConvert(false, cell, outstring, outstring2, rowkugiri, columnkugiri);
                        arr[jj].Add(cell);
                    }
                }

                // Titles of logged writes that are missing from the header are appended
                // oldest-first, giving them new columns past the widest row.
                DateTime[] tmptime = (クchange == null ? new DateTime[0] : クchange.Keys.ToArray());
                var tmptimelist = tmptime.ToList();
                while (tmptimelist.Count != 0) {
                    if (クchange != null) {
                        if (クchange.ContainsKey(tmptimelist.Min())) {
                            var tmptbl = クchange[tmptimelist.Min()];
                            keytitle[] titlerarr = (tmptbl == null ? new keytitle[0] : tmptbl.Keys.ToArray());
                            for (int ii = 0; ii <= titlerarr.Length - 1; ii++) {
                                var titleA = titlerarr[ii].title;
                                if (titleA != null) {
                                    if (titleA.Length != 0) {
                                        if (!arr[titlerow].Contains(titleA)) {
                                            arr[titlerow].Add(titleA);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    tmptimelist.Remove(tmptimelist.Min());
                }

                var miuseDt = (クchange == null ? new List<DateTime>() : クchange.Keys.ToList());
                miuseDt.AddRange((クdelete == null ? new List<DateTime>() : クdelete.Keys.ToList()));
                while (miuseDt.Count != 0) {
                    if (クdelete != null) {
                        if (クdelete.ContainsKey(miuseDt.Min())) {
                            // A deletion removes every data row whose key matches, stepping ii
                            // back so the row shifted into that index is also checked.
                            for (int ii = startrow; ii <= arr.Count - 1; ii++) {
                                var rowkey = arr[ii] != null && keycolumn <= arr[ii].Count - 1 ? GENERIC.INTEGER.strTOint(arr[ii][keycolumn], int.MinValue) : int.MinValue;
                                if (rowkey == クdelete[miuseDt.Min()]) {
                                    arr.RemoveAt(ii);
                                    ii = ii - 1;
                                }
                            }
                        }
                    }
                    if (クchange != null) {
                        if (クchange.ContainsKey(miuseDt.Min())) {
                            var tmptk = クchange[miuseDt.Min()];
                            var ttitles = (tmptk == null ? new keytitle[0] : tmptk.Keys.ToArray());
                            for (int jj = 0; jj <= ttitles.Length - 1; jj++) {
                                int tmpkeyminrow = int.MinValue;

                                // Finds the first row with the write's key; if there is none, it
                                // appends a row of keycolumn+1 cells holding only the key and
                                // searches again, which then finds it.
                                while (true) {
                                    for (int ii = startrow; ii <= arr.Count - 1; ii++) {
                                        var tmpkeyint = int.MinValue;
                                        if (arr[ii] != null) {
                                            if (keycolumn <= arr[ii].Count - 1) {
                                                tmpkeyint = GENERIC.INTEGER.strTOint(arr[ii][keycolumn], int.MinValue);
                                            }
                                        }
                                        if (tmpkeyint != int.MinValue) {
                                            if (tmpkeyint == ttitles[jj].key) {
                                                tmpkeyminrow = ii;
                                                break;
                                            }
                                        }
                                    }

                                    var newrow = new string[keycolumn + 1];
                                    newrow[keycolumn] = ttitles[jj].key.ToString();
                                    if (tmpkeyminrow != int.MinValue) {
                                        break;
                                    } else {
                                        arr.Add(newrow.ToList());
                                    }
                                }

                                // Target column: the first header cell equal to the title,
                                // skipping the key column.
                                int tmppmintitlerow = int.MinValue;
                                for (int ii = 0; ii <= arr[titlerow].Count - 1; ii++) {
                                    if (!string.IsNullOrEmpty(ttitles[jj].title)) {
                                        if (!string.IsNullOrEmpty(arr[titlerow][ii])) {
                                            if (ttitles[jj].title.Equals(arr[titlerow][ii])) {
                                                if (ii != keycolumn) {
                                                    tmppmintitlerow = ii;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The target row is lengthened with "" only as far as the target
                                // column.
                                while (true) {
                                    if (tmppmintitlerow <= arr[tmpkeyminrow].Count - 1) {
                                        break;
                                    } else {
                                        arr[tmpkeyminrow].Add("");
                                    }
                                }

                                // An empty title finds no column, so the cell is left alone even
                                // though a row for the key may have been created above.
                                if (tmpkeyminrow != int.MinValue && tmppmintitlerow != int.MinValue) {
                                    var value = tmptk[ttitles[jj]]; //書き換え
                                    arr[tmpkeyminrow][tmppmintitlerow] = value;
                                }
                            }
                        }
                    }
                    miuseDt.Remove(miuseDt.Min());
                }

                // Cells are encoded again and joined. Cells still null in rows created above
                // encode to null, and string concatenation turns them into empty text; rows may
                // end up with different cell counts.
                string[] crtext = new string[arr.Count];
                for (int jj = 0; jj <= arr.Count - 1; jj++) {
                    string tmpstr = "";
                    for (int kk = 0; kk <= arr[jj].Count - 1; kk++) {
                        var encoded = intextConvert(true, arr[jj][kk], outstring, outstring2, rowkugiri, columnkugiri);
                        if (kk == 0) {
                            tmpstr = encoded;
                        } else {
                            tmpstr = tmpstr + columnkugiri + encoded;
                        }
                    }
                    crtext[jj] = tmpstr;
                }
                return crtext;
            }

            /// <summary>
            /// Same result, with the error text discarded.
            /// </summary>
            public Dictionary<int, string> dic_keyTOstring(string title) {
                string err;
                return dic_keyTOstring(title, out err);
            }
            /// <summary>
            /// Maps each key to its decoded text in the title column: stored data rows first, a
            /// later row overwriting an earlier one with the same key. Then the log is replayed
            /// oldest-first, so deletions drop keys and writes to this title set or add them.
            /// Example: stored 1→"a", 2→"b", then add(2,title,"c") and delete(1) give {2:"c"}. On
            /// an exception it returns null, and out_err gets a message naming the stage followed
            /// by the exception message.
            /// </summary>
            public Dictionary<int, string> dic_keyTOstring(string title, out string out_err) {
                Dictionary<int, string> ret = new Dictionary<int, string> { };
                out_err = "";

                int bef_titlecolumn = int.MinValue;
                try {
                    var bef_titlearr = befクcsv[befクtitlerow].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                    for (int jj = 0; jj <= bef_titlearr.Length - 1; jj++) {
                        bef_titlearr[jj] = intextConvert(false, bef_titlearr[jj], befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                        if (jj != befクkeycolumn) {
                            if (!string.IsNullOrEmpty(title)) {
                                if (!string.IsNullOrEmpty(bef_titlearr[jj])) {
                                    if (bef_titlearr[jj].Equals(title)) {
                                        bef_titlecolumn = jj;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    out_err = "befから主キーと対象列を抜き出す。クbefの対象列を探索中に、" + ex.Message;
                    return null;
                }

                try {
                    for (int ii = befクstartrow; ii <= befクcsv.Length - 1; ii++) {
                        var bef_keyarr = befクcsv[ii].Split(new string[] { befクcolumnkugiri }, StringSplitOptions.None);
                        // Unlike item, the key cell is decoded before parsing.
                        var bef_key1 = intextConvert(false, befクkeycolumn <= bef_keyarr.Length - 1 ? bef_keyarr[befクkeycolumn] : "", befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                        // A row shorter than the title column contributes "".
                        var bef_key2 = intextConvert(false, bef_titlecolumn <= bef_keyarr.Length - 1 ? bef_keyarr[bef_titlecolumn] : "", befクoutkugiri, befクoutkugiri2, befクrowkugiri, befクcolumnkugiri);
                        int bef_key = GENERIC.INTEGER.strTOint(bef_key1, int.MinValue);
                        if (bef_key != int.MinValue) {
                            ret[bef_key] = bef_key2;
                        }
                    }
                } catch (Exception ex) {
                    out_err = "befから主キーと対象列を抜き出す。キー列と対象列を抜き出しているときに、" + ex.Message;
                    return null;
                }

                List<DateTime> keys = (クchange == null ? new List<DateTime>() : クchange.Keys.ToList());
                keys.AddRange((クdelete == null ? new List<DateTime>() : クdelete.Keys.ToList()));
                try {
                    // Oldest first, so the newest entry for each key is applied last and takes
                    // precedence.
                    while (keys != null && keys.Count != 0) {
                        if (クdelete != null) {
                            if (クdelete.ContainsKey(keys.Min())) {
                                var tmpkey = クdelete[keys.Min()];
                                if (ret.ContainsKey(tmpkey)) {
                                    ret.Remove(tmpkey);
                                }
                            }
                        }

                        if (クchange != null) {
                            if (クchange.ContainsKey(keys.Min())) {
                                var keytitleTOvalue = クchange[keys.Min()];
                                var keytitles = (keytitleTOvalue == null ? new keytitle[0] : keytitleTOvalue.Keys.ToArray());
                                for (int ii = 0; ii <= keytitles.Length - 1; ii++) {
                                    var tmpstr = keytitleTOvalue[keytitles[ii]];
                                    if (!string.IsNullOrEmpty(keytitles[ii].title)) {
                                        if (!string.IsNullOrEmpty(title)) {
                                            if (title.Equals(keytitles[ii].title)) {
                                                ret[keytitles[ii].key] = tmpstr;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        keys.Remove(keys.Min());
                    }
                } catch (Exception ex) {
                    out_err = "change、deleteから抜き出す。その時刻が古い順に探索しているときに、" + ex.Message;
                    return null;
                }

                return ret;
            }


        }
    }
}
