/*
 * Holds a built-in CSV table of liquor categories, where each row has a numeric key, a broad kind,
 * a narrower kind and optional alcohol-percentage bounds with flags. It also has lookups that read
 * such a table through a textbag. Each lookup first finds the row whose KIND_A and KIND_B both
 * match, using kindAandkindBtokey, and then reads that row's bound or flag column. kindAtokindB
 * instead groups the KIND_B values under their KIND_A. The T_ constants are the column titles
 * passed to the textbag.
 */
using static JalreZa.GENERIC;

using System;
using System.Collections.Generic;

//国税庁のオープンデータに、いろいろ追加した、便利な、こともある。
//このコードは1.0です
namespace JalreZa
{
    public static class ALCOHOL
    {
        public const string FOLDER = "ALCOHOL";
        public const string FILE202005 = "ALCOHOL.202005.csv";

        public const int TITLEROW = 0;//項目名は先頭行にある。
        public const int STARTROW = 1;//先頭行の次の行から、そのの行から、最後の行まで、データ範囲。
        public const int KEYCOLUMN = 0;//論理行番号の列

        /// <summary>
        /// Rows of DEFAULT are joined with this separator, and fields inside a row are separated by
        /// COLUMNKUGIRI.
        /// </summary>
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const string OUTKUGIRI = "=";
        public const string OUTKUGIRI2 = "-";
        /// <summary>
        /// Passed to item_double on each percentage read as the decimal-point text.
        /// </summary>
        public const string POINT = ".";

        public const string T_kindA = "KIND_A";
        public const string T_kindB = "KIND_B";
        public const string T_alcoholPercentmin = "ALCOHOL_percentMIN";
        public const string T_alcoholPercentminEQ = "ALCOHOL_percentMINeq";
        public const string T_alcoholPercentmax = "ALCOHOL_percentMAX";
        public const string T_alcoholPercentmaxEQ = "ALCOHOL_percentMAXeq";
        /// <summary>
        /// The header starts with an empty field for the key column. Rows with fewer than seven
        /// fields, such as 04 or 27, carry no bounds. Rows 29 and 31 leave the maximum empty, and
        /// row 32 gives only a minimum and its flag.
        /// </summary>
        public const string DEFAULT = ",KIND_A,KIND_B,ALCOHOL_percentMIN,ALCOHOL_percentMINeq,ALCOHOL_percentMAX,ALCOHOL_percentMAXeq," + ROWKUGIRI +
        "01,発泡性酒類,ビール," + ROWKUGIRI +
        "02,発泡性酒類,発泡酒," + ROWKUGIRI +
        "03,発泡性酒類,その他の発泡性酒類,0,true,10,false" + ROWKUGIRI +
        "04,醸造酒類,清酒" + ROWKUGIRI +
        "05,醸造酒類,果実酒" + ROWKUGIRI + "06,醸造酒類,その他の醸造酒" + ROWKUGIRI +
        "07,蒸留酒類,連続式蒸留焼酎" + ROWKUGIRI +
        "08,蒸留酒類,単式蒸留焼酎" + ROWKUGIRI +
        "09,蒸留酒類,ウイスキー" + ROWKUGIRI +
        "00,蒸留酒類,ブランデー" + ROWKUGIRI +
        "10,蒸留酒類,原料用アルコール" + ROWKUGIRI +
        "11,蒸留酒類,スピリッツ" + ROWKUGIRI +
        "12,混成酒類,合成清酒" + ROWKUGIRI +
        "13,混成酒類,みりん" + ROWKUGIRI +
        "14,混成酒類,甘味果実酒" + ROWKUGIRI +
        "15,混成酒類,リキュール" + ROWKUGIRI +
        "16,混成酒類,粉末酒" + ROWKUGIRI +
        "17,混成酒類,雑酒" + ROWKUGIRI +
        "18,清酒,原料は米、米こうじ及び水,0,true,22,false" + ROWKUGIRI +
        "19,清酒,原料は米、米こうじ、水及び清酒かすその他政令で定める物品,0,true,22,false" + ROWKUGIRI +
        "20,清酒,清酒に清酒かすを加えこしたもの,0,true,22,false" + ROWKUGIRI +
        "21,合成清酒,合成清酒,0,true,16,false" + ROWKUGIRI +
        "22,連続式蒸留焼酎,連続式蒸留焼酎,0,true,36,false" + ROWKUGIRI +
        "23,単式蒸留焼酎,単式蒸留焼酎,0,true,45,true" + ROWKUGIRI +
        "24,みりん,みりん,0,true,15,false" + ROWKUGIRI +
        "25,ビール,ビール,0,true,20,false" + ROWKUGIRI +
        "26,果実酒,果実酒,0,true,20,false" + ROWKUGIRI +
        "27,甘味果実酒,甘味果実酒" + ROWKUGIRI +
        "28,ウイスキー,ウイスキー(95度未満),0,true,95,false" + ROWKUGIRI +
        "29,ウイスキー,ウイスキー(95度以上),95,true," + ROWKUGIRI +
        "30,ブランデー,ブランデー(95度未満),0,true,95,false" + ROWKUGIRI +
        "31,ブランデー,ブランデー(95度以上),95,true," + ROWKUGIRI +
        "32,原料用アルコール,原料用アルコール,45,false" + ROWKUGIRI +
        "33,発泡酒,発泡酒,0,true,20,false" + ROWKUGIRI +
        "34,その他の醸造酒,その他の醸造酒,0,true,20,false" + ROWKUGIRI +
        "35,スピリッツ,スピリッツ" + ROWKUGIRI +
        "36,リキュール,リキュール" + ROWKUGIRI +
        "37,粉末酒,粉末酒" + ROWKUGIRI +
        "38,雑酒,雑酒";

        /// <summary>
        /// Scans keys in the order keys() returns them and returns the first key whose KIND_A and
        /// KIND_B both equal the arguments, so a duplicated pair resolves to its earliest key. A
        /// failure while reading one key skips only that key. A null kindA throws inside the inner
        /// try for every key, so the result is err.
        /// </summary>
        static int kindAandkindBtokey(textbag HSobj, string kindA, string kindB, int err)
        {
            try
            {
                int[] keys = HSobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    try
                    {
                        string itemkindA = HSobj.item(keys[i], T_kindA, "");
                        string itemkindB = HSobj.item(keys[i], T_kindB, "");
                        if (kindA.Equals(itemkindA) && kindB.Equals(itemkindB))
                        {
                            return keys[i];
                        }
                    }
                    catch { }
                }
                return err;
            }
            catch { return err; }
        }

        public static bool AlcholPercent_isJustOK(textbag HSobj, string kindA, string kindB, bool minTRUEmaxFALSE)
        {
            // There is no check for the int.MinValue miss marker here, unlike in
            // AlcoholPercentminmax. The key goes to item as it is, with "true" as the fallback
            // text for each flag.
            int key = kindAandkindBtokey(HSobj, kindA, kindB, int.MinValue);
            string minEQ = HSobj.item(key, T_alcoholPercentminEQ, "true");
            string maxEQ = HSobj.item(key, T_alcoholPercentmaxEQ, "true");
            // Convert.ToBoolean accepts only "true" or "false" in any letter case. Other text
            // throws FormatException, and with no try in this method it reaches the caller.
            bool minJust = Convert.ToBoolean(minEQ);
            bool maxJust = Convert.ToBoolean(maxEQ);
            if (minTRUEmaxFALSE)
            {
                return minJust;
            }
            else
            { return maxJust; }
        }

        /// <summary>
        /// Returns the lower or upper percentage bound of the matching row, or err when no row
        /// matches or any read throws.
        /// </summary>
        public static double AlcoholPercentminmax(textbag HSobj, string kindA, string kindB, bool minTRUEmaxFALSE, double err)
        {
            try
            {
                int key = kindAandkindBtokey(HSobj, kindA, kindB, int.MinValue);
                if (key == int.MinValue)
                { return err; }

                // The fallbacks of 0 and 100 stand for an open lower or upper bound.
                double min = HSobj.item_double(key, T_alcoholPercentmin, POINT, 0);
                double max = HSobj.item_double(key, T_alcoholPercentmax, POINT, 100);
                // Clamping keeps results within 0 to 100. A stored maximum of 120 returns 100 and
                // a minimum of -5 returns 0, while for row 28 the maximum returned is 95.
                min = Math.Max(min, 0);
                max = Math.Min(max, 100);
                if (minTRUEmaxFALSE)
                {
                    return min;
                }
                else
                { return max; }
            }
            catch
            { return err; }
        }

        public static Dictionary<string, List<string>> kindAtokindB(textbag HSobj)
        {
            // Both maps are keyed by row key, and iteration follows the keys of keyTOkindA. A row
            // that has a KIND_A but no KIND_B throws KeyNotFoundException and is skipped.
            Dictionary<int, string> keyTOkindA = HSobj.dic_keyTOstring(T_kindA);
            Dictionary<int, string> keyTOkindB = HSobj.dic_keyTOstring(T_kindB);
            List<int> keylist = INTEGER.dickeyTOlist(keyTOkindA);
            Dictionary<string, List<string>> ans = new Dictionary<string, List<string>>();
            for (int i = 0; i <= keylist.Count - 1; i++)
            {
                try
                {
                    string kindA = keyTOkindA[keylist[i]];
                    string kindB = keyTOkindB[keylist[i]];
                    List<string> kindBlist = new List<string>();
                    // The list already stored for kindA is reused and appended to, so KIND_B
                    // values collect in keylist order and duplicates are kept. If the keys arrive
                    // in row order, rows 01 to 03 give 発泡性酒類 the list ビール, 発泡酒, その他の発泡性酒類.
                    if (ans.ContainsKey(kindA))
                    {
                        kindBlist = ans[kindA];
                    }
                    kindBlist.Add(kindB);
                    ans[kindA] = kindBlist;
                }
                catch { }
            }
            return ans;
        }
    }
}
