/*
 * Gives each reference table a lazily loaded, per-process cache. The first call that needs a table
 * builds a path under the caller's central folder and creates the folder if it is absent. When the
 * CSV is missing or reads back empty, it seeds the file with built-in default text. It then parses
 * the file into a JalreZa.textbag held in a static field. Public methods pass that cached bag,
 * with the caller's own arguments, to the JalreZa.KIJUN class of the same name, which does the
 * lookup. The save helpers copy the current file into a backup subfolder first, then write the
 * bag's merged text back, returning false instead of writing when that text is empty. Because each
 * cache is filled only once, the central folder given on the first call for a table decides which
 * file every later call reads.
 */
namespace IXRETRA
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Web;
    using System.IO;
    using System.Windows.Media.Media3D;

    /// <summary>
    /// Groups the tables by topic. Each class that loads a table keeps its own static bag, and
    /// every table lives in its own folder under the central path, so no two caches share a file.
    /// </summary>
    public static class WPF_KIJUN
    {
        /// <summary>
        /// Holds the ISO_5218 table, whose rows pair an attribute with a pipe-separated list of
        /// additions. It returns a string-to-list map of the same type that KCAL.Estimation_energy
        /// and ADDITION_ENERGY.ADDITION_energy take as their attribute-to-addition argument.
        /// </summary>
        public static class ZOKUSEI
        {
            /// <summary>
            /// obj stays null until the first MASTER call and then holds the parsed table for the
            /// life of the process. Once it is set, the central passed on later calls is ignored.
            /// </summary>
            static JalreZa.textbag obj; private static JalreZa.textbag MASTER(string central)
            {
                if (obj == null)
                {
                    // Paths are joined with a literal backslash, giving
                    // central\ISO_5218\ISO_5218.csv.
                    string folder = central + @"\" + "ISO_5218", file = folder + @"\" + "ISO_5218.csv";
                    if (!System.IO.Directory.Exists(folder)) System.IO.Directory.CreateDirectory(folder);
                    // The check below treats a null result and an empty string alike, so either
                    // one triggers seeding.
                    string text = WPF_GENERIC.STRING.fileTOtext(file, "");

                    if (text == null || text.Equals(""))
                    {
                        // Seeds a three-line table: a header whose first cell is empty, then one
                        // row per attribute keyed by its number in column 0. Row 2's third cell
                        // starts with a pipe and lists four additions, the same labels that key
                        // the ADDITION_ENERGY default rows. Row 1 leaves that cell empty.
                        WPF_GENERIC.VOID.textTOfile(file, "," + "属性" + "," + "加算属性（配列変換）" + Environment.NewLine
                  + @"1,だん性" + "," + "" + Environment.NewLine
                  + @"2,女性" + "," + "|妊娠初期|妊娠中期|妊娠後期|授乳");
                        // Rereads the file just written rather than using the literal, so the bag
                        // is always built from what is on disk.
                        text = WPF_GENERIC.STRING.fileTOtext(file, "");
                    }
                    obj = new JalreZa.textbag();
                    // By the parameter names of EIYO.MMASTER, these arguments mean title row 0,
                    // data from row 1, key column 0, newline-separated rows, comma-separated
                    // columns, and the two output separators = and -.
                    obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                }
                return obj;
            }
            /// <summary>
            /// Saves in two writes. First, a copy of the current file goes to ISO_5218\Backup under
            /// a name made of the current time in yyyyMMddHHmmss followed by ZOKUSEI.csv. Then the
            /// bag's merged text replaces the file. Any exception from either step returns false.
            /// Because the copy is written first, a backup can exist even when the save reports
            /// false.
            /// </summary>
            private static bool SAVE(string central)
            {
                try
                {
                    // Built the same way as in MASTER; the two paths must agree, or the save would
                    // write a different file from the one that was loaded.
                    string folder = central + @"\" + "ISO_5218", file = folder + @"\" + "ISO_5218.csv";
                    // The timestamp has second resolution, so two saves within the same second
                    // write the same backup name. CreateDirectory builds every missing level, so
                    // this also creates ISO_5218 when MASTER has not yet run.
                    string backupfolder = folder + @"\" + "Backup", backupfile = System.DateTime.Now.ToString("yyyyMMddHHmmss") + "ZOKUSEI.csv";
                    if (!System.IO.Directory.Exists(backupfolder)) System.IO.Directory.CreateDirectory(backupfolder);
                    string b_text = WPF_GENERIC.STRING.fileTOtext(file, "");
                    WPF_GENERIC.VOID.textTOfile(backupfolder + @"\" + backupfile, b_text);

                    {
                        // The file is read a second time, after the backup, and this text is what
                        // save merges the bag into.
                        string text = WPF_GENERIC.STRING.fileTOtext(file, "");
                        // save gets the on-disk text and an empty string. The null-or-empty check
                        // keeps an empty merge result from wiping the file.
                        string text2 = MASTER(central).save(text, "");
                        if (text2 == null || text2.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file, text2); return true; }
                    }
                }
                catch { return false; }
            }


            /// <summary>
            /// 性別真偽変換
            /// </summary>

            public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> zokuseiANDaddition(string central, bool zokuseiTOaddition)
            {
                // Loads or reuses the cached table, then lets the JalreZa counterpart build the
                // map; the flag is passed through unchanged.
                return JalreZa.KIJUN.ZOKUSEI.zokuseiANDaddition(MASTER(central), zokuseiTOaddition);
            }

        }

        /// <summary>
        /// Holds the nutrient-name table in the EIYO folder, seeded from
        /// JalreZa.KIJUN.EIYO.DEFAULT. It exposes four list views of it, plus the bag itself for
        /// other classes in this file.
        /// </summary>
        public static class EIYO
        {
            #region ***FORPUBLIC***

            static JalreZa.textbag obj;
            /// <summary>
            /// Unlike the MASTER methods, this builds and returns a fresh bag on every call with no
            /// caching, so callers must store the result themselves. Folder and file are joined
            /// under central with backslashes, and the folder is created if missing. A null or
            /// empty file is replaced by defaulttext and reread before parsing with the given
            /// layout arguments.
            /// </summary>
            private static JalreZa.textbag MMASTER(
            string central, string folder, string file, string defaulttext,
            int titlerow, int startrow, int keycolumn,
            string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
            {
                string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                if (text == null || text.Equals(""))
                {
                    WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                    text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                }
                JalreZa.textbag res = new JalreZa.textbag();
                res.set(text, titlerow, startrow, keycolumn, rowkugiri, columnkugiri, outkugiri, outkugiri2);
                return res;
            }
            /// <summary>
            /// Copies the current file to folder\backupfolder\backupfile, then writes HSbag's
            /// merged text over the file. The backup name comes from the caller, so reusing a name
            /// overwrites the earlier copy. Returns false on an empty merge result or any
            /// exception, and the backup copy stays in place either way.
            /// </summary>
            private static bool SSAVE(JalreZa.textbag HSbag,
                           string central, string folder, string file, string backupfolder, string backupfile)
            {
                try
                {
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        // save merges HSbag into the text that was just backed up; the empty check
                        // keeps a failed merge from truncating the file.
                        string text2 = HSbag.save(text, "");
                        if (text2 == null || text2.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text2); return true; }
                    }
                }
                catch { return false; }
            }

            /// <summary>
            /// Requests title row 0, data row 1, key column 0, newline rows and comma columns, the
            /// same layout every table in this file uses.
            /// </summary>
            private static JalreZa.textbag MASTER(string central)
            {
                if (obj == null)
                {
                    obj = MMASTER(central, @"EIYO", @"EIYO_From202010.csv", JalreZa.KIJUN.EIYO.DEFAULT,
                    0, 1, 0, Environment.NewLine, ",", "=", "-");

                }
                return obj;
            }
            /// <summary>
            /// Returns the cached instance itself, not a fresh parse, so callers share state with
            /// the list methods below.
            /// </summary>
            public static JalreZa.textbag MASTER_PUBLIC(string central)
            {
                return MASTER(central);
            }

            /// <summary>
            /// ３大栄養素リスト
            /// </summary>

            public static List<JalreZa.eiyo> three_eiyolist(string central)
            {
                // Each list method loads or reuses the cached bag and leaves the choice of rows to
                // the JalreZa counterpart. The four methods differ only in which counterpart they
                // call.
                return JalreZa.KIJUN.EIYO.three_eiyolist(MASTER(central));
            }

            /// <summary>
            /// ビタミンリスト
            /// </summary>

            public static List<JalreZa.eiyo> vitaminlist(string central)
            {
                return JalreZa.KIJUN.EIYO.vitaminlist(MASTER(central));
            }

            /// <summary>
            /// ミネラルリスト
            /// </summary>

            public static List<JalreZa.eiyo> minerallist(string central)
            {
                return JalreZa.KIJUN.EIYO.minerallist(MASTER(central));
            }

            /// <summary>
            /// すべての栄養素リスト
            /// </summary>

            public static List<JalreZa.eiyo> alleiyolist(string central)
            {
                return JalreZa.KIJUN.EIYO.alleiyolist(MASTER(central));
            }

            #endregion
        }
        /// <summary>
        /// Keeps its own copies of the load and save helpers. The nested PROTEIN, PERCENT_ENERGY
        /// and SPECIFIED_TANI_ENERGY classes call this class's private MMASTER, which C# allows
        /// from nested types, and each caches its own table.
        /// </summary>
        public static class THREE_EIYO
        {
            #region ***PRIVATE***

            /// <summary>
            /// Same steps as EIYO.MMASTER: a new bag on each call, with the file seeded from
            /// defaulttext only when it reads back null or empty.
            /// </summary>
            private static JalreZa.textbag MMASTER(
            string central, string folder, string file, string defaulttext,
            int titlerow, int startrow, int keycolumn,
            string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
            {
                string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                if (text == null || text.Equals(""))
                {
                    WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                    text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                }

                JalreZa.textbag res = new JalreZa.textbag();
                res.set(text, titlerow, startrow, keycolumn, rowkugiri, columnkugiri, outkugiri, outkugiri2);
                return res;
            }

            /// <summary>
            /// Same order as EIYO.SSAVE: backup copy first, then the merged text; returns false on
            /// an empty result or an exception.
            /// </summary>
            private static bool SSAVE(JalreZa.textbag HSbag,
                            string central, string folder, string file, string backupfolder, string backupfile)
            {
                try
                {
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        string text2 = HSbag.save(text, "");
                        if (text2 == null || text2.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text2); return true; }
                    }
                }
                catch { return false; }
            }

            #endregion

            #region ***FORPUBLIC***

            /// <summary>
            /// ３大栄養素 基準量
            /// </summary>

            public static System.Collections.Generic.Dictionary<JalreZa.eiyo, double> dicdiretary_reference_intakes(string central,
            double kcal, string HSzokusei, int HSage, bool minTRUEmaxFALSE)
            {
                //E（%）
                WPF_KIJUN.THREE_EIYO.PERCENT_ENERGY.MASTER_PUBLIC(central);
                //1g当たり(kcal)
                WPF_KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.MASTER_PUBLIC(central);
                //栄養素名
                WPF_KIJUN.EIYO.MASTER_PUBLIC(central);

                return null;
            }

            /// <summary>
            /// Caches the protein table from the THREE_EIYO_Protein folder, seeded from
            /// JalreZa.KIJUN.THREE_EIYO.PROTEIN.DEFAULT.
            /// </summary>
            public static class PROTEIN
            {
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        // Uses the same layout arguments as the other tables. Folder and file
                        // names are fixed, so, as with every cache here, the first central passed
                        // wins.
                        obj = MMASTER(central, "THREE_EIYO_Protein", "THREE_EIYO_Protein_From2020.csv",
                            JalreZa.KIJUN.THREE_EIYO.PROTEIN.DEFAULT, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }


                /// <summary>
                /// 当たらしいたんぱく質蓄積量（ee/day）
                /// 
                /// </summary>
                /// <param name="HSweight">3歳からは現体重、3歳までは基準平均体重</param>
                public static double protein_accumulation(string central, string zokusei, int age,
                    bool minTRUEMaxFALSE, double HSweight,
                    double weight_oneyearplus, double body_protein_percent,
                    double err)
                {
                    MASTER(central);
                    return double.NaN;
                }

                /// <summary>
                /// 当たらしいたんぱく質必要量
                /// 厚生労働省 たんぱく質計算式
                /// </summary>
                /// <param name="HSweight">3歳からは現体重、3歳までは基準平均体重</param>

                public static double protein_requied(string central,
                    string zokusei, int age, bool minTRUEmaxFALSE, double protein_accumulation, double protein_accumulation_efficiencyPercent,
                    double protein_keep, double protein_keep_efficencyPercent, double HSweight,
                    double err)
                {
                    MASTER(central);
                    return err;
                }


            }

            /// <summary>
            /// 三大栄養素提供エネルギー
            /// </summary>

            public static class PERCENT_ENERGY
            {
                /// <summary>
                /// Cached table from the THREE_EIYO_PercentEnergy folder, filled by whichever of
                /// MASTER or MASTER_PUBLIC runs first and shared by both.
                /// </summary>
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        obj = MMASTER(central, "THREE_EIYO_PercentEnergy", "THREE_EIYO_PercentEnergy_From2020.csv",
                            JalreZa.KIJUN.THREE_EIYO.PERCENT_ENERGY.DEFAULT, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }
                /// <summary>
                /// Public so that dicdiretary_reference_intakes above can load this table through
                /// the same cache.
                /// </summary>
                public static JalreZa.textbag MASTER_PUBLIC(string central)
                {
                    return MASTER(central);
                }

                public static System.Collections.Generic.Dictionary<JalreZa.eiyo, double> percent_energy(string central,
                    List<JalreZa.eiyo> three_eiyo,
                    string zokusei, int age, bool minTRUEmaxFALSE, System.Collections.Generic.Dictionary<JalreZa.eiyo, double> err)
                {
                    // Passes the cached bag, the caller's nutrient list, attribute, age and
                    // min/max flag to the JalreZa counterpart. err is handed over unchanged and is
                    // not checked here.
                    return JalreZa.KIJUN.THREE_EIYO.PERCENT_ENERGY.percent_energy(MASTER(central), three_eiyo, zokusei, age, minTRUEmaxFALSE, err);
                }
            }

            /// <summary>
            /// 1g当たり（kcal）
            /// </summary>

            public static class SPECIFIED_TANI_ENERGY
            {
                /// <summary>
                /// Cached per-unit energy table. Unlike its siblings, its default text is written
                /// inline below rather than taken from JalreZa.
                /// </summary>
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        // Default: a header with an empty first cell, then four rows keyed 1 to 4
                        // giving name, unit and kcal per unit. For example, row 2 lists g and 9,
                        // so 10 units of it give 10 × 9 = 90 kcal; rows 1 and 4 use 4.
                        obj = MMASTER(central, "THREE_EIYO_SpecifiedTaniEnergy", "THREE_EIYO_SpecifiedTaniEnergy.csv",
                            ",栄養素名,単位,１単位あたりkcal" + Environment.NewLine
                            + @"1,たんぱく質,g,4" + Environment.NewLine
                            + @"2,脂質,g,9" + Environment.NewLine
                            + @"3,飽和脂肪酸,g,9" + Environment.NewLine
                            + @"4,炭水化物,g,4", 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }
                /// <summary>
                /// Also called by dicdiretary_reference_intakes to load this table.
                /// </summary>
                public static JalreZa.textbag MASTER_PUBLIC(string central)
                {
                    return MASTER(central);
                }

                public static System.Collections.Generic.Dictionary<JalreZa.eiyo, double> specified_tani_energy(string central)
                {
                    // Returns the map, keyed by JalreZa.eiyo, that the JalreZa counterpart builds
                    // from the cached bag.
                    return JalreZa.KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.specified_tani_energy(MASTER(central));

                }
            }

            #endregion
        }

        /// <summary>
        /// Holds one table in the FIVE_EIYO folder, reachable only through the private MASTER
        /// below. Its load and save helpers behave like THREE_EIYO's.
        /// </summary>
        public static class FIVE_EIYO
        {
            #region ***PRIVATE***

            static JalreZa.textbag obj;

            /// <summary>
            /// Has default private access; follows the same steps as the other MMASTER helpers and
            /// returns a new bag on every call.
            /// </summary>
            static JalreZa.textbag MMASTER(
            string central, string folder, string file, string defaulttext,
            int titlerow, int startrow, int keycolumn,
            string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
            {
                string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                if (text == null || text.Equals(""))
                {
                    WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                    text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                }

                JalreZa.textbag res = new JalreZa.textbag();
                res.set(text, titlerow, startrow, keycolumn, rowkugiri, columnkugiri, outkugiri, outkugiri2);
                return res;
            }
            private static bool SSAVE(JalreZa.textbag HSbag,
                            string central, string folder, string file, string backupfolder, string backupfile)
            {
                try
                {
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        string text2 = HSbag.save(text, "");
                        if (text2 == null || text2.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text2); return true; }
                    }
                }
                catch { return false; }
            }

            #endregion
            private static JalreZa.textbag MASTER(string central)
            {
                if (obj == null)
                {
                    // The default comes from the call DEFAULT(), made only while the cache is
                    // empty. As an argument, it is evaluated before MMASTER runs, even when the
                    // file already has content.
                    obj = MMASTER(central, @"FIVE_EIYO", @"FIVE_EIYO_From20200809.csv", JalreZa.KIJUN.FIVE_EIYO.DEFAULT(),
                    0, 1, 0, Environment.NewLine, ",", "=", "-");

                }
                return obj;
            }
        }

        /// <summary>
        /// 5大栄養素 kcal編
        /// </summary>
        public static class KCAL
        {
            #region ***ESTIMATION***

            /// <summary>
            /// 今週の推定栄養所要量推定エネルギー必要量推定
            /// </summary>

            public static double Estimation_energy(string zokusei, int age, string addition, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> zokuseiTOaddition,
                double bms, double Accumulation_level, double Accumulation_energy, double Addition_energy)
            {
                // Reads no file. Every input, including the attribute-to-addition map, comes from
                // the caller and is passed on to the JalreZa counterpart.
                return JalreZa.KIJUN.KCAL.Estimation_energy(zokusei, age, addition, zokuseiTOaddition, bms, Accumulation_level, Accumulation_energy, Addition_energy);
            }
            #endregion

            #region ***INPUT VARIABLE***

            #region ***WEIGHT***

            /// <summary>
            /// Default weight looked up by attribute and age. It is loaded with the same steps as
            /// MMASTER, written out inline, from the KCAL_ZOKUSEItoWEIGHTdefault folder.
            /// </summary>
            public static class ZOKUSEI_TO_WEIGHT_default
            {
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        // These folder and file names must match the ones in SAVE below, which
                        // rebuilds the path on its own.
                        string folder = "KCAL_ZOKUSEItoWEIGHTdefault", file = "KCAL_ZOKUSEItoWEIGHTdefault_From2020.csv";
                        // Read each time the cache is empty, whether or not the file needs
                        // seeding.
                        string defaulttext = JalreZa.KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.DEFALULT;
                        string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                        if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                        string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        if (text == null || text.Equals(""))
                        {
                            WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                            text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        }
                        obj = new JalreZa.textbag();
                        obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }
                /// <summary>
                /// Contains no await, so it runs to completion on the caller's thread and returns
                /// an already finished task. An I/O exception does not escape the call but faults
                /// the returned task. The backup has the same fixed name as the table, so each save
                /// overwrites the previous backup.
                /// </summary>
                static async System.Threading.Tasks.Task<bool> SAVE(string central)
                {
                    string folder = "KCAL_ZOKUSEItoWEIGHTdefault", file = "KCAL_ZOKUSEItoWEIGHTdefault_From2020.csv";
                    string backupfolder = "Backup", backupfile = "KCAL_ZOKUSEItoWEIGHTdefault_From2020.csv";
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    // The backup copy is taken before MASTER is called, so it holds the file as it
                    // was on disk, not the bag's contents.
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        // Calling MASTER here means a save made before any lookup first loads the
                        // table from the file that was just backed up.
                        JalreZa.textbag bag = MASTER(central);
                        string text2 = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        string text3 = bag.save(text2, "");
                        if (text3 == null || text3.Equals(""))
                        { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text3); return true; }
                    }
                }

                /// <summary>
                /// err is passed through to the counterpart unchanged.
                /// </summary>
                public static double ZOKUSEItoWEIGHTdefault(string central, string zokusei, int age, double err)
                {
                    return JalreZa.KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.ZOKUSEItoWEIGHTdefault(MASTER(central), zokusei, age, err);
                }
            }

            /// <summary>
            /// Same structure as ZOKUSEI_TO_WEIGHT_default, for the table in the
            /// KCAL_ZOKUSEI_TO_BMSdefault folder.
            /// </summary>
            public static class ZOKUSEI_TO_BMSdefault
            {
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        // The path is repeated in SAVE, so both copies must change together.
                        string folder = "KCAL_ZOKUSEI_TO_BMSdefault", file = "KCAL_ZOKUSEI_TO_BMSdefault_From2020.csv";
                        string defaulttext = JalreZa.KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.DEFALULT;
                        string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                        if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                        string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        if (text == null || text.Equals(""))
                        {
                            WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                            text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        }
                        obj = new JalreZa.textbag();
                        obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }
                /// <summary>
                /// Synchronous and without try/catch, so an I/O failure throws to the caller
                /// instead of returning false. The backup name is fixed, so each save replaces the
                /// last backup.
                /// </summary>
                private static bool SAVE(string central)
                {
                    string folder = "KCAL_ZOKUSEI_TO_BMSdefault", file = "KCAL_ZOKUSEI_TO_BMSdefault_From2020.csv";
                    string backupfolder = "Backup", backupfile = "KCAL_ZOKUSEI_TO_BMSdefault_From2020.csv";
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);
                    {
                        JalreZa.textbag bag = MASTER(central);
                        string text2 = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        string text3 = bag.save(text2, "");
                        if (text3 == null || text3.Equals(""))
                        { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text3); return true; }
                    }
                }

                /// <summary>
                /// Looks up by attribute and age in the cached table, with err passed through.
                /// </summary>
                public static double ZOKUSEItoBMSdefault(string central, string zokusei, int age, double err)
                {
                    return JalreZa.KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.ZOKUSEItoBMSdefault(MASTER(central), zokusei, age, err);
                }


            }

            #endregion

            #endregion

            #region ***PUBLIC CONSTANT***

            /// <summary>
            /// Table in the KCAL_AccumulationLevel folder. Its lookup is keyed by age and an
            /// integer level, with no attribute and no fallback argument.
            /// </summary>
            public static class ACCUMULATION_LEVEL
            {
                static JalreZa.textbag obj;

                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        // Same naming as in SAVE below; the two must stay in step.
                        string folder = "KCAL_AccumulationLevel", file = "KCAL_AccumulationLevel.csv";
                        string defaulttext = JalreZa.KIJUN.KCAL.ACCUMULATION_LEVEL.DEFAULT;

                        string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                        if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                        string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        if (text == null || text.Equals(""))
                        {
                            WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                            text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        }
                        obj = new JalreZa.textbag();
                        obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }


                /// <summary>
                /// Same steps and exception behavior as ZOKUSEI_TO_BMSdefault.SAVE.
                /// </summary>
                private static bool SAVE(string central)
                {
                    string folder = "KCAL_AccumulationLevel", file = "KCAL_AccumulationLevel.csv";
                    string backupfolder = "Backup", backupfile = "KCAL_AccumulationLevel.csv";

                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        JalreZa.textbag bag = MASTER(central);
                        string text2 = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        string text3 = bag.save(text2, "");
                        if (text3 == null || text3.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text3); return true; }
                    }
                }

                public static double Accumulation_level(string central, int age, int level)
                {
                    // age and level are handed over as given; no range check happens here.
                    return JalreZa.KIJUN.KCAL.ACCUMULATION_LEVEL.Accumulation_level(MASTER(central), age, level);
                }
            }
            /// <summary>
            /// Table in the KCAL_AccumulationEnergy folder, looked up by attribute and age. The
            /// public method takes no fallback value, so what a miss returns is decided by the
            /// JalreZa counterpart.
            /// </summary>
            public static class ACCUMULATION_ENERGY
            {
                static JalreZa.textbag obj;

                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        string folder = "KCAL_AccumulationEnergy", file = "KCAL_AccumulationEnergy_From2020.csv";
                        string defaulttext = JalreZa.KIJUN.KCAL.ACCUMULATION_ENERGY.DEFAULT;

                        string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                        if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                        string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        if (text == null || text.Equals(""))
                        {
                            WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                            text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        }
                        obj = new JalreZa.textbag();
                        obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }

                /// <summary>
                /// Same steps as the sibling SAVE methods; exceptions reach the caller.
                /// </summary>
                private static bool SAVE(string central)
                {
                    string folder = "KCAL_AccumulationEnergy", file = "KCAL_AccumulationEnergy_From2020.csv";
                    string backupfolder = "Backup", backupfile = "KCAL_AccumulationEnergy_From2020.csv";
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        JalreZa.textbag bag = MASTER(central);
                        string text2 = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        string text3 = bag.save(text2, "");
                        if (text3 == null || text3.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text3); return true; }
                    }
                }

                public static double AccumulationEnergy(string central, string zokusei, int age)
                {
                    return JalreZa.KIJUN.KCAL.ACCUMULATION_ENERGY.AccumulationEnergy(MASTER(central), zokusei, age);
                }
            }
            /// <summary>
            /// Table of values per addition, in the KCAL_AdditionEnergy folder. Its row labels are
            /// the addition names listed in the ISO_5218 default.
            /// </summary>
            public static class ADDITION_ENERGY
            {
                static JalreZa.textbag obj;
                static JalreZa.textbag MASTER(string central)
                {
                    if (obj == null)
                    {
                        string folder = "KCAL_AdditionEnergy", file = "KCAL_AdditionEnergy.csv";
                        // Default: a header with columns for the addition, a source note, a
                        // default value, and columns 1, 2 and 3. Each row repeats one number in
                        // all four value columns; for example, row 2 holds 250 and row 4 holds
                        // 350.
                        string defaulttext = ",加算属性,出典,デフォルト値,1,2,3" + Environment.NewLine
                        + @"1,妊娠初期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,50,50,50,50" + Environment.NewLine
                        + @"2,妊娠中期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,250,250,250,250" + Environment.NewLine
                        + @"3,妊娠後期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,450,450,450,450" + Environment.NewLine
                        + @"4,授乳,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,350,350,350,350";

                        // Seeding happens only when the file reads back null or empty. Edits made
                        // on disk survive restarts, while a file emptied by hand is reset to these
                        // defaults.
                        string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                        if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                        string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        if (text == null || text.Equals(""))
                        {
                            WPF_GENERIC.VOID.textTOfile(file2, defaulttext);
                            text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        }
                        obj = new JalreZa.textbag();
                        obj.set(text, 0, 1, 0, Environment.NewLine, ",", "=", "-");
                    }
                    return obj;
                }
                /// <summary>
                /// Like ZOKUSEI_TO_WEIGHT_default.SAVE, it has no await: it runs synchronously,
                /// reports failures through the returned task, and overwrites a fixed backup name.
                /// </summary>
                static async System.Threading.Tasks.Task<bool> SAVE(string central)
                {
                    string folder = "KCAL_AdditionEnergy", file = "KCAL_AdditionEnergy.csv";
                    string backupfolder = "Backup", backupfile = "KCAL_AdditionEnergy.csv";
                    string folder2 = central + @"\" + folder, file2 = folder2 + @"\" + file;
                    string backupfolder2 = folder2 + @"\" + backupfolder, backupfile2 = backupfolder2 + @"\" + backupfile;
                    if (!System.IO.Directory.Exists(folder2)) System.IO.Directory.CreateDirectory(folder2);
                    if (!System.IO.Directory.Exists(backupfolder2)) System.IO.Directory.CreateDirectory(backupfolder2);
                    string text = WPF_GENERIC.STRING.fileTOtext(file2, "");
                    WPF_GENERIC.VOID.textTOfile(backupfile2, text);

                    {
                        JalreZa.textbag bag = MASTER(central);
                        string text2 = WPF_GENERIC.STRING.fileTOtext(file2, "");
                        string text3 = bag.save(text2, "");
                        if (text3 == null || text3.Equals("")) { return false; }
                        else { WPF_GENERIC.VOID.textTOfile(file2, text3); return true; }
                    }
                }

                /// <summary>
                /// Passes the cached table, the attribute-to-addition map, the attribute and the
                /// addition to the JalreZa counterpart; err is passed through unchanged.
                /// </summary>
                public static double ADDITION_energy(string central,
                    System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> zokuseiTOaddition,
                    string zokusei, string addition, double err)
                {
                    return JalreZa.KIJUN.KCAL.ADDITION_ENERGY.ADDITION_energy(MASTER(central), zokuseiTOaddition, zokusei, addition, err);
                }

            }


            #endregion
        }
    }
}
