/*
 * Keeps the dish table as one cached textbag loaded from a CSV under the central folder, and
 * writes it back with a timestamped backup. MASTER builds the bag on first use through MMASTER,
 * which first seeds a missing or empty file with default text. The public lookups and add_dish all
 * use that one bag. Apart from seeding, files are written only by add_dish with issave true or by
 * SAVE_PUBLIC. WPF_KINDtoFOOD caches the kind-of-food table the same way and answers through
 * JalreZa.KINDofFOOD.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace IXRETRA
{
    public static class WPF_DISH
    {
        private static JalreZa.textbag obj;

        /// <summary>
        /// Paths are joined with a backslash, so central "C:\m", folder "D" and file "d.csv" read
        /// "C:\m\D\d.csv". Null or empty text counts as no file: the default text is written and
        /// read back, so the bag parses what is stored on disk.
        /// </summary>
        private static JalreZa.textbag MMASTER(string central, string folder, string file, string defaulttext,
                                   int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            string fullfol = central + @"\" + folder;
            if (Directory.Exists(fullfol) == false) { Directory.CreateDirectory(fullfol); }
            string fullfil = fullfol + @"\" + file;
            string str =WPF_GENERIC.STRING.fileTOtext(fullfil, "");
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
        /// Order matters: the current file text is copied into the backup folder before anything is
        /// overwritten, and the cached bag then builds the new text from it. A null or empty result
        /// leaves the file as it was and returns false, as does any exception.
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
        /// The first call decides the folder. obj is built from that central, and later calls reuse
        /// it even if they pass another.
        /// </summary>
        private static JalreZa.textbag MASTER(string central)
        {
            if (obj == null)
            {
                obj = MMASTER(central, JalreZa.DISH.FOLDERNAME, JalreZa.DISH.FILENAME, JalreZa.DISH.DEFALULT,
                                JalreZa.DISH.TITLEROW, JalreZa.DISH.STARTROW, JalreZa.DISH.KEYCOLUMN, 
                                JalreZa.DISH.ROWKUGIRI, JalreZa.DISH.COLUMNKUGIRI,
                                JalreZa.DISH.OUTKUGIRI, JalreZa.DISH.OUTKUGIRI2);
            }
            return obj;
        }

        /// <summary>
        /// The yyyyMMddHHmmss stamp puts the year first, so backup names sort in time order. Two
        /// saves within the same second produce the same backup path.
        /// </summary>
        private static bool SAVE(string central)
        {
            try
            {
                return SSAVE(central, JalreZa.DISH.FOLDERNAME, JalreZa.DISH.FILENAME,
                    JalreZa.DISH.BACKUP_FOLDERNAME, DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + JalreZa.DISH.BACKUP_FILENAME);
            }catch { return false; }
        }

        public static bool SAVE_PUBLIC(string central)
        {
            return SAVE(central);
        }

        /// <summary>
        /// A false result from JalreZa.DISH.add_dish returns before any save. With issave false,
        /// the result is only that call's success and nothing is written to disk.
        /// </summary>
        public static bool add_dish(string central, int code_newINTMIN, JalreZa.dish HSdish, bool issave)
        {
            try
            {
                JalreZa.textbag bag = MASTER(central);
                if (!JalreZa.DISH.add_dish(ref bag, code_newINTMIN, HSdish)) { return false; }
                if (issave)
                {
                    return SAVE(central);
                }
                else { return true; }
            }
            catch { return false; }
        }

        public static Dictionary<int, string> codeTOname(string central)
        {
            return JalreZa.DISH.codeTOname(MASTER(central));
        }

        public static Dictionary<string, int> nameTOcode(string central)
        {
            return JalreZa.DISH.nameTOcode(MASTER(central));
        }

        public static JalreZa.dish item_dish(string central, int key, JalreZa.dish err)
        {
            return JalreZa.DISH.item_dish(MASTER(central), key, err);
        }

        /// <summary>
        /// Builds a map from every code known to codeTOname to its dish, fetched by item_dish with
        /// a null fallback, and passes it with dishobj to JalreZa.DISH.fdshlistTOfoodlist. The keys
        /// come from a dictionary, so they are distinct and Add does not throw on a repeat.
        /// </summary>
        public static List<JalreZa.codeminmaxdbl> fdshlistTOfoodlist(string central, JalreZa.dish dishobj, List<JalreZa.codeminmaxdbl> err)
        {
            {
                JalreZa.textbag bag = MASTER(central);
                Dictionary<int, JalreZa.dish> HSdic = new Dictionary<int, JalreZa.dish>();
                List<int> kacodelist = codeTOname(central).Keys.ToList();
                for (int i = 0; i <= kacodelist.Count - 1; i += 1)
                {
                    HSdic.Add(kacodelist[i],item_dish(central, kacodelist[i], null));
                }
                return JalreZa.DISH.fdshlistTOfoodlist(HSdic, dishobj, err);
            }
        }

    }

    public static class WPF_KINDtoFOOD
        {
        private static JalreZa.textbag クobj;

        /// <summary>
        /// Runs the same load-or-seed steps as MMASTER, inline with the KINDofFOOD constants. The
        /// result is cached in クobj, and nothing here reloads it, so later edits to the file are
        /// not picked up.
        /// </summary>
        private static JalreZa.textbag MASTER(string central) {
            if (クobj == null)
            {
                string fullfol = central + @"\" + JalreZa.KINDofFOOD.FOLDERNAME;
                if (Directory.Exists(fullfol) == false) { Directory.CreateDirectory(fullfol); }
                string fullfil = fullfol + @"\" + JalreZa.KINDofFOOD.FILENAME;
                string str = WPF_GENERIC.STRING.fileTOtext(fullfil, "");
                if ((str == null) || (str.Equals("")))
                {
                    WPF_GENERIC.VOID.textTOfile(fullfil, JalreZa.KINDofFOOD.DEFAULT);
                    str = WPF_GENERIC.STRING.fileTOtext(fullfil, "");
                }
                JalreZa.textbag bag = new JalreZa.textbag();
                bag.set(str, JalreZa.KINDofFOOD.TITLEROW, JalreZa.KINDofFOOD.STARTROW, JalreZa.KINDofFOOD.KEYCOLUMN,
                    JalreZa.KINDofFOOD.ROWKUGIRI, JalreZa.KINDofFOOD.COLUMNKUGIRI, JalreZa.KINDofFOOD.OUTKUGIRI,
                    JalreZa.KINDofFOOD.OUTKUGIRI2);
                クobj = bag;
            }
            return クobj;
        }

        public static int kindTOint (string central, string kind,int err)
        {
            return JalreZa.KINDofFOOD.kindTOint(MASTER(central), kind, err);
        }
    
        public static Dictionary<int,string> intTOkind(string central, string err)
        {
            return JalreZa.KINDofFOOD.intTOkind(MASTER(central));
        }
}
}
