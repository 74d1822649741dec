/*
 * Loads the food table from a CSV under the central folder into one cached textbag and answers
 * food lookups through JalreZa.FOOD. MASTER builds the bag on first call, seeding a missing or
 * empty file with JalreZa.FOOD.DEFAULT(). MASTER_PUBLIC hands that same bag to callers. The
 * jpTRUEenFALSE and minTRUEmaxFALSE flags pass straight through to JalreZa.FOOD.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IXRETRA
{
    public static class WPF_FOOD
    {
        private static JalreZa.textbag obj;

        private static JalreZa.textbag MMASTER(string central, string folder, string file, string defaulttext,
                                   int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            // A central of "C:\m" with folder "FOOD" gives "C:\m\FOOD".
            string fullfol = central + @"\" + folder;
            if (Directory.Exists(fullfol) == false) { Directory.CreateDirectory(fullfol); }
            string fullfil = fullfol + @"\" + file;
            // A missing file and an empty one are treated alike: both get the default text written
            // and read back before parsing.
            string str = WPF_GENERIC.STRING.fileTOtext(fullfil, "");
            if ((str == null) || (str.Equals("")))
            {
                WPF_GENERIC.VOID.textTOfile(fullfil, defaulttext);
                str = WPF_GENERIC.STRING.fileTOtext(fullfil, "");
            }
            JalreZa.textbag bag = new JalreZa.textbag();
            bag.set(str, titlerow, startrow, keycolumn, rowkugiri, columnkugiri, outkugiri, outkugiri2);
            return bag;
        }

        /// <summary>
        /// The on-disk text is read and copied to the backup folder first, and the bag then builds
        /// the new text from it. Only a non-empty result overwrites the file, and any exception
        /// returns false.
        /// </summary>
        private static bool SSAVE(string central, string folder, string file, string backupfolder, string backupfile)
        {
            try
            {
                string fullfol = central + @"\" + folder;
                if (Directory.Exists(fullfol) == false) { Directory.CreateDirectory(fullfol); }
                string fullfil = fullfol + @"\" + file;
                string p1 = WPF_GENERIC.STRING.fileTOtext(fullfil, "");
                string backfolder = fullfol + @"\" + backupfolder;
                if (Directory.Exists(backfolder) == false) { Directory.CreateDirectory(backfolder); }
                WPF_GENERIC.VOID.textTOfile(backfolder + @"\" + backupfile, p1);
                string p2 = MASTER(central).save(p1, "");
                if ((p2 == null) || (p2.Equals(""))) { return false; }
                WPF_GENERIC.VOID.textTOfile(fullfil, p2);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Unlike WPF_DISH, the bag settings here are literals: title row 0, start row 2, key
        /// column 1 and the separator strings below. A central passed after the first call is
        /// ignored.
        /// </summary>
        private static JalreZa.textbag MASTER(string central)
        {
            if (obj == null)
            {
                obj = MMASTER(central, "FOOD", "FOOD_From20201115.csv", JalreZa.FOOD.DEFAULT(),
                                0, 2, 1,
                                "\r\n", ",", "=", "-");
            }
            return obj;
        }

        private static bool SAVE(string central)
        {
            return SSAVE(central, JalreZa.DISH.FOLDERNAME, JalreZa.DISH.FILENAME,
                JalreZa.DISH.BACKUP_FOLDERNAME, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + JalreZa.DISH.BACKUP_FILENAME);
        }

        /// <summary>
        /// Returns the cached object itself, not a new bag, so callers share the instance every
        /// lookup here uses.
        /// </summary>
        public static JalreZa.textbag MASTER_PUBLIC(string central)
        {
            return MASTER(central);
        }

        public static Dictionary<string, List<int>> kindTOcode(string central, Dictionary<int, string> dic)
        {
            return JalreZa.FOOD.kindTOcode(MASTER(central), dic);
        }

        public static JalreZa.food item_food(string central, int key, bool jpTRUEenFALSE)
        {
            return JalreZa.FOOD.item_food(MASTER(central), key, jpTRUEenFALSE);
        }


        public static Dictionary<string, int> nameTOcode(string central, bool jpTRUEenFALSE)
        {
            return JalreZa.FOOD.nameTOcode(MASTER(central), jpTRUEenFALSE);
        }

        public static Dictionary<int, string> codeTOname(string central, bool jpTRUEenFALSE)
        {
            return JalreZa.FOOD.codeTOname(MASTER(central), jpTRUEenFALSE);
        }

        public static string eiyoTOminmax_item(string central, int key, JalreZa.eiyo HSeiyo, bool minTRUEmaxFALSE, string err)
        {
            return JalreZa.FOOD.eiyoTOminmax_Item(MASTER(central), key, HSeiyo, minTRUEmaxFALSE, err);
        }
    }
}
