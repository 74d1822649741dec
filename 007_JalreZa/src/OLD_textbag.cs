/*
 * Keeps a delimited text table with pending edits and answers lookups by integer key and column
 * title. set stores the text in bef with its layout and must run first, since readers split bef on
 * every call; add and delete only record edits, in change as packed title-to-value strings and in
 * deletelist. Readers take bef's rows, let change entries override or extend them and drop deleted
 * keys, with key and title positions cached until bef's hash changes. textConvert escapes line
 * breaks and delimiters inside cells, which readers decode and DBtext re-encodes; strTOdec and
 * strTOdbl parse numbers with mixed decimal marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// textbagは、曖昧で規格の統一されていないテキストデータをIDと行（タイトル）列（項目）のテーブルに変換します。<para />
    /// ・改行コード ：任意の改行コードを扱えます。\r と \n と \r\n は同一扱いになります。<para />
    /// ・行区切り文字：ユーザーさんに定義してもらいます。TAB区切りならTAB、CSVならカンマ、<para />
    ///              見た目には分かり辛いですが、出力結果でも行区切り文字がちゃんと機能します。<para />
    /// ・列区切り文字：ユーザーさんに定義してもらいます。TAB区切りならTAB、CSVならカンマ、<para />
    ///              見た目には分かり辛いですが、出力結果でも列区切り文字がちゃんと機能します。<para />
    /// ・書式文字    ：ユーザーさんに定義してもらいます。カッコでもいいですし、他の文字でも構いません。<para />
    ///              出力結果で書式文字として機能します。<para />
    /// <para />
    /// ・ID     ：プログラム内から使います。プログラム内から行を選ぶときのIDです。<para />
    /// ・タイトル ：プログラム内と入力データに記入してあります。ID未記入のときは、タイトルを入力データから選びます。<para />
    /// ・item   ：引数に（ID, タイトル）を渡し、返値は文字列や実数です。列（項目）データです。<para />
    /// <para />
    /// ●　使い方　●
    /// 1.setで入力データと定義を設定します。
    /// 2.addで変更を加えます。
    /// 3.hashを出して、ハードディスクに書いて（保存して）ください。
    /// 4.item等で取り出します。
    /// </summary>
    public class OLD_textbag
    {
        private const string POINT = ".";
        /// <summary>
        /// 変更前データ
        /// </summary>
        private string bef;
        /// <summary>
        /// ID―変更データ("ID",["ID"では["XXX","XXX"],";;"では[null],"YYY&&YYY"では["YYY","YYY"]])
        /// </summary>
        private Dictionary<int, string> change;
        /// <summary>
        /// 削除列リスト
        /// </summary>
        private List<int> deletelist;
        /// <summary>
        /// タイトル行番号
        /// </summary>
        private int TITLEROW;
        /// <summary>
        /// 開始行番号
        /// </summary>
        private int STARTROW;
        /// <summary>
        /// ID列番号
        /// </summary>
        private int KEYCOLUMN;
        /// <summary>
        /// 行区切り文字
        /// </summary>
        private string COLUMNKUGIRI;
        /// <summary>
        /// 列区切り文字
        /// </summary>
        private string ROWKUGIRI;
        /// <summary>
        /// アウト区切り文字
        /// </summary>
        private string OUTKUGIRI;
        /// <summary>
        /// アウト区切り文字２
        /// </summary>
        private string OUTKUGIRI2;

        /// <summary>
        /// 文字列HASHをDICTIONARY<STRING,STRING>に置き換えます。直感です。
        /// </summary>
        /// <param name="tostring">文字列の生成か？ｔｒｕｅで生成、ｆａｔｌｓｅで破壊する</param>
        /// <param name="HSdic">文字列を文字列、文字列を整数の直感型ハッシュ</param>
        /// <param name="HSstr">文字列の直感型ハッシュ</param>
        /// <returns>戻り値はtrue成功で、失敗時はfalseはHSdic引数の内容を変えない</returns>
        private bool stringANDdicstrstr(bool tostring, ref Dictionary<string, string> HSdic, ref string HSstr)
        {
            // With tostring true the dictionary is packed into HSstr, and with false HSstr is
            // unpacked into HSdic. An exception in either direction returns false and leaves the
            // output argument as it was.
            try
            {
                if (tostring)
                {
                    //生成
                    if (HSdic == null)
                    {
                        // A null map packs to "", which the unpack branch turns back into null.
                        HSstr = "";
                        return true;
                    }
                    if (HSdic.Keys.Count == 0)
                    {
                        // An empty map packs to ";". Any one-character string unpacks to an empty
                        // map, so ";" round-trips.
                        HSstr = ";";
                        return true;
                    }
                    List<string> j = new List<string>();
                    List<string> keylist = GENERIC.STRING.dickeyTOlist(HSdic);
                    string[] keyletter = new string[HSdic.Keys.Count];
                    HSdic.Keys.CopyTo(keyletter, 0);
                    keylist = GENERIC.STRING.arrTOlist(keyletter);
                    for (int i = 0; i <= keylist.Count - 1; i++)
                    {
                        j.Add(keylist[i]);
                        j.Add(HSdic[keylist[i]]);
                    }
                    // The separator is the character notHASstring returns for all keys and values
                    // joined. The unpack branch splits on it, so it must not occur in any key or
                    // value.
                    char cleanchar = GENERIC.STRING.notHASstring(string.Join("", j.ToArray()));
                    // Each key and each value is followed by the separator, so with separator #
                    // the map {A:1, B:2} packs to A#1#B#2#. The last character of a non-empty
                    // packed string is therefore its separator.
                    HSstr = string.Join(cleanchar.ToString(), j.ToArray()) + cleanchar.ToString();
                    return true;
                }
                else
                {
                    //破壊
                    if (HSstr == null || HSstr.Length == 0)
                    {
                        HSdic = null;
                        return true;
                    }
                    if (HSstr.Length == 1)
                    {
                        HSdic = new Dictionary<string, string>();
                        return true;
                    }
                    // The last character is read back as the separator, and the text before it is
                    // split on that character.
                    string cleanc = HSstr.Substring(HSstr.Length - 1);
                    string[] arr = HSstr.Substring(0, HSstr.Length - 1).Split(cleanc.ToCharArray());
                    Dictionary<string, string> set = new Dictionary<string, string>();
                    // Elements are taken as key/value pairs. An unpaired last element is dropped,
                    // and a key that appears twice keeps its later value. For A#1#B#2# the split
                    // gives [A,1,B,2] and the map {A:1, B:2}.
                    for (int i = 0; i + 1 <= arr.Length - 1; i += 2)
                    {
                        set[arr[i]] = arr[i + 1];
                    }
                    HSdic = set;
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 文字列を小数に変換します。<para />
        /// 引数がヌルや空値ならそのまま小数に変換します。<para />
        /// ・1024.02　はい<para />
        /// ・1024    　はい<para />
        /// ・.02     　はい<para />
        /// ・1024.0.2   いえ<para />
        /// ・-1024.0.   いえ<para />
        /// </summary>
        /// <param name="HStext">小数に変換する文字列</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="err">エラー時の小数</param>
        /// <returns>小数を返す</returns>
        private decimal strTOdec(string HStext, ref List<string> point, ref List<string> separator, out string message, decimal err)
        {
            // point lists decimal marks and separator lists grouping marks. A character in both
            // lists is ambiguous and is resolved by its position below.
            message = "";
            try
            {
                // Null or empty lists are replaced by defaults and handed back through ref, so a
                // caller passing the same variables again reuses them. The defaults are decimal
                // marks . , | and grouping marks . , and space. That leaves | as the only pure
                // decimal mark, space as the only pure grouping mark, and . and , as ambiguous.
                if (point == null || point.Count == 0)
                {
                    point = new List<string>();
                    point.Add(".");
                    point.Add(",");
                    point.Add("|");
                }
                if (separator == null || separator.Count == 0)
                {
                    separator = new List<string>();
                    separator.Add(".");
                    separator.Add(",");
                    separator.Add(" ");
                }

                //ポイントとセパレータ文字のリストを作る。
                List<string> pointlist = new List<string>();
                List<string> sepalist = new List<string>();
                // One loop walks both lists up to the longer length, turning each entry into a
                // single-character string.
                for (int i = 0; i <= point.Count - 1 || i <= separator.Count - 1; i++)
                {
                    if (i <= point.Count - 1)
                    {
                        //ポイント
                        try
                        {
                            // An entry that parses as hexadecimal, after any U+ is removed, is
                            // taken as that code point, so U+002C gives a comma. An entry made
                            // only of hex digits, such as 2C, is read this way as well.
                            char cd = (char)System.Convert.ToInt32(point[i].Replace("U+", ""), 16);
                            pointlist.Add(cd.ToString());
                        }
                        catch
                        {
                            try
                            {
                                // Otherwise the entry's first character is used. An entry that
                                // yields neither, such as an empty one, is skipped.
                                char[] arr = point[i].ToCharArray();
                                pointlist.Add(arr[0].ToString());
                            }
                            catch
                            {
                            }
                        }
                    }
                    if (i <= separator.Count - 1)
                    {
                        //セパレータ文字
                        try
                        {
                            char cd = (char)System.Convert.ToInt32(separator[i].Replace("U+", ""), 16);
                            sepalist.Add(cd.ToString());
                        }
                        catch
                        {
                            try
                            {
                                sepalist.Add(separator[i].ToCharArray()[0].ToString());
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // Counts each input character by class: pointhit for decimal-only marks, sepahit
                // for ambiguous marks and onemillion for grouping-only marks. Only pointhit
                // decides which branch is taken below.
                int pointhit = 0;
                int sepahit = 0;
                int onemillion = 0;
                for (int i = 0; i <= HStext.Length - 1; i++)
                {
                    string s = HStext.Substring(i, 1);
                    if (pointlist.Contains(s) == true && sepalist.Contains(s) == false)
                    {
                        //ポイントヒット
                        pointhit += 1;
                    }
                    else if (pointlist.Contains(s) == true && sepalist.Contains(s) == true)
                    {
                        //ポイントであり、セパレータでもあるヒット
                        sepahit += 1;
                    }
                    else if (pointlist.Contains(s) == false && sepalist.Contains(s) == true)
                    {
                        //セパレータヒット
                        onemillion += 1;
                    }
                }

                try
                {
                    //演算
                    string HS = HStext;
                    // First pass, which returns only when exactly one decimal-only mark is
                    // present. Ambiguous and grouping-only characters are blanked, so every
                    // ambiguous mark is treated as grouping.
                    string[] arr1HScharIK = new string[HS.Length];
                    for (int i = 0; i <= HS.Length - 1; i++)
                    {
                        string s = HS.Substring(i, 1);
                        if (pointlist.Contains(s) == true && sepalist.Contains(s) == true)
                        {
                            //ポイントであり、セパレータである
                            s = "";
                        }
                        else if (sepalist.Contains(s) == true)
                        {
                            //セパレータ
                            s = "";
                        }
                        arr1HScharIK[i] = s;
                    }
                    //ポイント文字を置き換える
                    string ou = Math.PI.ToString().Substring(1, 1);
                    // ou is the second character of π formatted in the current culture, which is
                    // that culture's decimal mark, so the final parse sees the mark it expects.
                    // Each remaining decimal-only mark is replaced by it.
                    for (int i = 0; i <= arr1HScharIK.Length - 1; i++)
                    {
                        if (pointlist.Contains(arr1HScharIK[i]) == true)
                        {
                            //ポイントヒット
                            arr1HScharIK[i] = ou;
                        }
                    }
                    // With the defaults, -72.000|02 becomes -72000 followed by the culture's
                    // decimal mark and 02 before GENERIC.DECIMAL.strTOdec parses it.
                    if (pointhit == 1)
                    {
                        return GENERIC.DECIMAL.strTOdec(string.Join("", arr1HScharIK), err);
                    }
                }
                catch
                {
                }

                // Two or more decimal-only marks cannot form one number, so err is returned.
                if (2 <= pointhit)
                {
                    return err;
                }

                // Second pass, for input with no decimal-only mark. Grouping-only marks are
                // removed, and of the ambiguous marks only the last one survives, as the decimal
                // mark.
                try
                {
                    //演算
                    string HS = HStext;
                    List<string> arr1HS = new List<string>();
                    for (int i = 0; i <= HS.Length - 1; i++)
                    {
                        arr1HS.Add(HS.Substring(i, 1));
                    }
                    //左 セパレータでありポイントでない場合 消去
                    for (int i = 0; i <= arr1HS.Count - 1; i++)
                    {
                        if (sepalist.Contains(arr1HS[i]) == true && pointlist.Contains(arr1HS[i]) == false)
                        {
                            arr1HS[i] = "";
                        }
                    }
                    //中央 ポイントでありセパレータである場合
                    int pm = -1;
                    // pm ends at the index of the last ambiguous mark; every ambiguous mark is
                    // blanked and only that one is restored as ou. With the defaults, -42,000.02
                    // keeps the . as decimal. 1,234 becomes 1.234, because a lone ambiguous mark
                    // is read as decimal.
                    for (int i = 0; i <= arr1HS.Count - 1; i++)
                    {
                        if (pointlist.Contains(arr1HS[i]) == true && sepalist.Contains(arr1HS[i]) == true)
                        {
                            pm = i;
                            arr1HS[i] = "";
                        }
                    }
                    //置換
                    string ou = Math.PI.ToString().Substring(1, 1);
                    if (pm != -1)
                    {
                        arr1HS[pm] = ou;
                    }
                    //連結
                    HS = string.Join("", arr1HS.ToArray());
                    // With pointhit 1 this point is reached only after the first pass threw, and
                    // the method then ends with err.
                    if (pointhit <= 0)
                    {
                        return GENERIC.DECIMAL.strTOdec(HS, err);
                    }
                }
                catch
                {
                }
                return err;
            }
            catch(Exception ex)
            {
                // A null HStext fails at its Length and lands here, returning err with the
                // exception text in message.
                message = ex.Message;
                return err;
            }
        }

        /// <summary>
        /// 文字列を小数に変換します。<para />
        /// 引数がヌルや空値ならそのまま小数に変換します。<para />
        /// ・1024.02　はい<para />
        /// ・1024    　はい<para />
        /// ・.02     　はい<para />
        /// ・1024.0.2   いえ<para />
        /// ・-1024.0.   いえ<para />
        /// </summary>
        /// <param name="HStext">小数に変換する文字列</param>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="err">エラー時の小数</param>
        /// <returns>小数を返す</returns>
        private double strTOdbl(string HStext, ref List<string> point, ref List<string> separator, out string message, double err)
        {
            // Uses the same classification as strTOdec, but each point and separator entry is
            // compared as a whole string with one input character, with no hexadecimal reading.
            // Only one-character entries ever match.
            message = "";
            try
            {
                // The same defaults as strTOdec are filled in and returned through the ref
                // parameters.
                if (point == null || point.Count == 0)
                {
                    point = new List<string>();
                    point.Add(".");
                    point.Add(",");
                    point.Add("|");
                }
                if (separator == null || separator.Count == 0)
                {
                    separator = new List<string>();
                    separator.Add(".");
                    separator.Add(",");
                    separator.Add(" ");
                }

                // Three marker characters stand for the three classes: pointchar for decimal-only
                // marks, sepachar for ambiguous ones and clean for grouping-only ones. The steps
                // below count and strip these markers, so they have to differ from every input
                // character and from each other.
                char pointchar = GENERIC.STRING.notHASstring(HStext);
                char sepachar = GENERIC.STRING.notHASstring(HStext + pointchar.ToString());
                char clean = GENERIC.STRING.notHASstring(HStext + pointchar.ToString() + sepachar.ToString());
                string HS = HStext;
                // Each classified character is replaced everywhere in the string at once. The
                // length does not change, so later positions still line up.
                for (int i = 0; i <= HS.Length - 1; i++)
                {
                    if (point.Contains(HS.Substring(i, 1)) == true && separator.Contains(HS.Substring(i, 1)) == false)
                    {
                        HS = HS.Replace(HS.Substring(i, 1), pointchar.ToString());
                    }
                    else if (point.Contains(HS.Substring(i, 1)) == true && separator.Contains(HS.Substring(i, 1)) == true)
                    {
                        HS = HS.Replace(HS.Substring(i, 1), sepachar.ToString());
                    }
                    else if (point.Contains(HS.Substring(i, 1)) == false && separator.Contains(HS.Substring(i, 1)) == true)
                    {
                        HS = HS.Replace(HS.Substring(i, 1), clean.ToString());
                    }
                }
                // With no point-only mark, the last ambiguous mark is treated as decimal and the
                // earlier ones as grouping, as strTOdec does, so "1,234,567.89" gives 1234567.89.
                if ((HS.Length - HS.Replace(pointchar.ToString(), "").Length) == 0)
                {
                    if ((HS.Length - HS.Replace(sepachar.ToString(), "").Length) == 0)
                    {
                        //小数点文字が無く、セパレータ文字が無い
                        HS = HS.Replace(clean.ToString(), "");
                        // With neither a decimal-only nor an ambiguous mark, only grouping marks
                        // are dropped, so with the defaults 12 000 becomes 12000.
                        return GENERIC.DOUBLE.strTOdbl(HS, err);
                    }
                    else
                    {
                        //小数点文字が無く、セパレータ文字がある
                        string ou = Math.PI.ToString().Replace("+", "").Substring(1, 1);
                        HS = HS.Replace(clean.ToString(), "");
                        // Example with the defaults: 1.234,5 has two ambiguous marks. The text
                        // before the last one loses its marks, giving 1234, followed by ou and 5.
                        HS = HS.Substring(0, HS.LastIndexOf(sepachar)).Replace(sepachar.ToString(), "") + ou + HS.Substring(HS.LastIndexOf(sepachar) + 1);
                        return GENERIC.DOUBLE.strTOdbl(HS, err);
                    }
                }
                else if ((HS.Length - HS.Replace(pointchar.ToString(), "").Length) == 1)
                {
                    //小数点文字がある
                    //1234567.1234567
                    HS = HS.Replace(sepachar.ToString(), "");
                    // With exactly one decimal-only mark, every ambiguous and grouping mark is
                    // dropped, so 1.234|5 becomes 1234, then ou, then 5.
                    HS = HS.Replace(clean.ToString(), "");
                    string ou = Math.PI.ToString().Replace("+", "").Substring(1, 1);
                    HS = HS.Replace(pointchar.ToString(), ou);
                    return GENERIC.DOUBLE.strTOdbl(HS, err);
                }
                else
                {
                    //小数点が2つ以上ある。ありえない。
                    return err;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null HStext, comes back as err with message
                // set.
                message = ex.Message;
                return err;
            }
        }

        /// <summary>
        /// 区切り文字を置き換え、データ文字列にそった形に変換します。経過を説明します（ASCII区切り文字）<para />
        /// ・IN:GS　[◆RS(改行)◆US(TAB)◆LF(改行)]<para />
        /// ・OUT:GS　[GS独自]<para />
        /// ・OUT2:GS　[GSGS]<para />
        /// </summary>
        /// <param name="KAIGYOUtoOUT1"></param>
        /// <param name="HStext"></param>
        /// <param name="changelist"></param>
        /// <param name="OUTKUGIRI"></param>
        /// <param name="OUTKUGIRI2"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        private string textConvert(bool KAIGYOUtoOUT1, string HStext, List<char> changelist, string OUTKUGIRI, string OUTKUGIRI2, string err)
        {
            // OUT1 is the code written between OUTKUGIRI marks for a line break.
            string OUT1 = "OUT1";
            // Empty or null input converts to "" in both directions, without reaching the
            // round-trip check.
            if (HStext == null || HStext.Equals(""))
            {
                return "";
            }
            if (changelist == null)
            {
                changelist = new List<char>();
            }
            // OUTKUGIRI's first character is always escaped, so a literal mark in the text cannot
            // pass for an escape; the caller's changelist is extended in place. An empty or null
            // OUTKUGIRI throws here, outside the try, so the exception reaches the caller.
            if (changelist.Contains(OUTKUGIRI.ToCharArray()[0]) == false)
            {
                changelist.Add(OUTKUGIRI.ToCharArray()[0]);
            }
            try
            {
                // Encoding direction: every line break and every changelist character becomes an
                // escape.
                if (KAIGYOUtoOUT1)
                {
                    string HS = HStext;
                    // \r\n, \r and \n are all folded into \r\n through a temporary character, so
                    // mixed line endings come out alike. normalized keeps this text for the
                    // round-trip check.
                    char clean1 = GENERIC.STRING.notHASstring(HStext);
                    HS = HS.Replace("\r\n", clean1.ToString());
                    HS = HS.Replace("\r", clean1.ToString());
                    HS = HS.Replace("\n", clean1.ToString());
                    HS = HS.Replace(clean1.ToString(), "\r\n");
                    string normalized = HS;
                    List<string> HSajustlist = new List<string>();
                    // Each \r\n is collapsed to one marker and split out as a single element, so a
                    // line break counts as one unit in the mapping below.
                    char clean2 = GENERIC.STRING.notHASstring(HS);
                    HS = HS.Replace("\r\n", clean2.ToString());
                    for (int i = 0; i <= HS.Length - 1; i++)
                    {
                        HSajustlist.Add(HS.Substring(i, 1));
                        if (HSajustlist[HSajustlist.Count - 1].Equals(clean2.ToString()))
                        {
                            HSajustlist[HSajustlist.Count - 1] = "\r\n";
                        }
                    }
                    // A line break becomes OUTKUGIRI OUT1 OUTKUGIRI. A changelist character
                    // becomes OUTKUGIRI, its code in lowercase hexadecimal, OUTKUGIRI. With
                    // OUTKUGIRI ~ and a comma in changelist, a,b becomes a~2c~b.
                    for (int i = 0; i <= HSajustlist.Count - 1; i++)
                    {
                        if (HSajustlist[i].Equals("\r\n"))
                        {
                            HSajustlist[i] = OUTKUGIRI + OUT1 + OUTKUGIRI;
                        }
                        else
                        {
                            for (int j = 0; j <= changelist.Count - 1; j++)
                            {
                                char ch = changelist[j];
                                if (ch.ToString().Equals(HSajustlist[i]))
                                {
                                    string s = System.Convert.ToString((int)changelist[j], 16);
                                    HSajustlist[i] = OUTKUGIRI + s + OUTKUGIRI;
                                    break;
                                }
                            }
                        }
                    }
                    HS = string.Join("", HSajustlist.ToArray());
                    // Two neighbouring escapes meet as two OUTKUGIRI and are shortened to
                    // OUTKUGIRI2. With OUTKUGIRI2 ^, a comma followed by a line break gives
                    // ~2c~~OUT1~ and then ~2c^OUT1~.
                    HS = HS.Replace(OUTKUGIRI + OUTKUGIRI, OUTKUGIRI2);
                    // The escaped text is decoded straight back, and err is returned unless the
                    // round trip reproduces the input with its newlines normalized to \r\n.
                    if (textConvert(!KAIGYOUtoOUT1, HS, changelist, OUTKUGIRI, OUTKUGIRI2, err).Equals(normalized) == false)
                    {
                        return err;
                    }
                    return HS;
                }
                else
                {
                    //OUTKUGIRI2→OUTKUGIRI
                    string HS = HStext;
                    // Decoding direction. The text is split into single characters first, so
                    // OUTKUGIRI and OUTKUGIRI2 match here only when each is one character long.
                    List<string> arr = new List<string>();
                    for (int i = 0; i <= HS.Length - 1; i++)
                    {
                        arr.Add(HS.Substring(i, 1));
                    }
                    // okkivalue is true while inside an escape, and each OUTKUGIRI flips it. An
                    // OUTKUGIRI2 seen inside is expanded back to two OUTKUGIRI and leaves the flag
                    // set, since it both closes one escape and opens the next. Outside an escape,
                    // OUTKUGIRI2 stays as ordinary text.
                    bool okkivalue = false;
                    for (int i = 0; i <= arr.Count - 1; i++)
                    {
                        if (arr[i].Equals(OUTKUGIRI))
                        {
                            okkivalue = !okkivalue;
                        }
                        else if (okkivalue == true && arr[i].Equals(OUTKUGIRI2))
                        {
                            arr[i] = OUTKUGIRI + OUTKUGIRI;
                        }
                    }
                    HS = string.Join("", arr.ToArray());

                    // Splitting on OUTKUGIRI puts plain text at even indices and escape codes at
                    // odd ones. a~2c~b gives [a, 2c, b], and ~2c~~OUT1~ gives [, 2c, , OUT1, ].
                    // Text without any OUTKUGIRI comes back unchanged.
                    string[] array = HS.Split(OUTKUGIRI.ToCharArray());
                    for (int i = 0; i <= array.Length - 1; i++)
                    {
                        try
                        {
                            if (i % 2 != 0)
                            {
                                //区切り文字
                                if (array[i] != null && array[i].Equals("") == false)
                                {
                                    //括弧文字
                                    if (array[i].Equals(OUT1))
                                    {
                                        // OUT1 turns back into \r\n, whichever line ending the
                                        // encoded input had.
                                        array[i] = "\r\n";
                                    }
                                    else
                                    {
                                        //括弧文字OUT1でない
                                        try
                                        {
                                            //実はHEXの文字である
                                            char c = (char)System.Convert.ToInt32(array[i], 16);
                                            // Any other code is read as hexadecimal and cast to a
                                            // character, whether or not it came from changelist. A
                                            // code that is not hex becomes 〓.
                                            array[i] = c.ToString();
                                        }
                                        catch
                                        {
                                            //実はHEXの文字ではない。〓で表現。
                                            array[i] = "〓";
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    HS = string.Join("", array);
                    return HS;
                }
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// 属性行：bef_rowTOcolumn(TITLEROW)<para />
        /// 行dataで列dataを拡充して返す<para />
        /// ・異体字の「◆(0x001F)」等を不使用文字に置き換えてから、行分割するので<para />
        ///   行データ中に文字列が行区切り文字と同一でも問題がありません。<para />
        ///   ただし、STARTROWが行区切り文字のような見た目だと、それは管理しません。<para />
        /// </summary>
        /// <param name="row">行番号（行index）</param>
        /// <returns></returns>
        private List<string> bef_rowTOcolumn(int row)
        {
            // Rows are split on the whole ROWKUGIRI string, through a character notHASstring picks
            // for bef. Columns below split on each character of COLUMNKUGIRI.
            char clean1 = GENERIC.STRING.notHASstring(bef);
            string[] array = bef.Replace(ROWKUGIRI, clean1.ToString()).Split(clean1);
            // When bef has fewer rows, the array is padded with nulls up to STARTROW - 1 entries.
            // A row index that lands on a padding entry or past the end throws, and the exception
            // goes to the caller.
            System.Array.Resize<string>(ref array, Math.Max(STARTROW - 1, array.Length));
            string line = array[row];
            // A multi-character COLUMNKUGIRI splits on each of its characters, so ", " would split
            // on the comma and on the space.
            var lists = line.Split(COLUMNKUGIRI.ToCharArray());
            return GENERIC.STRING.arrTOlist(lists);
        }

        /// <summary>
        /// 属性列：bef_columnTOrow(KEYCOLUMN)<para />
        /// 列dataで行dataを拡充して返す<para />
        /// ・異体字の「◆(0x001F)」等を不使用文字に置き換えてから、行分割するので<para />
        ///   行データ中に文字列が行区切り文字と同一でも問題がありません。<para />
        ///   ただし、STARTROWが行区切り文字のような見た目だと、それは管理しません。<para />
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private List<string> bef_columnTOrow(int column)
        {
            // Returns one entry per row of bef, index for index, so row numbers from this list
            // line up with bef_rowTOcolumn.
            char clean = GENERIC.STRING.notHASstring(bef);
            var lines = bef.Replace(ROWKUGIRI, clean.ToString()).Split(clean);
            for (int i = 0; i <= lines.Length - 1; i++)
            {
                try
                {
                    // A row too short for the column, or a negative column such as -1 from a
                    // missing title, yields "" instead of throwing.
                    lines[i] = lines[i].Split(COLUMNKUGIRI.ToCharArray())[column];
                }
                catch
                {
                    lines[i] = "";
                }
            }
            return GENERIC.STRING.arrTOlist(lines);
        }

        /// <summary>
        /// キー行
        /// </summary>
        private string keyTOrow_befhash;
        /// <summary>
        /// キー行
        /// </summary>
        private Dictionary<int, int> keyTOrow;
        /// <summary>
        /// タイトル列
        /// </summary>
        private Dictionary<string, int> titleTOcolumn;
        /// <summary>
        /// keyTOkoumokuする<para />
        /// ・befへの変更があった時だけ処理します。
        /// </summary>
        private void CREATEkeyTOrow()
        {
            // The key map is rebuilt only when bef's hash differs from the one stored with
            // keyTOrow, so repeated lookups on unchanged text reuse the map. set clears the hash.
            if (keyTOrow_befhash == null || keyTOrow_befhash.Equals("") || keyTOrow_befhash.Equals(GENERIC.STRING.strTOhash512(bef)) == false)
            {
                // Key cells from STARTROW down are parsed as integers. Cells that do not parse
                // come back as int.MinValue and get no entry, and when a key repeats, its first
                // row wins.
                List<string> list = bef_columnTOrow(KEYCOLUMN);
                keyTOrow = new Dictionary<int, int>();
                for (int i = STARTROW; i <= list.Count - 1; i++)
                {
                    int moji = GENERIC.INTEGER.strTOint(list[i], int.MinValue);
                    if (moji != int.MinValue && keyTOrow.ContainsKey(moji) == false)
                    {
                        keyTOrow[moji] = i;
                    }
                }
                // Clearing titleTOcolumn makes item rebuild both maps on its next call, because
                // item treats a null titleTOcolumn as stale.
                titleTOcolumn = null;
                keyTOrow_befhash = GENERIC.STRING.strTOhash512(bef);
            }
        }

        /// <summary>
        /// データベースの状態をハッシュで作って返します。<para />
        /// </summary>
        /// <returns></returns>
        public string hash()
        {
            // The state is flattened into a list of strings: bef, the packed change map, the three
            // layout numbers and the four delimiters. The list is then joined and hashed with
            // GENERIC.STRING.strTOhash512.
            List<string> HSlist = new List<string>();
            HSlist.Add(bef);

            string change2 = "";
            if (change != null && change.Count != 0)
            {
                //KEYSリストとITEMSリストを作る。
                List<int> keylist = GENERIC.INTEGER.dickeyTOlist(change);
                List<string> atailist = new List<string>();
                int i;
                for (i = 0; i <= keylist.Count - 1; i++)
                {
                    atailist.Add(change[keylist[i]]);
                }
                char change2clean = GENERIC.STRING.notHASstring(string.Join("", keylist.ToArray()) + string.Join("", atailist.ToArray()));
                // change is written as separator, keys joined by it, separator, then values joined
                // by it. Each value is itself a packed string from stringANDdicstrstr.
                change2 = change2clean.ToString() + string.Join(change2clean.ToString(), keylist.ToArray()) + change2clean.ToString() + string.Join(change2clean.ToString(), atailist.ToArray());
            }
            else if (change != null && change.Count == 0)
            {
                // A null change contributes "" and an empty one ";", so the two give different
                // hashes.
                change2 = ";";
            }
            HSlist.Add(change2);

            HSlist.Add(TITLEROW.ToString());
            HSlist.Add(STARTROW.ToString());
            HSlist.Add(KEYCOLUMN.ToString());
            HSlist.Add(ROWKUGIRI);
            HSlist.Add(COLUMNKUGIRI);
            HSlist.Add(OUTKUGIRI);
            // deletelist is not part of the list, so pending deletions leave the hash unchanged.
            HSlist.Add(OUTKUGIRI2);
            {
                // The parts are prefixed and joined with a character from notHASstring over their
                // concatenation before hashing.
                char x = GENERIC.STRING.notHASstring(string.Join("", HSlist.ToArray()));
                string result = x.ToString() + string.Join(x.ToString(), HSlist.ToArray());
                result = GENERIC.STRING.strTOhash512(result);
                return result;
            }
        }

        /// <summary>
        /// テストメソッドです。
        /// </summary>
        public void test()
        {
            // Runs strTOdec on seven samples with the default marks and discards the results.
            // point1 and sepra1 are filled by the first call and reused by the rest. Traced
            // through strTOdec, the strings handed to the final parse are -12000 through -72000,
            // each followed by the culture's decimal mark and 02.
            List<string> point1 =null;
            List<string> sepra1 =null;
            string work;
            strTOdec("-12 000,02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-22 000.02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-32.000,02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-42,000.02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-52 000|02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-62,000|02", ref point1, ref sepra1, out work, decimal.MinValue);
            strTOdec("-72.000|02", ref point1, ref sepra1, out work, decimal.MinValue);
        }
        
        /// <summary>
        /// 入力データと定義を設定します。
        /// </summary>
        /// <param name="HStext"></param>
        /// <param name="titlerow"></param>
        /// <param name="startrow"></param>
        /// <param name="keycolumn"></param>
        /// <param name="rowkugiri"></param>
        /// <param name="columnkugiri"></param>
        /// <param name="outkugiri"></param>
        /// <param name="outkugiri2"></param>
        /// <returns></returns>
        public bool set(string HStext, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            try
            {
                // Only bef and the layout are replaced. change and deletelist are kept, so edits
                // recorded earlier also apply to the new text.
                bef = HStext;

                TITLEROW = titlerow;
                STARTROW = startrow;
                KEYCOLUMN = keycolumn;
                ROWKUGIRI = rowkugiri;
                COLUMNKUGIRI = columnkugiri;
                OUTKUGIRI = outkugiri;
                OUTKUGIRI2 = outkugiri2;
                // Nulling the stored hash makes CREATEkeyTOrow and item rebuild their cached maps
                // from the new bef.
                keyTOrow_befhash = null;
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 変更を加えます。title項目を消す場合、dataは""でいいよ。<para />
        /// "ID--TITLE--data"と置き換えます。
        /// DICT("ID"|"TITLE",data)ハッシュで、直感です。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="title"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool add(int key, string title, string data)
        {
            try
            {
                // Edits are kept per key as one packed string. Each call unpacks the key's map,
                // sets one title and packs it again.
                if (change == null)
                {
                    change = new Dictionary<int, string>();
                }

                string atai = "";
                if (change.ContainsKey(key))
                {
                    atai = change[key];
                }

                Dictionary<string, string> hs = new Dictionary<string, string>();
                // An absent or empty entry, or one that fails to unpack, starts from an empty map.
                if (((atai != null && atai.Equals("") == false) && stringANDdicstrstr(false, ref hs, ref atai)) == false)
                {
                    hs = new Dictionary<string, string>();
                }
                // A title set twice keeps the newer data. "" is stored like any other value, and
                // item returns edit values as stored, without the decoding applied to bef cells.
                hs[title] = data;

                atai = "";
                // If packing fails, false is returned and the previous entry stays in change.
                if ((stringANDdicstrstr(true, ref hs, ref atai)) == false)
                {
                    return false;
                }
                // Recording an edit does not take the key out of deletelist. item,
                // dic_titleTOdata, dic_keyTOatai, keys and DBtext still leave a deleted key out.
                change[key] = atai;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 列を削除する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool delete(int key)
        {
            try
            {
                // Marks a key as deleted, once only. Nothing here removes a key from deletelist,
                // and the row stays in bef, hidden by the readers and dropped by DBtext.
                if (deletelist == null)
                {
                    deletelist = new List<int>();
                }
                if (deletelist.Contains(key) == false)
                {
                    deletelist.Add(key);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 「KEYCOLUMN」列下にある整数値を拡充します。<para />
        /// ただし、ｅｄの変更を加えます。
        /// </summary>
        /// <returns></returns>
        public List<int> keys()
        {
            // Every cell in KEYCOLUMN from STARTROW down is listed in row order, duplicates
            // included. A cell that does not parse is stored as int.MinValue.
            List<int> list = new List<int>();
            List<string> keylist = bef_columnTOrow(KEYCOLUMN);
            for (int i = STARTROW; i <= keylist.Count - 1; i++)
            {
                list.Add(GENERIC.INTEGER.strTOint(keylist[i], int.MinValue));
            }
            if (change == null)
            {
                change = new Dictionary<int, string>();
            }
            // Keys that exist only in change are appended after the text's keys.
            List<int> keylist2 = GENERIC.INTEGER.dickeyTOlist(change);
            for (int i = 0; i <= keylist2.Count - 1; i++)
            {
                if (list.Contains(keylist2[i]) == false)
                {
                    list.Add(keylist2[i]);
                }
            }
            if (deletelist == null)
            {
                deletelist = new List<int>();
            }
            // After each removal i is reset to -1 so the scan restarts, which removes every copy
            // of a deleted key. With list [5, 7, 5] and deletelist [5], the result is [7].
            for (int i = 0; i <= deletelist.Count - 1; i++)
            {
                //変更したキー文字を削除する。
                if (list.IndexOf(deletelist[i]) != -1)
                {
                    list.RemoveAt(list.IndexOf(deletelist[i]));
                    i = -1;
                }
            }
            return list;
        }

        /// <summary>
        /// 「TITLEROW」行にあるタイトルを拡充します。
        /// ただし、ｅｄの変更を加えます。
        /// </summary>
        /// <returns></returns>
        public List<string> titles()
        {
            List<string> list = new List<string>();
            // Title cells of TITLEROW are listed in column order, without the key column's title
            // and with duplicates kept. A TITLEROW outside bef throws out of this method, because
            // this call is not inside a try.
            List<string> titlerow = bef_rowTOcolumn(TITLEROW);

            for (int i = 0; i <= titlerow.Count - 1; i++)
            {
                if (i != KEYCOLUMN)
                {
                    list.Add(titlerow[i]);
                }
            }

            if (change == null)
            {
                change = new Dictionary<int, string>();
            }
            // Titles used in change are appended once each, after the text's titles.
            List<int> keylist = GENERIC.INTEGER.dickeyTOlist(change);
            for (int i = 0; i <= keylist.Count - 1; i++)
            {
                try
                {
                    string atai = change[keylist[i]];
                    Dictionary<string, string> hs = new Dictionary<string, string>();
                    if ((stringANDdicstrstr(false, ref hs, ref atai)) == false)
                    {
                        hs = new Dictionary<string, string>();
                    }
                    // Titles from a deleted key's edits are not added.
                    if (deletelist != null && deletelist.Contains(keylist[i]))
                    {
                        hs = new Dictionary<string, string>();
                    }
                    List<string> keylist2 = GENERIC.STRING.dickeyTOlist(hs);
                    for (int j = 0; j <= keylist2.Count - 1; j++)
                    {
                        try
                        {
                            if (list.Contains(keylist2[j]) == false)
                            {
                                list.Add(keylist2[j]);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
            return list;
        }

        /// <summary>
        /// Maps each key to its value in the column named title. Decoded bef cells come first, then
        /// change values for that title override or add keys, and deleted keys are removed last.
        /// </summary>
        public Dictionary<int, string> dic_keyTOatai(string title)
        {
            Dictionary<int, string> word = new Dictionary<int, string>();
            List<string> keylist = bef_columnTOrow(KEYCOLUMN);
            List<string> titlerow = bef_rowTOcolumn(TITLEROW);
            // IndexOf takes the first column with this title, the key column included. A missing
            // title gives -1, and then every key maps to "" because bef_columnTOrow returns "" for
            // that column.
            int titleid = titlerow.IndexOf(title);
            List<string> atailist = bef_columnTOrow(titleid);
            for (int i = STARTROW; i <= keylist.Count - 1; i++)
            {
                try
                {
                    int keynum = GENERIC.INTEGER.strTOint(keylist[i], int.MinValue);
                    if (keynum != int.MinValue)
                    {
                        // When a key repeats in bef, the later row overwrites the earlier one
                        // here, whereas CREATEkeyTOrow keeps the first.
                        word[keynum] = textConvert(false, atailist[i], new List<char>() { ROWKUGIRI.ToCharArray()[0], COLUMNKUGIRI.ToCharArray()[0] }, OUTKUGIRI, OUTKUGIRI2, "");
                    }
                }
                catch
                {
                }
            }

            if (change == null)
            {
                change = new Dictionary<int, string>();
            }
            // Edits override text values for the same key and add keys that exist only in change.
            // Their values are used as stored, without decoding.
            List<int> lis = GENERIC.INTEGER.dickeyTOlist(change);
            for (int k = 0; k <= lis.Count - 1; k++)
            {
                try
                {
                    string atai = change[lis[k]];
                    Dictionary<string, string> work = new Dictionary<string, string>();
                    if ((stringANDdicstrstr(false, ref work, ref atai)) == false)
                    {
                        work = new Dictionary<string, string>();
                    }
                    if (work != null && work.ContainsKey(title))
                    {
                        word[lis[k]] = work[title];
                    }
                }
                catch
                {
                }
            }
            if (deletelist == null)
            {
                deletelist = new List<int>();
            }
            // Deleted keys are removed after the merge, so an edit on a deleted key never appears.
            for (int i = 0; i <= deletelist.Count - 1; i++)
            {
                try
                {
                    if (word.ContainsKey(deletelist[i]))
                    {
                        word.Remove(deletelist[i]);
                    }
                }
                catch
                {
                }
            }
            return word;
        }

        /// <summary>
        /// 指定カラムを数値にして返す。
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public Dictionary<int, double> dic_keyTOataidouble(string title)
        {
            // Converts every value from dic_keyTOatai with strTOdbl. A value that does not convert
            // becomes NaN.
            Dictionary<int, string> a = dic_keyTOatai(title);
            List<int> keylist = GENERIC.INTEGER.dickeyTOlist(a);
            Dictionary<int, double> b = new Dictionary<int, double>();
            // p and s start null, are filled with the default marks by the first strTOdbl call and
            // are reused for the rest.
            List<string> p = null, s = null;
            string mes="";
            for (int i = 0; i <= keylist.Count - 1; i++)
            {
                b[keylist[i]] = strTOdbl(a[keylist[i]], ref p,ref s,out mes, double.NaN);
            }
            return b;
        }

        /// <summary>
        /// "KEYCOLUMN"列下の特定の整数行を取り出し、列下(title), 行いちに当該row下が入っている直感型ハッシュ。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Dictionary<string, string> dic_titleTOdata(int key)
        {
            //下から
            Dictionary<string, string> hs = new Dictionary<string, string>();
            if (deletelist == null)
            {
                deletelist = new List<int>();
            }
            // A deleted key yields an empty map, even when it has edits.
            if (deletelist.Contains(key))
            {
                hs = new Dictionary<string, string>();
                return hs;
            }

            //下へ(上から)
            CREATEkeyTOrow();
            //titleTOdataする。
            List<string> titlerow = bef_rowTOcolumn(TITLEROW);
            // A key absent from the text has no row, so only its pending changes supply values.
            List<string> keyrow = new List<string>();
            if (keyTOrow.ContainsKey(key))
            {
                keyrow = bef_rowTOcolumn(keyTOrow[key]);
            }
            // Title and cell are paired by column index up to the shorter of the two rows,
            // skipping the key column. When two columns share a title the later one wins, and each
            // cell is decoded by textConvert.
            for (int i = 0; i <= titlerow.Count - 1 && i <= keyrow.Count - 1; i++)
            {
                try
                {
                    if (i != KEYCOLUMN)
                    {
                        hs[titlerow[i]] = textConvert(false, keyrow[i], new List<char>() { ROWKUGIRI.ToCharArray()[0], COLUMNKUGIRI.ToCharArray()[0] }, OUTKUGIRI, OUTKUGIRI2, "");
                    }
                }
                catch
                {
                }
            }


            //【変更を見る】
            //上記の拡張を行います。
            if (change == null)
            {
                change = new Dictionary<int, string>();
            }
            List<int> change2 = GENERIC.INTEGER.dickeyTOlist(change);
            // Only the pending changes for this key are merged in.
            for (int i = 0; i <= change2.Count - 1; i++)
            {
                try
                {
                    if (change2[i] != key)
                    {
                        continue;
                    }
                    string change3 = change[change2[i]];

                    Dictionary<string, string> change4 = new Dictionary<string, string>();
                    if ((stringANDdicstrstr(false, ref change4, ref change3)) == false)
                    {
                        change4 = new Dictionary<string, string>();
                    }

                    List<string> sub1list = GENERIC.STRING.dickeyTOlist(change4);
                    for (int j = 0; j <= sub1list.Count - 1; j++)
                    {
                        try
                        {
                            // Edited titles overwrite the text's values and may add titles that
                            // are not in TITLEROW. Edit values are not decoded.
                            hs[sub1list[j]] = change4[sub1list[j]];
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }



            return hs;
        }

        /// <summary>
        /// BEFに、CHANGEの変更を加えて最終結果を返す。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public string item(int key, string title, string err)
        {
            try
            {
                // A deleted key returns err before any lookup.
                if (deletelist != null && deletelist.Contains(key))
                {
                    return err;
                }

                // An edit for this key and title wins over bef and is returned as stored. A key
                // with edits but none for this title falls through to bef.
                if (change != null && change.ContainsKey(key))
                {
                    string changetext = change[key];
                    Dictionary<string, string> hs = new Dictionary<string, string>();
                    if ((stringANDdicstrstr(false, ref hs, ref changetext)) == false)
                    {
                        return err;
                    }
                    if (hs != null && hs.ContainsKey(title))
                    {
                        return hs[title];
                    }
                }

                //下へ(上から)
                if (keyTOrow_befhash == null || titleTOcolumn == null || keyTOrow_befhash.Equals(GENERIC.STRING.strTOhash512(bef)) == false)
                {
                    // When the hash is stale or titleTOcolumn has been cleared, both maps are
                    // rebuilt here. Unlike in CREATEkeyTOrow, a key cell that does not parse is
                    // stored under int.MinValue, and the first such row is kept.
                    keyTOrow = new Dictionary<int, int>();
                    List<string> keylist = bef_columnTOrow(KEYCOLUMN);
                    for (int i = STARTROW; i <= keylist.Count - 1; i++)
                    {
                        int keya = GENERIC.INTEGER.strTOint(keylist[i], int.MinValue);
                        if(keyTOrow.ContainsKey(keya)==false)
                        {
                        keyTOrow[keya] = i;
                        }
                    }

                    //titleTOdataする。
                    titleTOcolumn = new Dictionary<string, int>();
                    List<string> titlerow = bef_rowTOcolumn(TITLEROW);
                    for (int i = 0; i <= titlerow.Count - 1; i++)
                    {
                        // A non-key column always overwrites, so a repeated title maps to its last
                        // column. The key column's title is stored only if no earlier column
                        // claimed it. Titles ID, Name, Name with KEYCOLUMN 0 give ID→0 and Name→2.
                        if (i != KEYCOLUMN || titleTOcolumn.ContainsKey(titlerow[i]) == false)
                        {
                            titleTOcolumn[titlerow[i]] = i;
                        }
                    }
                    keyTOrow_befhash = GENERIC.STRING.strTOhash512(bef);
                }
                // A key or title that is not found throws KeyNotFoundException, and the catch
                // turns it into err.
                int rowid = keyTOrow[key];
                int columnid = titleTOcolumn[title];
                
                //titleTOdataする。
                List<string> befcolumn = bef_rowTOcolumn(rowid);
                List<char> cl = null;
                // The cell is decoded, and an empty cell gives "" rather than err. A row too short
                // for the column throws and also ends in err.
                return textConvert(false, befcolumn[columnid], cl, OUTKUGIRI, OUTKUGIRI2, err);
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// BEFに、CHANGEの変更を加えて最終結果を返す。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public decimal item_decimal(int key, string title, decimal err)
        {
            // An empty cell and a failed lookup both come back from item as "", so both give err.
            string answer = item(key, title, "");
            if (answer == null || answer.Equals(""))
            {
                return err;
            }
            List<string> a = null, b = null;
            string m="";
            return strTOdec(answer, ref a,ref b, out m,err);
        }

        /// <summary>
        /// BEFに、CHANGEの変更を加えて最終結果を返す。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public double item_double(int key, string title, double err)
        {
            // Same as item_decimal, but parsed with strTOdbl.
            string answer = item(key, title, "");
            if (answer == null || answer.Equals(""))
            {
                return err;
            }
            List<string> a = null, b = null;
            string m = "";
            return strTOdbl(answer, ref a,ref b, out m, err);
        }

        /// <summary>
        /// BEFに、CHANGEの変更を加えて最終結果を返す。文字列をtrueのMINそれ以外MAXに振り分ける。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public decimal item_decimal_minmax(int key, string title, string kugiri, bool minTRUEmaxFALSE, decimal err)
        {
            try
            {
                string answer = item(key, title, "");
                if (answer == null || answer.Equals(""))
                {
                    return err;
                }
                // A value without kugiri is used as both ends. With kugiri ~, 10~20 gives min 10
                // and max 20, and 5 gives 5 for either.
                if (answer.IndexOf(kugiri) == -1)
                {
                    answer = answer + kugiri + answer;
                }
                // The split is at the first kugiri only. With kugiri -, -5-10 gives "" and 5-10.
                // An empty kugiri is found at index 0, which leaves min empty and max the whole
                // text.
                string min = answer.Substring(0, answer.IndexOf(kugiri));
                string max = answer.Substring(answer.IndexOf(kugiri) + kugiri.Length);
                List<string> a = null, b = null;
                string m="";
                if (minTRUEmaxFALSE)
                {
                    return strTOdec(min, ref a,ref b, out m,err);
                }
                return strTOdec(max, ref a,ref b, out m,err);
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// BEFに、CHANGEの変更を加えて最終結果を返す。文字列をtrueのMINそれ以外MAXに振り分ける。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public double item_double_minmax(int key, string title, string kugiri, bool minTRUEmaxFALSE, double err)
        {
            try
            {
                string answer = item(key, title, "");
                if (answer == null || answer.Equals(""))
                {
                    return err;
                }
                // Splits the same way as item_decimal_minmax, then parses the chosen end with
                // strTOdbl.
                if (answer.IndexOf(kugiri) == -1)
                {
                    answer = answer + kugiri + answer;
                }
                string min = answer.Substring(0, answer.IndexOf(kugiri));
                string max = answer.Substring(answer.IndexOf(kugiri) + kugiri.Length);
                List<string> a = null, b = null;
                string m="";
                if (minTRUEmaxFALSE)
                {
                    return strTOdbl(min, ref a,ref b, out m, err);
                }
                return strTOdbl(max, ref a,ref b, out m, err);
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// has等を処理した、CPIEを返します。
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public string DBtext(string CSVtext, string err)
        {
            // Builds a table from the CSVtext argument rather than from bef, applying the stored
            // layout, delimiters, change and deletelist, and returns it as text with its cells
            // re-encoded. Exceptions are swallowed stage by stage.
            try
            {
                // change3 holds each edited key's unpacked title-to-value map. An entry that fails
                // to unpack becomes an empty map, and a failure of the whole stage leaves change3
                // with what was decoded so far.
                Dictionary<int, Dictionary<string, string>> change3 = new Dictionary<int, Dictionary<string, string>>();
                try
                {
                    List<int> firstbushitumekey = GENERIC.INTEGER.dickeyTOlist(change);
                    //次にベースに変更キーを追加していく処理をする。
                    for (int i = 0; i <= firstbushitumekey.Count - 1; i++)
                    {
                        string atai = change[firstbushitumekey[i]];
                        Dictionary<string, string> hs = new Dictionary<string, string>();
                        if ((stringANDdicstrstr(false, ref hs, ref atai)) == false)
                        {
                            hs = new Dictionary<string, string>();
                        }
                        change3[firstbushitumekey[i]] = hs;
                    }
                }
                catch
                {
                }

                string[][] after = null;
                List<int> afterkey = new List<int>();
                List<string> aftertitle = new List<string>();
                try
                {
                    //改行文字を置き換えていく処理をした。
                    char clean1 = GENERIC.STRING.notHASstring(CSVtext);
                    // As in bef_rowTOcolumn, rows split on the whole ROWKUGIRI and cells on each
                    // character of COLUMNKUGIRI.
                    CSVtext = CSVtext.Replace(ROWKUGIRI, clean1.ToString());
                    string[] line = CSVtext.Split(clean1.ToString().ToCharArray());
                    after = new string[line.Length][];

                    for (int i = 0; i <= line.Length - 1; i++)
                    {
                        try
                        {
                            after[i] = line[i].Split(COLUMNKUGIRI.ToCharArray());
                            // Key cells from STARTROW down are parsed as integers, and cells that
                            // do not parse also become int.MinValue.
                            if (STARTROW <= i && KEYCOLUMN <= after[i].Length - 1)
                            {
                                afterkey.Add(GENERIC.INTEGER.strTOint(after[i][KEYCOLUMN], int.MinValue));
                            }
                            else
                            {
                                // Rows before STARTROW or without a key cell get int.MinValue, so
                                // afterkey keeps one entry per row index.
                                afterkey.Add(int.MinValue);
                            }

                            // Cells are decoded here and re-encoded at the end. Edit values
                            // written in between are stored plain, so they get escaped together
                            // with the rest.
                            List<char> cl = new List<char>();
                            for (int j = 0; j <= line[i].Length - 1; j++)
                            {
                                after[i][j] = textConvert(false, after[i][j], cl, OUTKUGIRI, OUTKUGIRI2, "");
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The merged title list starts from TITLEROW, with "" in the key column. If
                    // TITLEROW is outside the text, this throws and aftertitle stays empty.
                    for (int i = 0; i <= after[TITLEROW].Length - 1; i++)
                    {
                        if (i != KEYCOLUMN)
                        {
                            aftertitle.Add(after[TITLEROW][i]);
                        }
                        else
                        {
                            aftertitle.Add("");
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    //最後に変更キーを追加していく処理をした。
                    List<int> firstbushitumekey = GENERIC.INTEGER.dickeyTOlist(change3);
                    for (int i = 0; i <= firstbushitumekey.Count - 1; i++)
                    {
                        try
                        {
                            // A key that was edited but is absent from the text is appended to
                            // afterkey, which adds a new row at the end.
                            if (afterkey.Contains(firstbushitumekey[i]) == false)
                            {
                                afterkey.Add(firstbushitumekey[i]);
                            }

                            List<string> sublist2 = GENERIC.STRING.dickeyTOlist(change3[firstbushitumekey[i]]);
                            for (int j = 0; j <= sublist2.Count - 1; j++)
                            {
                                try
                                {
                                    // An edited title not yet in the title list adds a new column
                                    // at the end.
                                    if (aftertitle.Contains(sublist2[j]) == false)
                                    {
                                        aftertitle.Add(sublist2[j]);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    //後処理
                    Array.Resize<string[]>(ref after, afterkey.Count);
                    // after was resized to one row per afterkey entry. New rows are created, and
                    // existing rows are padded or cut to the merged title count; the null cells
                    // left over are written as "" by the encoding step.
                    for (int i = 0; i <= after.Length - 1; i++)
                    {
                        try
                        {
                            if (after[i] == null)
                            {
                                after[i] = new string[aftertitle.Count];
                            }
                            else
                            {
                                Array.Resize<string>(ref after[i], aftertitle.Count);
                            }
                        }
                        catch
                        {
                        }
                    }
                    //値を変わった行を追加
                    List<int> firstbushitumekey = GENERIC.INTEGER.dickeyTOlist(change3);
                    for (int i = 0; i <= firstbushitumekey.Count - 1; i++)
                    {
                        try
                        {
                            // hokan is the first row at or after STARTROW that holds this key. If
                            // none is found it stays int.MinValue, the indexing throws and the
                            // key's edits are skipped.
                            int hokan = int.MinValue;
                            for (int j = STARTROW; j <= afterkey.Count - 1; j++)
                            {
                                if (afterkey[j] == firstbushitumekey[i])
                                {
                                    hokan = j;
                                    break;
                                }
                            }

                            Dictionary<string, string> sublist = change3[firstbushitumekey[i]];
                            for (int j = 0; j <= aftertitle.Count - 1; j++)
                            {
                                // Each edited value lands in every column whose merged title
                                // matches, but never in the key column.
                                if (j != KEYCOLUMN && sublist.ContainsKey(aftertitle[j]))
                                {
                                    after[hokan][j] = sublist[aftertitle[j]];
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {
                }
                try
                {
                    //OUTSIDEkojishitekekkabu
                    List<string[]> d = new List<string[]>();
                    for (int i = 0; i <= afterkey.Count - 1; i++)
                    {
                        // The title row is replaced by the merged title list, which blanks the key
                        // column's title. Deleted keys are left out, and each kept data row with an
                        // integer key gets its key cell rewritten from afterkey.
                        if (i == TITLEROW)
                        {
                            // The title branch comes first, so a TITLEROW at or after STARTROW is
                            // still written as titles and never filtered as data.
                            d.Add(aftertitle.ToArray());
                        }
                        else if (STARTROW <= i)
                        {
                            if (deletelist == null || deletelist.Contains(afterkey[i]) == false)
                            {
                                if (afterkey[i] != int.MinValue)
                                {
                                    // Appended rows get their key here, because the merge above
                                    // writes only non-key columns.
                                    after[i][KEYCOLUMN] = afterkey[i].ToString();
                                }
                                d.Add(after[i]);
                            }
                        }
                        else
                        {
                            d.Add(after[i]);
                        }
                    }
                    // d holds the kept rows in order and becomes the new after.
                    after = new string[d.Count][];
                    for (int i = 0; i <= after.Length - 1; i++)
                    {
                        after[i] = d[i];
                    }
                }
                catch
                {
                }
                //unitesuru
                string result = "";
                try
                {
                    // Each cell is escaped for the first characters of ROWKUGIRI and COLUMNKUGIRI
                    // in cl, plus OUTKUGIRI's, so cell text cannot split rows or columns when read
                    // back. A cell that fails textConvert's round-trip check is written as "".
                    List<char> cl = new List<char>() { ROWKUGIRI.ToCharArray()[0], COLUMNKUGIRI.ToCharArray()[0] };
                    for (int j = 0; j <= after.Length - 1; j++)
                    {
                        for (int i = 0; i <= after[j].Length - 1; i++)
                        {
                            after[j][i] = textConvert(true, after[j][i], cl, OUTKUGIRI, OUTKUGIRI2, "");
                        }
                    }

                    List<string> arr1 = new List<string>();
                    for (int k = 0; k <= after.Length - 1; k++)
                    {
                        // Cells are joined with the whole COLUMNKUGIRI string and rows with the
                        // whole ROWKUGIRI string.
                        arr1.Add(string.Join(COLUMNKUGIRI, after[k]));
                    }
                    result = string.Join(ROWKUGIRI, arr1.ToArray());
                }
                catch
                {
                }
                // An exception in the final stage leaves result empty, so "" is returned. err is
                // returned only when the outer try fails.
                return result;
            }
            catch
            {
                return err;
            }
        }
    }
}
