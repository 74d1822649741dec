/*
 * Holds a delimited text table and lets callers read cells and record edits without changing the
 * loaded text. Rows are split on a row delimiter and cells on a column delimiter; a title row
 * names the columns and an integer key column identifies each data row. add, add_new and delete
 * only log edits in two timestamp-keyed dictionaries. keys, titles, item and dic_keyTOstring
 * replay that log in timestamp order over the rows split in the constructor, and WriteToCSV
 * applies the same log to a table text passed in and returns the rewritten text. Every cell passes
 * through the nested function.intextConvert, which turns delimiter characters inside a cell into
 * hex markers and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    [Obsolete("代わりに 'DATBASE.textbag' を使用します。")]
    public class textbag_inner
    {
        /// <summary>
        /// Rows of the constructor's text, not yet divided into cells and still encoded. It is
        /// never reassigned, so row and column indexes cached by item stay valid. WriteToCSV does
        /// not read it.
        /// </summary>
        private string[] クarrFromCSV;
        /// <summary>
        /// Cache from key to row index in クarrFromCSV, filled by item after each successful row
        /// search.
        /// </summary>
        System.Collections.Generic.Dictionary<int, int> dic_keyTOtargetrow;
        /// <summary>
        /// Cache from title to column index in the title row, filled by item.
        /// </summary>
        System.Collections.Generic.Dictionary<string, int> dic_titleTOtargetcolumn;
        /// <summary>
        /// Cache of decoded cell values keyed by title and key joined with a comma, filled by item
        /// only for values read from the rows.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> dic_keyANDtitleTOvalue;
        const int DIC_keyANDtitleTOvalue_TITLE = 0;
        const int DIC_keyANDtitleTOvalue_KEY = 1;
        const int DIC_keyANDtitleTOvalue_COUNT = 2;

        /// <summary>
        /// Index of the row that holds the column titles.
        /// </summary>
        int クTITLEROW;
        /// <summary>
        /// Index of the first data row; rows before it are never searched for keys.
        /// </summary>
        int クSTARTROW;
        /// <summary>
        /// Index of the column whose cells hold each data row's integer key; this column is skipped
        /// whenever titles are matched.
        /// </summary>
        int クKEYCOLUMN;
        /// <summary>
        /// Delimiters between rows and between cells; both are handled as strings, so either may be
        /// several characters long.
        /// </summary>
        string クROWKUGIRI;
        string クCOLUMNKUGIRI;
        /// <summary>
        /// The first marker brackets an escaped delimiter inside a cell; the second separates hex
        /// codes within one marker (see function.intextConvert).
        /// </summary>
        string クOUTKUGIRI;
        string クOUTKUGIRI2;

        /// <summary>
        /// Log of changes: each timestamp maps to a record of title, key and value built by add.
        /// </summary>
        System.Collections.Generic.Dictionary<System.DateTime, string> dic_change;
        /// <summary>
        /// Log of deletions: each timestamp maps to the deleted key.
        /// </summary>
        System.Collections.Generic.Dictionary<System.DateTime, int> dic_delete;
        /// <summary>
        /// Slot positions inside a change record once its leading separator character has been
        /// removed.
        /// </summary>
        const int DIC_CHANGE_TITLE = 0;
        const int DIC_CHANGE_KEY = 1;
        const int DIC_CHANGE_VALUE = 2;
        const int DIC_CHANGE_COUNT = 3;

        /// <summary>
        /// Only stores the settings and splits the text into rows; each reader splits cells on
        /// demand. The row delimiter may be several characters, such as "\r\n", so each occurrence
        /// is replaced by the single char from notHASstring and the text is split on that char. The
        /// split is right only when that char does not already occur in the text.
        /// </summary>
        public textbag_inner(string HScsvtext, string HSrowkugiri, string HScolumnkugiri, int HSkeycolumn, int HStitlerow, int HSstartrow, string HSoutkugiri, string HSoutkugiri2)
        {
            クCOLUMNKUGIRI = HScolumnkugiri;
            クKEYCOLUMN = HSkeycolumn;
            クOUTKUGIRI = HSoutkugiri;
            クOUTKUGIRI2 = HSoutkugiri2;
            クROWKUGIRI = HSrowkugiri;
            クSTARTROW = HSstartrow;
            クTITLEROW = HStitlerow;
            char s = GENERIC.STRING.notHASstring(HScsvtext);
            string str = HScsvtext.Replace(クROWKUGIRI, s.ToString());
            クarrFromCSV = str.Split(s);
        }

        /// <summary>
        /// Rebuilds a table from HScsvtext, not from the constructor's text, and applies every
        /// logged change and deletion oldest first. It returns the cells re-encoded and joined with
        /// the column and row delimiters; any exception along the way returns err. The log is not
        /// cleared, so a second call applies the same edits again.
        /// </summary>
        public string WriteToCSV(string HScsvtext, string err)
        {
            try
            {
                //csv行列化
                char s = GENERIC.STRING.notHASstring(HScsvtext);
                string[] arrForCSV = HScsvtext.Replace(クROWKUGIRI, s.ToString()).Split(s);
                List<List<string>> listForCSV = new List<List<string>>();
                for (int I1 = 0; I1 <= arrForCSV.Length - 1; I1++)
                {
                    listForCSV.Add(new List<string>());
                    // Cells are decoded here so that key and title comparisons below work on plain
                    // text.
                    string[] i2 = arrForCSV[I1].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                    for (int I2 = 0; I2 <= i2.Length - 1; I2++)
                    {
                        string str = function.intextConvert(false, i2[I2], クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI);
                        listForCSV[I1].Add(str);
                    }
                }
                // Adding and then removing an empty row leaves the list unchanged, so this loop
                // only appends empty rows until there are at least クSTARTROW rows. With クSTARTROW
                // 2 and a one-row input, one empty row is added.
                while (true)
                {
                    listForCSV.Add(new List<string>());
                    listForCSV.RemoveAt(index: listForCSV.Count - 1);
                    if (クSTARTROW <= listForCSV.Count)
                    {
                        break;
                    }
                    listForCSV.Add(new List<string>());
                }
                // skeycolumn ends as the larger of クKEYCOLUMN and the widest row's cell count, and
                // the title row is padded to that width so every data column has a title cell. For
                // example, クKEYCOLUMN 0 and rows of 3 and 5 cells give 5.
                int skeycolumn = クKEYCOLUMN;
                for (int I1 = 0; I1 <= listForCSV.Count - 1; I1++)
                {
                    if (listForCSV[I1] != null)
                    {
                        skeycolumn = Math.Max(skeycolumn, listForCSV[I1].Count);
                    }
                }
                while (true)
                {
                    listForCSV[クTITLEROW].Add("");
                    listForCSV[クTITLEROW].RemoveAt(
                        index: listForCSV[クTITLEROW].Count - 1);
                    if (skeycolumn <= listForCSV[クTITLEROW].Count)
                    {
                        break;
                    }
                    listForCSV[クTITLEROW].Add("");
                }
                // Each row is padded with empty cells to クKEYCOLUMN + 1 cells, so reading the key
                // cell during the key search cannot go out of range.
                for (int I1 = 0; I1 <= listForCSV.Count - 1; I1++)
                {
                    if (listForCSV[I1] == null)
                    {
                        listForCSV[I1] = new List<string>();
                    }
                    while (true)
                    {
                        listForCSV[I1].Add("");
                        listForCSV[I1].RemoveAt(
                            index: listForCSV[I1].Count - 1);
                        if (クKEYCOLUMN + 1 <= listForCSV[I1].Count)
                        {
                            break;
                        }
                        listForCSV[I1].Add("");
                    }
                }

                //変更内容追加
                List<System.DateTime> listDTfordic_c = new List<System.DateTime>();
                // Both logs are merged and sorted so edits replay oldest first. nextEditStamp
                // never lets one stamp appear in both dictionaries, so each sorted stamp names
                // exactly one edit.
                if (dic_change != null)
                {
                    System.DateTime[] arrDTfordic_change = new System.DateTime[dic_change.Keys.Count];
                    dic_change.Keys.CopyTo(arrDTfordic_change, index: 0);
                    for (int I1 = 0; I1 <= arrDTfordic_change.Length - 1; I1++)
                    {
                        listDTfordic_c.Add(arrDTfordic_change[I1]);
                    }
                }
                if (dic_delete != null)
                {
                    System.DateTime[] arrDTfordic_delete = new System.DateTime[dic_delete.Keys.Count];
                    dic_delete.Keys.CopyTo(arrDTfordic_delete, index: 0);
                    for (int I1 = 0; I1 <= arrDTfordic_delete.Length - 1; I1++)
                    {
                        listDTfordic_c.Add(arrDTfordic_delete[I1]);
                    }
                }
                listDTfordic_c.Sort();
                // Four parallel arrays, one slot per sorted stamp, hold the decoded edit;
                // int.MinValue in arrKeyForEdit marks a key that did not parse.
                bool[] isDeleteAry = new bool[listDTfordic_c.Count];
                int[] arrKeyForEdit = new int[listDTfordic_c.Count];
                string[] arrTitleForEdit = new string[listDTfordic_c.Count];
                string[] arrDataForEdit = new string[listDTfordic_c.Count];
                for (int I1 = 0; I1 <= listDTfordic_c.Count - 1; I1++)
                {
                    if (dic_delete != null && dic_delete.ContainsKey(listDTfordic_c[I1]))
                    {
                        isDeleteAry[I1] = true;
                    }
                    else if (dic_change != null && dic_change.ContainsKey(listDTfordic_c[I1]))
                    {
                        isDeleteAry[I1] = false;
                        string str = dic_change[listDTfordic_c[I1]];
                        // A change record begins with its own separator character. For "|T|7|v",
                        // Substring(1) gives "T|7|v", which splits on '|' into title "T", key "7"
                        // and value "v".
                        var arrayOfS = str.Substring(1).Split(str.Substring(0, 1).ToCharArray());
                        arrKeyForEdit[I1] = GENERIC.INTEGER.strTOint(arrayOfS[DIC_CHANGE_KEY], int.MinValue);
                        arrTitleForEdit[I1] = arrayOfS[DIC_CHANGE_TITLE];
                        arrDataForEdit[I1] = arrayOfS[DIC_CHANGE_VALUE];
                    }
                    else
                    {
                        arrKeyForEdit[I1] = int.MinValue;
                    }
                }
                // For each edit, the first loop finds the data row whose key cell matches. For a
                // change whose key is not present, it appends a new row and searches again, so the
                // second pass finds that row. The second loop does the same for the title column,
                // appending the title to the title row when it is missing.
                for (int I1 = 0; I1 <= arrKeyForEdit.Length - 1; I1++)
                {
                    //キーを持つ行があるかどうか
                    int targetrow = int.MinValue;
                    while (true)
                    {
                        for (int I2 = クSTARTROW; I2 <= listForCSV.Count - 1; I2++)
                        {
                            // Key cells that do not parse come back as int.MinValue and are
                            // excluded from matching, even against an edit whose key also failed
                            // to parse.
                            int rowkey = GENERIC.INTEGER.strTOint(listForCSV[I2][クKEYCOLUMN], int.MinValue);
                            if (rowkey != int.MinValue && arrKeyForEdit[I1] == rowkey)
                            {
                                targetrow = I2;
                                break;
                            }
                        }
                        //キーを持つ行があるかどうか チェックここまで
                        if (targetrow != int.MinValue)
                        {
                            break;
                        }
                        if (isDeleteAry[I1])
                        {
                            break;
                        }
                        if (arrKeyForEdit[I1] == int.MinValue)
                        {
                            break;
                        }
                        //行追加
                        string[] arrTempForAddColumn = new string[クKEYCOLUMN + 1];
                        // The new row has exactly クKEYCOLUMN + 1 cells. Cells before the key are
                        // null; the encoder returns null for them, and string.Join writes them as
                        // empty.
                        arrTempForAddColumn[クKEYCOLUMN] = arrKeyForEdit[I1].ToString();
                        listForCSV.Add(
                            GENERIC.STRING.arrTOlist(
                            arrTempForAddColumn));
                    }
                    //タイトルを持つ列があるかどうか
                    int targetcolumn = int.MinValue;
                    // No column is looked up for a deletion, for an edit whose row was not found,
                    // or for an empty title. The key column is excluded from matching, so a title
                    // equal to the key column's heading gets a new column of its own.
                    while (true)
                    {
                        if (isDeleteAry[I1])
                        {
                            break;
                        }
                        if (targetrow == int.MinValue)
                        {
                            break;
                        }
                        if (string.IsNullOrEmpty(arrTitleForEdit[I1]))
                        {
                            break;
                        }
                        for (int I2 = 0; I2 <= listForCSV[クTITLEROW].Count - 1; I2++)
                        {
                            if (I2 != クKEYCOLUMN && listForCSV[クTITLEROW][I2].Equals(arrTitleForEdit[I1]))
                            {
                                targetcolumn = I2;
                                break;
                            }
                        }
                        //タイトルを持つ列があるかどうか チェックここまで
                        if (targetcolumn != int.MinValue)
                        {
                            break;
                        }
                        //列追加
                        listForCSV[クTITLEROW].Add(arrTitleForEdit[I1]);
                    }

                    //DELETE
                    if (isDeleteAry[I1] && targetrow != int.MinValue)
                    {
                        // Removing a row shifts later rows up. targetrow is searched afresh for
                        // each edit, so no stored row index goes stale.
                        listForCSV.RemoveAt(index: targetrow);
                    }
                    if (isDeleteAry[I1] == false && targetrow != int.MinValue && targetcolumn != int.MinValue)
                    {
                        // Pads the target row until targetcolumn exists and then overwrites that
                        // cell. A 2-cell row with targetcolumn 4 gains 3 empty cells.
                        while (true)
                        {
                            //データ有り列件数がタイトル件数に達していない場合、STRING.EMPTYを挿入して不足分を補う
                            listForCSV[targetrow].Add("");
                            listForCSV[targetrow].RemoveAt(index: listForCSV[targetrow].Count - 1);
                            if (targetcolumn + 1 <= listForCSV[targetrow].Count)
                            {
                                break;
                            }
                            listForCSV[targetrow].Add("");
                        }
                        listForCSV[targetrow][
                                       targetcolumn] = arrDataForEdit[I1];
                    }
                }

                //csv文字列化
                string[] arrStrTemp = new string[listForCSV.Count];
                // Each cell is re-encoded so delimiter characters inside values cannot split cells
                // or rows when the text is read back.
                for (int i = 0; i <= listForCSV.Count - 1; i++)
                {
                    string[] arrStrTemp2 = listForCSV[i].ToArray();
                    for (int I1 = 0; I1 <= arrStrTemp2.Length - 1; I1++)
                    {
                        arrStrTemp2[I1] = function.intextConvert(true, arrStrTemp2[I1], クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI);
                    }
                    arrStrTemp[i] = string.Join(クCOLUMNKUGIRI, arrStrTemp2);
                }
                return string.Join(クROWKUGIRI, arrStrTemp);
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Only logs the edit; no row is touched until WriteToCSV, and readers see the edit by
        /// replaying the log. The separator is chosen by notHASstring over title, key and data
        /// together, so it splits the record back into three slots only when none of them contains
        /// it.
        /// </summary>
        public void add(int key, string title, string data)
        {
            string s_out = "";

            char mini;
            string[] ary;
            mini = GENERIC.STRING.notHASstring(title + key + data);
            ary = new string[DIC_CHANGE_COUNT];
            ary[DIC_CHANGE_KEY] = key.ToString();
            ary[DIC_CHANGE_TITLE] = title;
            ary[DIC_CHANGE_VALUE] = data;
            // The separator from notHASstring is written as the record's first character so
            // readers can recover it with Substring(0, 1). The slots are DIC_CHANGE_TITLE,
            // DIC_CHANGE_KEY and DIC_CHANGE_VALUE. For key 7, title "T", data "v" and
            // separator '|', the record is "|T|7|v".
            s_out = mini + string.Join(mini.ToString(), ary);

            if (dic_change == null)
            {
                dic_change = new Dictionary<DateTime, string>();
            }
            // Records are keyed by DateTime.Now, moved on by one tick while that value is already
            // taken, so every edit gets its own timestamp.
            dic_change.Add(nextEditStamp(), s_out);
        }
        /// <summary>
        /// 新しい行のキーを取得します
        /// </summary>
        public int add_new(string title, string data)
        {

            // keys(null) returns the keys after every logged edit is replayed, so a key freed by
            // delete can be handed out again. The loop takes the smallest positive integer not in
            // that list: keys {1, 2, 4} give 3, and an empty table gives 1.
            int key = int.MinValue;
            List<int> listKEYS = keys(null).ToList();

            for (int I1 = 1; ; I1++)
            {
                if (listKEYS.Contains(I1) == false)
                {
                    key = I1;
                    break;
                }
            }
            add(key, title, data);
            return key;
        }
        /// <summary>
        /// Logs the deletion only. Readers replaying the log drop the key, and an add logged later
        /// for the same key brings it back.
        /// </summary>
        public void delete(int key)
        {
            if (dic_delete == null)
            {
                dic_delete = new Dictionary<DateTime, int>();
            }
            // Keyed by DateTime.Now like add, so every deletion gets its own timestamp.
            dic_delete.Add(nextEditStamp(), key);
        }
        /// <summary>
        /// Starts from the current local time and steps one tick forward while either dictionary
        /// already holds that stamp. Edits made within one clock tick therefore still get distinct
        /// stamps, and no stamp is shared between the change and delete logs.
        /// </summary>
        private DateTime nextEditStamp()
        {
            DateTime dt = DateTime.Now;
            while ((dic_change != null && dic_change.ContainsKey(dt)) || (dic_delete != null && dic_delete.ContainsKey(dt)))
            {
                dt = dt.AddTicks(1);
            }
            return dt;
        }
        /// <summary>
        /// Collects the keys of the constructor's rows from クSTARTROW on, in row order, then
        /// replays the log oldest first: a deletion removes its key, and a change appends its key
        /// if absent. A row too short to have a key cell throws inside the try and is skipped; a
        /// key cell that does not parse is skipped as well.
        /// </summary>
        public int[] keys(int[] err)
        {
            List<int> s = new List<int>();
            for (int I2 = クSTARTROW; クarrFromCSV != null && I2 <= クarrFromCSV.Length - 1; I2++)
            {
                try
                {
                    string[] str = クarrFromCSV[I2].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                    int i = GENERIC.INTEGER.strTOint(str[クKEYCOLUMN], int.MinValue);
                    if (i != int.MinValue)
                    {
                        s.Add(i);
                    }
                }
                catch
                {
                }
            }

            List<System.DateTime> edited = new List<System.DateTime>();
            if (dic_change != null)
            {
                System.DateTime[] arrLASTCHANGE = new System.DateTime[dic_change.Keys.Count];
                dic_change.Keys.CopyTo(arrLASTCHANGE, index: 0);
                for (int I1 = 0; I1 <= arrLASTCHANGE.Length - 1; I1++)
                {
                    edited.Add(arrLASTCHANGE[I1]);
                }
            }
            if (dic_delete != null)
            {
                System.DateTime[] arrLASTDEL = new System.DateTime[dic_delete.Keys.Count];
                dic_delete.Keys.CopyTo(arrLASTDEL, index: 0);
                for (int I1 = 0; I1 <= arrLASTDEL.Length - 1; I1++)
                {
                    edited.Add(arrLASTDEL[I1]);
                }
            }
            edited.Sort();
            for (int I1 = 0; I1 <= edited.Count - 1; I1++)
            {
                try
                {
                    try
                    {
                        if (dic_delete != null && dic_delete.ContainsKey(edited[I1]))
                        {
                            int key = dic_delete[edited[I1]];
                            if (s.Contains(key))
                            {
                                s.Remove(key);
                            }
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (dic_change != null && dic_change.ContainsKey(edited[I1]))
                        {
                            string str = dic_change[edited[I1]];
                            int key = GENERIC.INTEGER.strTOint(str.Substring(1).Split(str.Substring(0, 1).ToCharArray())[DIC_CHANGE_KEY], int.MinValue);

                            // A change for a key already listed adds nothing, so a key edited
                            // under several titles appears once.
                            if (key != int.MinValue && s.Contains(key) == false)
                            {
                                s.Add(key);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }
            return s.ToArray();
        }
        /// <summary>
        /// Returns distinct, non-empty titles. It lists the decoded title-row cells first, in
        /// column order and without the key column, then titles first introduced by change records
        /// in the order they were logged. Deletions never remove a title. If the title row cannot
        /// be read, the inner catch leaves the list empty and logged titles are still returned.
        /// </summary>
        public string[] titles(string[] err)
        {
            List<string> lstTITLES = new List<string>();

            try
            {
                try
                {
                    if (クarrFromCSV != null)
                    {
                        string[] arrTl1 = クarrFromCSV[クTITLEROW].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                        for (int I2 = 0; I2 <= arrTl1.Length - 1; I2++)
                        {
                            try
                            {
                                if (I2 != クKEYCOLUMN)
                                {
                                    string str = arrTl1[I2];
                                    str = function.intextConvert(false, str, クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI);
                                    if (lstTITLES.Contains(str) == false && string.IsNullOrEmpty(str) == false)
                                    {
                                        lstTITLES.Add(str);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                    }
                }
                catch
                {
                }

                List<System.DateTime> edited = new List<System.DateTime>();
                if (dic_change != null)
                {
                    System.DateTime[] arrLASTCHANGE = new System.DateTime[dic_change.Keys.Count];
                    dic_change.Keys.CopyTo(arrLASTCHANGE, index: 0);
                    for (int I1 = 0; I1 <= arrLASTCHANGE.Length - 1; I1++)
                    {
                        edited.Add(arrLASTCHANGE[I1]);
                    }
                }
                edited.Sort();
                for (int I1 = 0; I1 <= edited.Count - 1; I1++)
                {
                    try
                    {
                        string str = dic_change[edited[I1]];
                        string title = str.Substring(1).Split(str.Substring(0, 1).ToCharArray())[DIC_CHANGE_TITLE];

                        if (!string.IsNullOrEmpty(title))
                        {
                            if (!lstTITLES.Contains(title))
                            {
                                lstTITLES.Add(title);
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                return lstTITLES.ToArray();
            }
            catch
            {
                return err;
            }

        }
        /// <summary>
        /// Returns the value for key and title, or err. The log is searched newest first, so the
        /// latest edit wins: a deletion of the key returns err even if an older change set the
        /// value, and a change logged after a deletion returns its value. Only when no logged edit
        /// matches does it read the constructor's rows, consulting the caches first.
        /// </summary>
        public string item(int key, string title, string err)
        {
            List<System.DateTime> edited = new List<System.DateTime>();
            if (dic_delete != null)
            {
                System.DateTime[] arrLASTDEL = new System.DateTime[dic_delete.Keys.Count];
                dic_delete.Keys.CopyTo(arrLASTDEL, index: 0);
                edited.AddRange(arrLASTDEL);
            }
            if (dic_change != null)
            {
                System.DateTime[] arrLASTCHANGE = new System.DateTime[dic_change.Keys.Count];
                dic_change.Keys.CopyTo(arrLASTCHANGE, index: 0);
                edited.AddRange(arrLASTCHANGE);
            }
            // Each pass finds the latest remaining stamp by a linear scan and removes it, so n
            // edits can cost n passes of up to n comparisons each. The loop returns early on the
            // first matching edit.
            while (edited.Count != 0)
            {
                DateTime lastEDT = DateTime.MinValue;
                for (int I1 = 0; I1 <= edited.Count - 1; I1++)
                {
                    lastEDT = lastEDT <= edited[I1] ? edited[I1] : lastEDT;
                }
                if (dic_delete != null && dic_delete.ContainsKey(lastEDT) && dic_delete[lastEDT] == key)
                {
                    return err;
                }
                if (dic_change != null && dic_change.ContainsKey(lastEDT))
                {
                    string[] arrS2 = dic_change[lastEDT].Substring(1).Split(dic_change[lastEDT].Substring(0, 1).ToCharArray());
                    if (GENERIC.INTEGER.strTOint(arrS2[DIC_CHANGE_KEY], int.MinValue) == key && arrS2[DIC_CHANGE_TITLE].Equals(title))
                    {
                        return arrS2[DIC_CHANGE_VALUE];
                    }
                }
                edited.Remove(item: lastEDT);
            }

            // The value cache key is title and key joined with a comma, such as "price,7". It is
            // read only after the log has been searched, so an edit logged after a value was
            // cached still takes precedence.
            string key_title = "";
            key_title = string.Join(",", new string[] { title, key.ToString() });
            if (dic_keyANDtitleTOvalue != null && dic_keyANDtitleTOvalue.ContainsKey(key_title))
            {
                return dic_keyANDtitleTOvalue[key_title];
            }

            // On the first iteration, a cached row index for the key makes the scan jump there.
            // The constructor's rows never change, so that row still holds the key and the loop
            // stops at once. Rows with too few cells for the key column are skipped.
            int targetrow = int.MinValue;
            for (int I2 = クSTARTROW; I2 <= クarrFromCSV.Length - 1; I2++)
            {
                if (I2 == クSTARTROW)
                {
                    if (dic_keyTOtargetrow != null && dic_keyTOtargetrow.ContainsKey(key))
                    {
                        I2 = dic_keyTOtargetrow[key];
                    }
                }
                string[] arrKeyRow = クarrFromCSV[I2].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                if (クKEYCOLUMN <= arrKeyRow.Length - 1 && GENERIC.INTEGER.strTOint(arrKeyRow[クKEYCOLUMN], int.MinValue) == key)
                {
                    targetrow = I2;
                    if (dic_keyTOtargetrow == null)
                    {
                        dic_keyTOtargetrow = new Dictionary<int, int>();
                    }
                    dic_keyTOtargetrow[key] = targetrow;
                    break;
                }
            }
            // An empty title leaves targetcolumn at int.MinValue, which makes the method return
            // err. A column cached for the title is taken on the first pass, and the scan
            // overwrites it if it finds the title.
            int targetcolumn = int.MinValue;
            string[] arrS1 = クarrFromCSV[クTITLEROW].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
            for (int I1 = 0; I1 <= arrS1.Length - 1; I1++)
            {
                if (string.IsNullOrEmpty(title))
                {
                    break;
                }
                if (I1 == 0)
                {
                    if (dic_titleTOtargetcolumn != null && dic_titleTOtargetcolumn.ContainsKey(title))
                    {
                        targetcolumn = dic_titleTOtargetcolumn[title];
                    }
                }
                if (I1 != クKEYCOLUMN && arrS1[I1].Equals(title))
                {
                    targetcolumn = I1;
                    if (dic_titleTOtargetcolumn == null)
                    {
                        dic_titleTOtargetcolumn = new Dictionary<string, int>();
                    }
                    dic_titleTOtargetcolumn[title] = targetcolumn;
                    break;
                }
            }

            // err is returned when the key or title was not found or the row has no cell at that
            // column. Only found values are decoded and cached, so misses are searched again on
            // every call.
            string res = err;
            string[] arrRow = ((0 <= targetrow) && (targetrow <= クarrFromCSV.Length - 1)) ? クarrFromCSV[targetrow].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None) : new string[0];
            if ((0 <= targetrow) && (targetrow <= クarrFromCSV.Length - 1) && (0 <= targetcolumn) && (targetcolumn <= arrRow.Length - 1))
            {
                res = arrRow[targetcolumn];
                res = function.intextConvert(false, res, クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI);
                if (dic_keyANDtitleTOvalue == null)
                {
                    dic_keyANDtitleTOvalue = new Dictionary<string, string>();
                }
                dic_keyANDtitleTOvalue[key_title] = res;
            }
            return res;
        }
        /// <summary>
        /// Maps every key to its decoded value in one title column, then replays the log oldest
        /// first. Deletions remove keys, and changes with a parseable key and this exact non-empty
        /// title set or add values. If the title has no column, only logged changes contribute. Any
        /// exception returns err, including Dictionary.Add on a key met twice in the rows, where
        /// rows whose key does not parse all fall under int.MinValue.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, string> dic_keyTOstring(string title, System.Collections.Generic.Dictionary<int, string> err)
        {
            System.Collections.Generic.Dictionary<int, string> dic_repl = new System.Collections.Generic.Dictionary<int, string>();
            try
            {
                int targetcolumn = int.MinValue;
                string[] arrS1 = クarrFromCSV[クTITLEROW].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                for (int I1 = 0; I1 <= arrS1.Length - 1; I1++)
                {
                    // Title cells are decoded before comparison, and empty cells and the key
                    // column are skipped.
                    if (I1 != クKEYCOLUMN && string.IsNullOrEmpty(arrS1[I1]) == false && function.intextConvert(false, arrS1[I1], クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI).Equals(title))
                    {
                        targetcolumn = I1;
                        break;
                    }
                }
                for (int I1 = クSTARTROW; targetcolumn != int.MinValue && I1 <= クarrFromCSV.Length - 1; I1++)
                {
                    string[] arrS2 = クarrFromCSV[I1].Split(new string[] { クCOLUMNKUGIRI }, StringSplitOptions.None);
                    int key = GENERIC.INTEGER.strTOint(arrS2[クKEYCOLUMN], int.MinValue);
                    string value = function.intextConvert(false, arrS2[targetcolumn], クOUTKUGIRI, クOUTKUGIRI2, クROWKUGIRI, クCOLUMNKUGIRI);
                    dic_repl.Add(key, value);
                }

                System.Collections.Generic.List<System.DateTime> edited = new System.Collections.Generic.List<System.DateTime>();
                DateTime[] arrLASTCHANGE = new DateTime[] { };
                DateTime[] arrLASTDEL = new DateTime[] { };
                if (dic_change != null)
                {
                    arrLASTCHANGE = new System.DateTime[dic_change.Count];
                    dic_change.Keys.CopyTo(arrLASTCHANGE, index: 0);
                }
                if (dic_delete != null)
                {
                    arrLASTDEL = new System.DateTime[dic_delete.Count];
                    dic_delete.Keys.CopyTo(arrLASTDEL, index: 0);
                }
                for (int ii = 0; ii <= arrLASTCHANGE.Length - 1; ii++)
                {
                    edited.Add(arrLASTCHANGE[ii]);
                }
                for (int ii = 0; ii <= arrLASTDEL.Length - 1; ii++)
                {
                    edited.Add(arrLASTDEL[ii]);
                }
                edited.Sort();
                for (int I1 = 0; I1 <= edited.Count - 1; I1++)
                {
                    if (dic_delete != null && dic_delete.ContainsKey(edited[I1]))
                    {
                        int key = dic_delete[edited[I1]];
                        if (dic_repl.ContainsKey(key))
                        {
                            dic_repl.Remove(key);
                        }
                    }
                    if (dic_change != null && dic_change.ContainsKey(edited[I1]))
                    {
                        string str = dic_change[edited[I1]];
                        var arrayOfS = str.Substring(1).Split(str.Substring(0, 1).ToCharArray());
                        string value = arrayOfS[DIC_CHANGE_VALUE];
                        string set_title = arrayOfS[DIC_CHANGE_TITLE];
                        int key = GENERIC.INTEGER.strTOint(arrayOfS[DIC_CHANGE_KEY], int.MinValue);
                        if (key != int.MinValue)
                        {
                            if (set_title.Equals(title) && string.IsNullOrEmpty(title) == false)
                            {
                                dic_repl[key] = value;
                            }
                        }
                    }
                }
                return dic_repl;
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Reads a cell holding a range such as "1.5~3" with minmaxKUGIRI "~" and returns its first
        /// part when minTRUEmaxFALSE is true, else its second. A cell without the separator is
        /// doubled, so "5" becomes "5~5" and serves as both min and max. Split treats each
        /// character of minmaxKUGIRI as a separator on its own. A missing or empty cell returns
        /// err.
        /// </summary>
        public double item_double_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, double err)
        {
            string s = item(key, title, "");
            if (s == null || s.Length == 0)
            {
                return err;
            }
            if (s.IndexOf(minmaxKUGIRI) == -1)
            {
                s += minmaxKUGIRI + s;
            }
            string[] sA = s.Split(minmaxKUGIRI.ToCharArray());

            // 3.14 formatted in the current culture has its decimal mark at index 1: "3.14" gives
            // "." and "3,14" gives ",". HSpoint in the cell is replaced by that mark before
            // strTOdbl parses the text, so "1.5" with HSpoint "." becomes "1,5" in a comma
            // culture.
            string POINT_S = 3.14.ToString().Replace("+", "").Substring(1, 1);
            if (minTRUEmaxFALSE)
            {
                return GENERIC.DOUBLE.strTOdbl(sA[0].Replace(HSpoint, POINT_S), err);
            }
            else
            {
                return GENERIC.DOUBLE.strTOdbl(sA[1].Replace(HSpoint, POINT_S), err);
            }
        }
        /// <summary>
        /// Same lookup and decimal-mark replacement as item_double_minmax, for a single number; a
        /// missing or empty cell returns err.
        /// </summary>
        public double item_double(int key, string title, string HSpoint, double err)
        {
            string s = item(key, title, "");
            if (s == null || s.Length == 0)
            {
                return err;
            }
            string POINT_S = 3.14.ToString().Replace("+", "").Substring(1, 1);
            return GENERIC.DOUBLE.strTOdbl(s.Replace(HSpoint, POINT_S), err);
        }
        /// <summary>
        /// Decimal counterpart of item_double_minmax, with the same range doubling, splitting and
        /// decimal-mark replacement, parsed by GENERIC.DECIMAL.strTOdec.
        /// </summary>
        public decimal item_decimal_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, decimal err)
        {
            string s = item(key, title, "");
            if (s == null || s.Length == 0)
            {
                return err;
            }
            if (s.IndexOf(minmaxKUGIRI) == -1)
            {
                s += minmaxKUGIRI + s;
            }
            string[] sA = s.Split(minmaxKUGIRI.ToCharArray());

            string POINT_S = 3.14.ToString().Replace("+", "").Substring(1, 1);
            if (minTRUEmaxFALSE)
            {
                return GENERIC.DECIMAL.strTOdec(sA[0].Replace(HSpoint, POINT_S), err);
            }
            else
            {
                return GENERIC.DECIMAL.strTOdec(sA[1].Replace(HSpoint, POINT_S), err);
            }
        }
        /// <summary>
        /// Converts dic_keyTOstring's result for the title to numbers after the same decimal-mark
        /// replacement. strTOdbl is given NaN as its fallback, and NaN results are not stored, so
        /// values that fail to parse are left out. Any exception returns err.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, double> dic_keyTOdouble(string title, string HSpoint, System.Collections.Generic.Dictionary<int, double> err)
        {
            try
            {
                System.Collections.Generic.Dictionary<int, string> sTOs = dic_keyTOstring(title, null);

                string POINT_S = 3.14.ToString().Replace("+", "").Substring(1, 1);

                System.Collections.Generic.Dictionary<int, double> dic_res = new System.Collections.Generic.Dictionary<int, double>();
                int[] keys = GENERIC.INTEGER.dickeyTOlist(sTOs).ToArray();
                for (int I1 = 0; I1 <= keys.Length - 1; I1++)
                {

                    double dou = GENERIC.DOUBLE.strTOdbl(sTOs[keys[I1]].Replace(HSpoint, POINT_S), double.NaN);
                    if (double.IsNaN(dou) == false)
                    {
                        dic_res[keys[I1]] = dou;
                    }
                }
                return dic_res;
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Same as item_double but parsed as decimal, with err as both the missing-cell result and
        /// the parse fallback.
        /// </summary>
        public decimal item_decimal(int key, string title, string HSpoint, decimal err)
        {
            string s = item(key, title, "");
            if (s == null || s.Length == 0)
            {
                return err;
            }
            string POINT_S = 3.14.ToString().Replace("+", "").Substring(1, 1);
            return GENERIC.DECIMAL.strTOdec(s.Replace(HSpoint, POINT_S), err);
        }
        /// <summary>
        /// A missing or empty cell returns err; otherwise the cell text goes unchanged to strTOint,
        /// with err as its fallback.
        /// </summary>
        public int item_int(int key, string title, string HSpoint, int err)
        {
            string s = item(key, title, "");
            if (s == null || s.Length == 0)
            {
                return err;
            }
            return GENERIC.INTEGER.strTOint(s, err);
        }
        /// <summary>
        /// Holds the escaping applied to every cell read from or written to the table text.
        /// </summary>
        class function
        {
            /// <summary>
            /// 区切り文字をOUTKUGIRIで囲んだ16進表記に置き換えたり、元に戻したりします
            /// </summary>
            /// <param name="arrstringTOcsvstring"> true 戻り値:csv false 戻り値:text</param>
            public static string intextConvert(bool arrstringTOcsvstring, string HStext, string OUTKUGIRI, string OUTKUGIRI2, string ROWKUGIRI, string COLUMNKUGIRI)
            {
                // Each delimiter in the list is replaced by OUTKUGIRI, a code and OUTKUGIRI again.
                // The code is the delimiter's hex char codes joined by OUTKUGIRI2, or "OUT1" for
                // "\r\n". OUTKUGIRI is handled first, so markers inserted for later delimiters are
                // not escaped a second time. With OUTKUGIRI "#" and COLUMNKUGIRI ",", "a,b#c"
                // becomes "a#2c#b#23#c".
                if (arrstringTOcsvstring)
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    list.Add(OUTKUGIRI);
                    list.Add(ROWKUGIRI);
                    list.Add(COLUMNKUGIRI);
                    // With a "\r\n" row delimiter, the pair is replaced first as one "OUT1"
                    // marker. Any lone "\r" or "\n" left afterwards becomes "#d#" or "#a#" when
                    // OUTKUGIRI is "#".
                    if (ROWKUGIRI.Equals("\r\n"))
                    {
                        list.Add("\r");
                        list.Add("\n");
                    }
                    string res = HStext;
                    for (int I1 = 0; I1 <= list.Count - 1; I1++)
                    {
                        char[] arrKANMA = list[I1].ToCharArray();
                        string[] HEXs = new string[arrKANMA.Length];
                        for (int I2 = 0; I2 <= arrKANMA.Length - 1; I2++)
                        {
                            int intA = arrKANMA[I2];
                            HEXs[I2] = System.Convert.ToString(intA, toBase: 16);
                        }
                        string HSnewKugiri;
                        if (list[I1].Equals("\r\n"))
                        {
                            HSnewKugiri = "OUT1";
                        }
                        else
                        {
                            HSnewKugiri = string.Join(separator: OUTKUGIRI2, value: HEXs);
                        }
                        if (res != null)
                        {
                            res = res.Replace(list[I1], OUTKUGIRI + HSnewKugiri + OUTKUGIRI);
                        }
                    }
                    return res;
                }
                else
                {
                    // Splitting on OUTKUGIRI puts marker contents at odd indexes. "a#2c#b" splits
                    // into "a", "2c" and "b", and the middle part turns back into ",". "OUT1"
                    // becomes "\r\n", and an odd part that is not valid hex becomes "〓".
                    string[] arrS2;
                    char MINI = GENERIC.STRING.notHASstring(HStext);
                    arrS2 = HStext.Replace(OUTKUGIRI, MINI.ToString()).Split(MINI);
                    for (int I1 = 0; I1 <= arrS2.Length - 1; I1++)
                    {
                        try
                        {
                            if ((I1 % 2) != 0)
                            {
                                if (arrS2[I1].Equals("OUT1"))
                                {
                                    arrS2[I1] = "\r\n";
                                }
                                else
                                {
                                    char c = (char)System.Convert.ToInt32(arrS2[I1], fromBase: 16);
                                    arrS2[I1] = c.ToString();
                                }

                            }
                        }
                        catch
                        {
                            arrS2[I1] = "〓";

                        }

                    }
                    return string.Join("", arrS2);
                }
            }
        }
    }
}
