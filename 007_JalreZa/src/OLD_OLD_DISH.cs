/*
 * Reads and edits a dish table held as CSV text, keyed by an integer code in column 0, with titles
 * in row 0 and data from row 1. Every public method reparses the whole text through MASTER, so
 * nothing is cached between calls. The editing methods take the CSV by ref and overwrite it only
 * once the edit has been turned into non-empty text. Each dish's food cell packs a list of (code,
 * min, max) entries through codeminmaxANDtext, and fdshTOfood passes these lists to AinB to expand
 * dishes into foods.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace JalreZa
{
    public static class OLD_OLD_DISH
    {
        public static string FOLDERNAME = "DISH";
        public static string FILENAME = "DISH.csv";
        private static int TITLEROW = 0;
        private static int STARTROW = 1;
        private static int KEYCOLUMN = 0;
        /// <summary>
        /// Dish codes run from 100001 to 199999 inclusive. add_newdish and add_infood refuse codes
        /// outside this range.
        /// </summary>
        private static int KEYMIN = (100 * 1000) + 1;
        private static int KEYMAX = (199 * 1000) + 999;
        private static string KUGIRI = ",";

        //******************************************料理のタイトルパート**************************************
        private static string TITLEROW_NAME = "料理名";
        /// <summary>
        /// Columns are found by their title text in TITLEROW, so these strings must match the CSV
        /// header exactly.
        /// </summary>
        private static string TITLEROW_RYAKU = "略称";
        private static string TITLEROW_FOOD = "食品成分";
        private static string TITLEROW_RECIPE = "レシピ";
        private static string TITLEROW_ZAIRYO = "材料";
        private static string TITLEROW_BIKOU = "備考";
        private static string TITLEROW_COOKMINUTE = "調理時間（分）";

        /// <summary>
        /// for master
        /// </summary>
        /// <param name="CSVtext"></param>
        private static database MASTER(string CSVtext)
        {
            database d = new database();
            d.textTOdatabase(CSVtext, STARTROW, KEYCOLUMN, KUGIRI);
            return d;
        }

        /// <summary>
        /// Packs a list of (code, min, max) into one cell when totext is true, and unpacks it
        /// otherwise. Each delimiter comes from notHASstring over the text it separates and is
        /// written as the first character, so the reader needs no fixed separator. Example: the
        /// entries (101, 0.5, 2) and (102, 1, 3), with inner ';' and outer '|', give
        /// "|;101;0.5;2|;102;1;3".
        /// </summary>
        private static bool codeminmaxANDtext(bool totext, ref List<codeminmaxdbl> HSarr, ref string HStext)
        {
            try
            {
                if (totext)
                {
                    string[] arr_starter;
                    char arr_mini_kugiri;
                    char arr_starter_kugiri;

                    // A null or empty list packs to an empty string, which unpacking turns back
                    // into an empty list.
                    if (HSarr == null || HSarr.Count == 0)
                    {
                        HStext = "";
                        return true;
                    }
                    arr_starter = new string[HSarr.Count];
                    for (int i1 = 0; i1 <= arr_starter.Length - 1; i1++)
                    {
                        string[] arr_mini = new string[3];
                        arr_mini[0] = HSarr[i1].code.ToString();
                        arr_mini[1] = HSarr[i1].min.ToString();
                        arr_mini[2] = HSarr[i1].max.ToString();

                        arr_mini_kugiri = GENERIC.STRING.notHASstring(string.Join("", arr_mini));
                        arr_starter[i1] = arr_mini_kugiri + string.Join(arr_mini_kugiri.ToString(), arr_mini);
                    }

                    arr_starter_kugiri = GENERIC.STRING.notHASstring(string.Join("", arr_starter));
                    HStext = arr_starter_kugiri + string.Join(arr_starter_kugiri.ToString(), arr_starter);
                    return true;
                }

                if (HStext == null || HStext.Equals(""))
                {
                    HSarr = new List<codeminmaxdbl>();
                    return true;
                }

                string[] text_starter;
                string starter_kugiri;


                starter_kugiri = HStext.Substring(0, 1);
                text_starter = HStext.Substring(1).Split(starter_kugiri.ToCharArray());

                List<codeminmaxdbl> kekka_arr = new List<codeminmaxdbl>();
                for (int i1 = 0; i1 <= text_starter.Length - 1; i1++)
                {
                    string mini_kugiri;
                    string[] mini_text;
                    codeminmaxdbl cmm_mini;

                    mini_kugiri = text_starter[i1].Substring(0, 1);
                    mini_text = text_starter[i1].Substring(1).Split(mini_kugiri.ToCharArray());
                    cmm_mini = new codeminmaxdbl();
                    // Unparsable numbers become int.MinValue or NaN instead of failing. A part
                    // with fewer than three values throws, and the whole call returns false.
                    cmm_mini.code = GENERIC.INTEGER.strTOint(mini_text[0], int.MinValue);
                    cmm_mini.min = GENERIC.DOUBLE.strTOdbl(mini_text[1], double.NaN);
                    cmm_mini.max = GENERIC.DOUBLE.strTOdbl(mini_text[2], double.NaN);
                    kekka_arr.Add(cmm_mini);
                }

                HSarr = kekka_arr;
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// for dishcodelist
        /// </summary>
        /// <param name="CSVtext"></param>
        public static List<int> dishcodelist(string CSVtext)
        {
            return MASTER(CSVtext).keys(STARTROW, KEYCOLUMN, KUGIRI);
        }




        /// <summary>
        /// for nameTOcode
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="err"></param>
        public static Dictionary<string, List<int>> nameTOcode(string CSVtext, Dictionary<string, List<int>> err)
        {
            try
            {
                // Groups codes by the text in the name column; err is returned if parsing throws.
                return MASTER(CSVtext).columnTOkey(TITLEROW_NAME, TITLEROW, STARTROW, KEYCOLUMN, KUGIRI, false, err);
            }
            catch
            {
                return err;
            }
        }




        /// <summary>
        /// for add_newdish
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="name"></param>
        /// <param name="bikou"></param>
        /// <param name="err"></param>
        public static int add_newdish(ref string CSVtext, string name, string bikou, int err)
        {
            try
            {
                database d = MASTER(CSVtext);
                List<int> l_all = d.keys(STARTROW, KEYCOLUMN, KUGIRI);
                // The first free code at or above KEYMIN is used, so gaps are refilled. Example:
                // with 100001 and 100002 taken, the new dish gets 100003.
                int l_new_code;

                //空き番号を探す
                for (l_new_code = KEYMIN; l_all.Contains(l_new_code) == true; l_new_code++) ;

                //空き番号が規定内にあるか
                if (KEYMIN > l_new_code || l_new_code > KEYMAX)
                {
                    return err;
                }
                // Name and note go into the new row. CSVtext is replaced only when the serialized
                // text is non-empty, and the new code is returned.
                d.add_item(l_new_code, KEYCOLUMN, TITLEROW, STARTROW, KUGIRI, TITLEROW_NAME, name, false);
                d.add_item(l_new_code, KEYCOLUMN, TITLEROW, STARTROW, KUGIRI, TITLEROW_BIKOU, bikou, false);

                string l_CSVtext = d.databaseTOtext("");
                if (l_CSVtext == null || l_CSVtext.Equals(""))
                {
                    return err;
                }

                CSVtext = l_CSVtext;

                return l_new_code;
            }
            catch
            {
                return err;
            }
        }




        /// <summary>
        /// for codeTOinfood
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="code"></param>
        /// <param name="err"></param>
        public static List<codeminmaxdbl> codeTOinfood(string CSVtext, int code, List<codeminmaxdbl> err)
        {
            try
            {
                // Maps the whole food column, then looks up one code. A missing code throws and
                // yields err.
                Dictionary<int, string> CTF = MASTER(CSVtext).keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLEROW_FOOD, KUGIRI, false, null);
                if (CTF == null)
                {
                    return err;
                }

                string mini_text = CTF[code];
                List<codeminmaxdbl> mini_arr = null;
                if (codeminmaxANDtext(false, ref mini_arr, ref mini_text))
                {
                    return mini_arr;
                }
                return err;
            }
            catch
            {
                return err;
            }
        }




        /// <summary>
        /// for codeTOname
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="err"></param>
        public static async Task<Dictionary<int, string>> codeTOname(string CSVtext, Dictionary<int, string> err)
        {
            try
            {
                return MASTER(CSVtext).keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLEROW_NAME, KUGIRI, false, err);
            }
            catch
            {
                return err;
            }
        }




        /// <summary>
        /// for codeTOinfood
        /// </summary>
        /// <param name="CSVtext"></param>
        public static Dictionary<int, List<codeminmaxdbl>> codeTOinfood(string CSVtext, Dictionary<int, List<codeminmaxdbl>> err)
        {
            try
            {
                // Decodes every dish's food cell. A cell that throws or fails to unpack is left
                // out rather than failing the whole map.
                Dictionary<int, string> CTF = MASTER(CSVtext).keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLEROW_FOOD, KUGIRI, false, null);
                if (CTF == null)
                {
                    return err;
                }

                Dictionary<int, List<codeminmaxdbl>> kekka_CTF = new Dictionary<int, List<codeminmaxdbl>>();
                int[] arr_key = new int[CTF.Count];
                CTF.Keys.CopyTo(arr_key, 0);

                for (int i1 = 0; i1 <= arr_key.Length - 1; i1++)
                {
                    try
                    {
                        List<codeminmaxdbl> mini_arr = null;
                        string mini_text = CTF[arr_key[i1]];

                        if (codeminmaxANDtext(false, ref mini_arr, ref mini_text))
                        {
                            kekka_CTF[arr_key[i1]] = mini_arr;
                        }
                    }
                    catch
                    {
                    }
                }

                return kekka_CTF;
            }
            catch
            {
                return err;
            }

        }




        /// <summary>
        /// for add_infood
        /// </summary>
        /// <param name="CSVtext"></param>
        /// <param name="code"></param>
        /// <param name="HSobj"></param>
        public static bool add_infood(ref string CSVtext, int code, List<codeminmaxdbl> HSobj)
        {
            try
            {
                //料理番号の範囲外か
                if (KEYMIN > code || code > KEYMAX)
                {
                    return false;
                }

                string text = "";
                // The list is packed before the table is parsed; an empty or null list writes an
                // empty cell.
                if (!codeminmaxANDtext(true, ref HSobj, ref text))
                {
                    return false;
                }

                database d = MASTER(CSVtext);

                    d.add_item(code, KEYCOLUMN, TITLEROW, STARTROW, KUGIRI, TITLEROW_FOOD, text, false);

                string text_database = d.databaseTOtext("");
                if (text_database == null || text_database.Equals(""))
                {
                    return false;
                }

                CSVtext = text_database;
                return true;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// for fdshTOfood
        /// </summary>
        /// <param name="HSarr"></param>
        /// <param name="CSVtext"></param>
        public static List<codeminmaxdbl> fdshTOfood(List<codeminmaxdbl> HSarr, string CSVtext, List<codeminmaxdbl> err)
        {

            //総当たり
            Dictionary<int, List<codeminmaxdbl>> nksr = codeTOinfood(CSVtext, null);
            // Null means the food lists of the dishes could not be read.
            if (nksr == null)
            {
                return err;
            }
            int[] arr_key = new int[nksr.Count];
            nksr.Keys.CopyTo(arr_key, 0);

            // Each dish is registered in AinB as a source of its foods with their min and max
            // amounts. The requested dishes then form the start list that totalist expands.
            // Entries that throw are skipped.
            AinB ainb = new AinB();
            for (int i1 = 0; i1 <= arr_key.Length - 1; i1++)
            {
                try
                {
                    List<codeminmaxdbl> val = nksr[arr_key[i1]];
                    for (int i2 = 0; i2 <= val.Count - 1; i2++)
                    {
                        ainb.AtoB_add(arr_key[i1].ToString(), val[i2].code.ToString(), val[i2].min, val[i2].max);
                    }
                }
                catch
                {
                }
            }
            for (int i1 = 0; i1 <= HSarr.Count - 1; i1++)
            {
                try
                {
                    ainb.startlist_add(HSarr[i1].code.ToString(), HSarr[i1].min, HSarr[i1].max);
                }
                catch
                {
                }
            }
            List<strminmax> ninb = ainb.totalist(null);
            if (ninb == null)
            {
                return err;
            }

            // Result codes that do not parse as integers are dropped.
            List<codeminmaxdbl> kekka = new List<codeminmaxdbl>();
            for (int i1 = 0; i1 <= ninb.Count - 1; i1++)
            {
                try
                {
                    codeminmaxdbl mini = new codeminmaxdbl();
                    mini.code = GENERIC.INTEGER.strTOint(ninb[i1].code, int.MinValue);
                    mini.min = ninb[i1].min;
                    mini.max = ninb[i1].max;
                    if (mini.code != int.MinValue)
                    {
                        kekka.Add(mini);
                    }
                }
                catch
                {
                }
            }

            return kekka;
        }


    }
}
