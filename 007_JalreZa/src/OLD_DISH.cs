/*
 * Reads dish data out of CSV text, with the integer key in column 0, titles in row 0 and data from
 * row 1. Every public call parses the text afresh into a database, then maps codes to names, names
 * to codes, or codes to ingredient lists. Each ingredient list sits in one field of the food
 * column, packed by infoodANDtext as code, min and max values with separators that travel with the
 * text. Any failure yields the caller's err value.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// 料理をCSVで扱う
    /// </summary>
    public static class OLD_DISH
    {
        public static string FOLDERNAME = "DISH";
        public static string FILENAME = "DISH.csv";
        private static int TITLEROW = 0;
        private static int STARTROW = 1;
        private static int KEYCOLUMN = 0;
        private static int KEYMIN = 100001;
        private static int KEYMAX = 199999;
        private static string KUGIRI = ",";
        private static string TITLEROW_NAME = "料理名";
        private static string TITLEROW_RYAKU = "略称";
        private static string TITLEROW_FOOD = "食品成分";
        private static string TITLEROW_RECIPE = "レシピ";
        private static string TITLEROW_ZAIRYO = "材料";
        private static string TITLEROW_BIKOU = "備考";
        private static string TITLEROW_COOKMINUTE = "調理時間（分）";

        /// <summary>
        /// Builds a new table on every call and keeps nothing between calls, so each public method
        /// reparses the whole text.
        /// </summary>
        private static database MASTER(string CSVtext)
        {
            database db = new database();
            db.textTOdatabase(CSVtext, STARTROW, KEYCOLUMN, KUGIRI);
            return db;
        }
        /// <summary>
        /// Encodes infood into text when toText is true, otherwise decodes text into a new infood
        /// list, and returns false on any exception. Each entry is written as its separator
        /// followed by code, min and max joined with that separator. The whole list then gets the
        /// same treatment with an outer separator. With ';' inside and '|' outside, for example,
        /// one entry gives '|;5;10;20'.
        /// </summary>
        private static bool infoodANDtext(bool toText, ref List<codeminmaxdbl> infood, ref string text)
        {
            try
            {
                if (toText)
                {
                    var foodarr = new string[infood.Count];
                    for (int i = 0; i <= foodarr.Length - 1; i++)
                    {
                        var food = new string[3];
                        food[0] = infood[i].code.ToString();
                        food[1] = infood[i].min.ToString();
                        food[2] = infood[i].max.ToString();
                        char stokugiri = GENERIC.STRING.notHASstring(string.Join("", food));
                        foodarr[i] = stokugiri.ToString() + string.Join(stokugiri.ToString(), food);
                    }
                    var foodkugiri = GENERIC.STRING.notHASstring(string.Join("", foodarr));
                    text = foodkugiri.ToString() + string.Join(foodkugiri.ToString(), foodarr);
                    return true;
                }
                else
                {
                    // The first character names the outer separator, and each entry's first
                    // character names its own. A code that fails to parse becomes Int32.MinValue,
                    // and a failed min or max becomes 0. An entry with fewer than three fields
                    // throws, so the decode returns false. An empty list does the same, because
                    // its lone separator leaves one empty entry.
                    var foodkugiri = text.Substring(0, 1);
                    var arr = text.Substring(1).Split(foodkugiri.ToCharArray());
                    infood = new List<codeminmaxdbl>();
                    for (int i = 0; i <= arr.Length - 1; i++)
                    {
                        var stokugiri = arr[i].Substring(0, 1);
                        var foods = arr[i].Substring(1).Split(stokugiri.ToCharArray());
                        codeminmaxdbl cmmt = new codeminmaxdbl();
                        cmmt.code = GENERIC.INTEGER.strTOint(foods[0], Int32.MinValue);
                        cmmt.min = GENERIC.DOUBLE.strTOdbl(foods[1], 0);
                        cmmt.max = GENERIC.DOUBLE.strTOdbl(foods[2], 0);
                        infood.Add(cmmt);                    
                    }
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        public static Dictionary<int, List<codeminmaxdbl>> codeTOinfood(string CSVtext, Dictionary<int, List<codeminmaxdbl>> err)
        {
            try
            {
                // Because err is null, a null here means the food title is missing or names the
                // key column. Rows whose field fails to decode are left out of the result and do
                // not fail the call.
                var coderecipe = MASTER(CSVtext).keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLEROW_FOOD, KUGIRI, false, null);
                if (coderecipe == null)
                {
                    return err;
                }
                var codes = new int[coderecipe.Count];
                coderecipe.Keys.CopyTo(codes, 0);
                Dictionary<int, List<codeminmaxdbl>> result = new Dictionary<int, List<codeminmaxdbl>>();
                for (int i = 0; i <= codes.Length - 1; i++)
                {
                    try
                    {
                        var text = coderecipe[codes[i]];
                        List<codeminmaxdbl> foods = new List<codeminmaxdbl>();

                        if (infoodANDtext(false, ref foods, ref text))
                        {
                            result[codes[i]] = foods;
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
        public static Dictionary<string, List<int>> nameTOcode(string CSVtext, Dictionary<string, List<int>> err)
        {
            try
            {
                // Dish names can repeat, so each name maps to every code that carries it, in row
                // order; rows with an empty name are skipped.
                return MASTER(CSVtext).columnTOkey(TITLEROW_NAME, TITLEROW, STARTROW, KEYCOLUMN, KUGIRI, false, err);
            }
            catch
            {
                return err;
            }
        }
        public static Dictionary<int, string> codeTOname(string CSVtext, Dictionary<int, string> err)
        {
            try
            {
                // When codes repeat, later rows overwrite earlier ones.
                return MASTER(CSVtext).keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLEROW_NAME, KUGIRI, false, err);
            }
            catch
            {
                return err;
            }
        }

    }
}
