/*
 * Converts between numeric food-group IDs and food-group names held in a textbag, reading each
 * ID's text from the food-group column. It also holds the constants that describe the food-group
 * CSV: file and backup names, separators, the title and start rows and the key column. DEFAULT is
 * CSV text with a header row and numbered groups 01 to 18.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// 食品群
    /// </summary>
    public static class FOODKIND
    {
        /// <summary>
        /// Walks every key from HSbag.keys() and stores the food-group text for it. No exception is
        /// caught here, so a failing textbag call reaches the caller.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, string> intTOkind(textbag HSbag)
        {
            //食品群ID一覧を取得して順番に回す
            var keylist = HSbag.keys();
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int i = 0; i <= keylist.Length - 1; i++)
            {
                dic[keylist[i]] = HSbag.item(keylist[i], T_KIND, "");
            }
            return dic;
        }
        /// <summary>
        /// Returns the first key, in keys() order, whose food-group text equals kind exactly. Gives
        /// err when nothing matches or when the textbag throws.
        /// </summary>
        public static int kindTOint(textbag HSbag, string kind, int err)
        {
            try
            {
                var keylist = HSbag.keys();
                for (int i = 0; i <= keylist.Length - 1; i++)
                {
                    var tmp = HSbag.item(keylist[i], T_KIND, "");
                    if (tmp != null && tmp.Equals(kind))
                    {
                        return keylist[i];
                    }
                }
                return err;
            }
            catch
            {
                return err;
            }
        }
        //食品群
        public static string FOLDERNAME = "FOODKIND";
        public static string FILENAME = "FOODKIND.csv";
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
        public static string DEFAULT = ",食品群\r\n01,穀類\r\n" + "02,いも及びでん粉類," + "\r\n" + "03,砂糖及び甘味類\r\n" + "04,豆類\r\n" + "05,種実類\r\n" + "06,野菜類\r\n" + "07,果実類\r\n" + "08,きのこ類\r\n" + "09,藻類\r\n" + "10,魚介類\r\n" + "11,肉類\r\n" + "12,卵類\r\n" + "13,乳類\r\n" + "14,油脂類\r\n" + "15,菓子類\r\n" + "16,し好飲料類\r\n" + "17,調味料及び香辛料類\r\n" + "18,調理加工食品類";
    }
}
