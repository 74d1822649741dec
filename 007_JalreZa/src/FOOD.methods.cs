using System;
using System.Collections.Generic;
using System.Linq;
using JalreZa;

namespace JalreZa
{
    /// <summary>
    /// Represents a FOOD class with related methods for managing nutrition tables.
    /// </summary>
    public static partial class FOOD
    {


        /// <summary>
        /// Returns an array of eiyo objects from a textbag and an array of eiyo objects representing nutrition standards.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="KIJUN_eiyoarr">Array of eiyo objects representing nutrition standards.</param>
        /// <returns>Array of eiyo objects.</returns>
        public static eiyo[] eiyoarr
            (DATABASE.textbag HSbag, eiyo[] KIJUN_eiyoarr)
        {
            // Only standards whose "name|unit" title exists in the table are returned, in the
            // order of KIJUN_eiyoarr.
            List<string> eiyoListChecked = HSbag.titles().ToList();

            List<eiyo> eiyoList = new List<eiyo>();
            for (int i = 0; i <= KIJUN_eiyoarr.Length - 1; i++)
            {
                string tmp = KIJUN_eiyoarr[i].name + "|" + KIJUN_eiyoarr[i].tani;


                if (eiyoListChecked.Contains(tmp) == true)
                {
                    eiyoList.Add(KIJUN_eiyoarr[i]);
                }
            }

            return eiyoList.ToArray();
        }



        /// <summary>
        /// Saves a new food object to a textbag and returns true if successful.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="code_min">Minimum code number.</param>
        /// <param name="code_max">Maximum code number.</param>
        /// <param name="code_bai">Code multiple.</param>
        /// <param name="foodobj">Food object to save.</param>
        /// <param name="dic_eiyoTOmin">Dictionary mapping eiyo objects to minimum values.</param>
        /// <param name="dic_eiyoTOmax">Dictionary mapping eiyo objects to maximum values.</param>
        /// <returns>True if the new food object was saved successfully.</returns>
        public static bool save_new(DATABASE.textbag HSbag, int code_min, int code_max
, int code_bai, food foodobj, Dictionary<eiyo, string> dic_eiyoTOmin, Dictionary<eiyo, string> dic_eiyoTOmax)
        {
            int new_code = int.MinValue;


            List<int> list = HSbag.keys().ToList();
            for (int i = code_min; i <= code_max; i++)
            {
                // Takes the lowest code in [code_min, code_max] that is a multiple of code_bai and
                // not already a key. If code_bai is zero, the modulo throws DivideByZeroException,
                // because this part sits outside any try.
                if ((i % code_bai == 0) && (!list.Contains(i)))
                {
                    new_code = i;
                    break;


                }
            }



            // int.MinValue means no free code was found. It cannot clash with a real result,
            // because every candidate lies in [code_min, code_max], and the loop never runs when
            // code_min > code_max.
            if (new_code == int.MinValue)
            {
                return false;
            }

            // The name is written before save_override runs, so the code is already taken even if
            // the later writes fail and false is returned.
            HSbag.add(new_code, TITLE_NAME, foodobj.name);
            return save_override(HSbag, new_code, foodobj, dic_eiyoTOmin, dic_eiyoTOmax);

        }

        /// <summary>
        /// Saves a food object to a textbag, overriding existing data if necessary, and returns true if successful.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="code">Code number.</param>
        /// <param name="foodobj">Food object to save.</param>
        /// <param name="dic_eiyoTOmin">Dictionary mapping eiyo objects to minimum values.</param>
        /// <param name="dic_eiyoTOmax">Dictionary mapping eiyo objects to maximum values.</param>
        /// <returns>True if the food object was saved successfully.</returns>
        public static bool save_override(DATABASE.textbag HSbag, int code, food foodobj
,
Dictionary<eiyo, string> dic_eiyoTOmin, Dictionary<eiyo, string> dic_eiyoTOmax)
        {
            try
            {
                HSbag.add(code, TITLE_NAME, foodobj.name);

                HSbag.add(code, TITLE_BIKOU, foodobj.bikou);

                HSbag.add(code, TITLE_GROUP, foodobj.foodgroup.ToString());

                HSbag.add(code, TITLE_NAME, foodobj.name);
                // Nutrients from both dictionaries are listed, and one present in both appears
                // twice. Both passes write the same key and value.
                List<eiyo> eiyolist = dic_eiyoTOmax.Keys.ToList();
                eiyolist.AddRange(dic_eiyoTOmin.Keys.ToList());

                for (int i = 0; i <= eiyolist.Count - 1; i++)
                {
                    string key = eiyolist[i].name + "|" + eiyolist[i].tani;
                    string cellvalmin = dic_eiyoTOmin.ContainsKey(eiyolist[i]) ? dic_eiyoTOmin[eiyolist[i]] : "";
                    string cellvalmax = dic_eiyoTOmax.ContainsKey(eiyolist[i]) ? dic_eiyoTOmax[eiyolist[i]] : "";


                    // A nutrient is written only when both min and max are non-empty. A one-sided
                    // range is dropped, and any existing cell for that nutrient stays unchanged.
                    if (!String.IsNullOrEmpty(cellvalmin) && !String.IsNullOrEmpty(cellvalmax))
                    {
                        // Stored as "min_max", for example "1.2_3.4". eiyoTOminmax_Item splits on
                        // the same "_".
                        string cellvalminmax = cellvalmin + "_" + cellvalmax;
                        HSbag.add(code, key, cellvalminmax);
                    }
                }


                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the name of a food object with a given code from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="key">Code number.</param>
        /// <param name="jpTRUEenFALSE">True if the name is to be retrieved in Japanese, false if in English.</param>
        /// <param name="err">Error message to return if the food object is not found.</param>
        /// <returns>Name of the food object.</returns>
        public static string name(DATABASE.textbag HSbag, int key, bool jpTRUEenFALSE, string err)
        {
            if (jpTRUEenFALSE == true)
            {
                return HSbag.item(key, TITLE_NAME, err);



            }
            else
            {


                return HSbag.item(key, TITLE_NAMEenglish, err);
            }
        }

        /// <summary>
        /// Returns a food object with a given code from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="key">Code number.</param>
        /// <param name="jpTRUEenFALSE">True if the name is to be retrieved in Japanese, false if in English.</param>
        /// <param name="err">Error object to return if the food object is not found.</param>
        /// <returns>Food object.</returns>
        public static food item_food(DATABASE.textbag HSbag, int key, bool jpTRUEenFALSE, food err)
        {
            food foodobj = new food();
            // A missing code returns the caller's err object unchanged rather than a new food.
            if (!HSbag.keys().ToList().Contains(key))
            {
                return err;
            }

            foodobj.bikou = HSbag.item(key, TITLE_BIKOU, "");
            // If the group cell is missing or unparsable, foodgroup gets int.MinValue, which
            // matches no group number.
            foodobj.foodgroup = HSbag.item_int(key, TITLE_GROUP, int.MinValue);
            foodobj.name = name(HSbag, key, jpTRUEenFALSE, "");
            // Values are per GRAMME_ATARI grams, and ranges use "_" as the separator, matching the
            // format save_override writes.
            foodobj.grammeatari = GRAMME_ATARI;

            foodobj.minmaxkugiri = "_";
            var titl = HSbag.titles();


            return foodobj;
        }

        /// <summary>
        /// Returns a dictionary mapping food kinds to a list of codes of food objects of that kind, from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="dic_foodkindintTOfoodkind">Dictionary mapping food kind integers to food kind strings.</param>
        /// <returns>Dictionary mapping food kinds to a list of codes of food objects of that kind.</returns>
        public static Dictionary<string, List<int>> kindTOcode(DATABASE.textbag HSbag, Dictionary<int, string> dic_foodkindintTOfoodkind)
        {
            Dictionary<int, string> dickeyTOstring = HSbag.dic_keyTOstring("食品群");
            List<int> keylist = GENERIC.INTEGER.dickeyTOlist(dickeyTOstring);

            Dictionary<int, string> dic_intTOkind;
            dic_intTOkind = dic_foodkindintTOfoodkind;
            Dictionary<string, List<int>> dic = new Dictionary<string, List<int>>();

            for (int i = 0; i <= keylist.Count - 1; i++)
            {
                try
                {
                    // Foods whose group cell does not parse, or whose number is not in
                    // dic_foodkindintTOfoodkind, throw inside this try. Those foods are silently
                    // left out of the result.
                    int tmpint = GENERIC.INTEGER.strTOint(dickeyTOstring[keylist[i]], int.MinValue);
                    string tmps = dic_intTOkind[tmpint];

                    List<int> list = new List<int>();
                    // Codes are grouped under the kind name and appended in keylist order, so each
                    // list keeps that order.
                    if (dic.ContainsKey(tmps))
                    {
                        list = dic[tmps];
                    }
                    list.Add(keylist[i]);
                    dic[tmps] = list;
                }
                catch
                {

                }
            }
            return dic;
        }

        /// <summary>
        /// Returns a dictionary mapping food names to codes of food objects with that name, from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="jpTRUEenFALSE">True if the name is to be retrieved in Japanese, false if in English.</param>
        /// <returns>Dictionary mapping food names to codes of food objects with that name.</returns>
        public static Dictionary<string, int> nameTOcode(DATABASE.textbag HSbag, bool jpTRUEenFALSE)
        {

            Dictionary<string, int> dic = new System.Collections.Generic.Dictionary<string, int>();
            int[] keylist;
            keylist = HSbag.keys();

            for (int i = 0; i <= keylist.Length - 1; i++)
            {

                string tmpname = name(HSbag, keylist[i], jpTRUEenFALSE, "");

                // Duplicate names keep the last code seen. Foods without a name all collapse under
                // the "" key.
                dic[tmpname] = keylist[i];

            }

            return dic;
        }

        /// <summary>
        /// Returns a dictionary mapping codes of food objects to their names, from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="jpTRUEenFALSE">True if the name is to be retrieved in Japanese, false if in English.</param>
        /// <returns>Dictionary mapping codes of food objects to their names.</returns>
        public static Dictionary<int, string> codeTOname(DATABASE.textbag HSbag, bool jpTRUEenFALSE)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            if (jpTRUEenFALSE == true)
            {
                dic = HSbag.dic_keyTOstring(TITLE_NAME);



            }
            else
            {
                dic = HSbag.dic_keyTOstring(TITLE_NAMEenglish);
            }

            return dic;
        }

        /// <summary>
        /// Returns an item from a textbag that represents the minimum or maximum value of a nutrition standard.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="key">Code number.</param>
        /// <param name="HSeiyo">Nutrition standard object.</param>
        /// <param name="minTRUEmaxFALSE">True if the minimum value is to be retrieved, false if the maximum value is to be retrieved.</param>
        /// <param name="err">Error message to return if the item is not found.</param>
        /// <returns>Minimum or maximum value of a nutrition standard.</returns>
        public static string eiyoTOminmax_Item(DATABASE.textbag HSbag, int key, eiyo HSeiyo, bool minTRUEmaxFALSE, string err)
        {
            try
            {
                // Range cells are keyed by the nutrient name and unit joined with "|", the same
                // format that eiyoarr matches against the table titles and save_override writes.
                string HSkey = HSeiyo.name + "|" + HSeiyo.tani;
                string atai = HSbag.item(key, HSkey, err);
                // A cell holding a single value with no "_" is treated as min equal to max, so "5"
                // becomes "5_5" and both sides read back "5".
                if (atai.IndexOf("_") == -1)
                {
                    atai = atai + "_" + atai;
                }

                if (minTRUEmaxFALSE == true)
                {
                    // For a stored "1.2_3.4", the minimum is the text before the first "_", giving
                    // "1.2".
                    atai = atai.Substring(0, atai.IndexOf("_"));



                }
                else
                {
                    // The maximum is everything after the first "_", so "1.2_3.4" yields "3.4". If
                    // the value contains more than one "_", the extra ones stay in the maximum.
                    atai = atai.Substring(atai.IndexOf("_") + "_".Length);
                }


                // The "." in the extracted value is replaced with the character that follows the
                // first "3" in Math.PI's string form, the current culture's decimal separator.
                string tmppPI = Math.PI.ToString();
                tmppPI = tmppPI.Substring(tmppPI.IndexOf("3") + 1, 1);
                atai = atai.Replace(".", tmppPI);


                return atai;
            }
            catch
            {
                // Any exception returns err. This includes err itself being null, which makes
                // IndexOf throw.
                return err;
            }

        }

    }

    /// <summary>
    /// Represents a KINDofFOOD class with related methods for managing food kinds.
    /// </summary>
    public static class KINDofFOOD
    {
        public static string FOLDERNAME = "FOODKIND";
        public static string FILENAME202005 = "FOODKIND.202005.csv";

        public static string BACKUP_FOLDERNAME = "FOODKIND";
        public static string BACKUP_FILENAME = "FOODJUBD.csv";

        public static string OUTKUGIRI = "=";
        public static string OUTKUGIRI2 = "-";


        public static int TITLEROW = 0;
        public static int STARTROW = 1;


        public static int KEYCOLUMN = 0;

        public static string ROWKUGIRI = "\r\n";
        public static string COLUMNKUGIRI = ",";

        public static string T_KIND = "食品群";

        /// <summary>
        /// A CSV with a blank key column title, then one row per group keyed "01" to "18". Row "02"
        /// ends with an extra "," and so carries an empty trailing column.
        /// </summary>
        public static string DEFAULT =
            "," + "食品群" + "\r\n" +

            "01" + ",穀類" + "\r\n" +
            "02" + ",いも及びでん粉類," + "\r\n" +
            "03" + ",砂糖及び甘味類" + "\r\n" +
            "04" + ",豆類" + "\r\n" +
            "05" + ",種実類" + "\r\n" +
            "06" + ",野菜類" + "\r\n" +
            "07" + ",果実類" + "\r\n" +
            "08" + ",きのこ類" + "\r\n" +
            "09" + ",藻類" + "\r\n" +
            "10" + ",魚介類" + "\r\n" +
            "11" + ",肉類" + "\r\n" +
            "12" + ",卵類" + "\r\n" +
            "13" + ",乳類" + "\r\n" +
            "14" + ",油脂類" + "\r\n" +
            "15" + ",菓子類" + "\r\n" +
            "16" + ",し好飲料類" + "\r\n" +
            "17" + ",調味料及び香辛料類" + "\r\n" +
            "18" + ",調理加工食品類";




        /// <summary>
        /// Returns a dictionary mapping codes of food kinds to their names, from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <returns>Dictionary mapping codes of food kinds to their names.</returns>
        public static Dictionary<int, string> keyTOkind(DATABASE.textbag HSbag)
        {
            int[] keys = HSbag.keys();
            Dictionary<int, string> dic = new Dictionary<int, string>();


            for (int i = 0; i <= keys.Length - 1; i++)
            {
                string kind = HSbag.item(keys[i], T_KIND, "");
                // Every key gets an entry, and a missing kind cell maps to "".
                dic[keys[i]] = kind;
            }
            return dic;
        }

        /// <summary>
        /// Returns the code of a food kind with a given name from a textbag.
        /// </summary>
        /// <param name="HSbag">Textbag containing nutrition data.</param>
        /// <param name="kind">Food kind name.</param>
        /// <param name="err">Error code to return if the food kind is not found.</param>
        /// <returns>Code of the food kind.</returns>
        public static int kindTOint(DATABASE.textbag HSbag, string kind, int err)
        {
            try
            {
                int[] keys = HSbag.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    string kind2 = HSbag.item(keys[i], T_KIND, "");
                    // The first key whose kind text exactly equals kind wins. If nothing matches,
                    // err is returned, and err is also returned when the textbag throws.
                    if (kind2 != null)
                    {
                        if (kind2.Equals(kind))
                        {
                            return keys[i];
                        }
                    }
                }
                return err;
            }
            catch
            {
                return err;
            }
        }

    }//class



    /// <summary>
    /// Represents a dish sample with a name, a list of ingredients, and nutrition data.
    /// </summary>
    public class dish_sample
    {
        public string dishname { get; set; }
        public string[] zairyou_jp { get; set; }
        public string source { get; set; }
        public double eiyo_kcal { get; set; }
        public double eiyo_P { get; set; }
        public double eiyo_F { get; set; }
        public double eiyo_C { get; set; }
    }
}
