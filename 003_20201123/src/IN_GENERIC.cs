/*
 * Stores and reads the program's licensing state and settings in the current user's registry:
 * first launch time, license expiry, used license keys, a generated machine name and the central
 * data folder. Each public helper on IN_GENERIC first writes through SETTING when it is given a
 * new value, then reads back through SETTING, so it returns what the registry holds rather than
 * its argument. SETTING hashes every key string before using it as a registry value name and
 * encrypts every value with a password derived from the key string, so add and item must be given
 * the same key string. Dates are split into three separately stored integers. Arrays are joined
 * with a separator character that is also kept at the end of the stored text.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using static JalreZa.GENERIC;
using GENERIC = JalreZa.GENERIC;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// プロジェクト内だけで使う。
    /// </summary>
    public static class IN_GENERIC
    {
        /// <summary>
        /// Returns the stored first-launch time. When isreset is true, or when nothing readable is
        /// stored (item_date then yields default(DateTime), which equals MinValue), the current
        /// time is saved and then read back through the recursive call with isreset true.
        /// </summary>
        public static DateTime when_1st(bool isreset)
        {
            if (isreset)
            {
                DateTime temp = DateTime.Now;
                SETTING.add_date("初回起動日時|+AL+BUKLkhnrkcs0lxh", temp);
            }

            DateTime? r = SETTING.item_date("初回起動日時|+AL+BUKLkhnrkcs0lxh", default(DateTime));
            if(r == System.DateTime.MinValue)
            {
                return when_1st(true);
            }
            else
            {
                return r.Value;
            }            
        }

        /// <summary>
        /// Saves when as the license expiry only if it has a value, then returns the stored expiry,
        /// or err if it cannot be read. Passing null only reads; L_input passes DateTime.MaxValue
        /// once a key verifies.
        /// </summary>
        public static DateTime LicenseFinishday(DateTime? when, DateTime err)
        {
            if(when != null && when.HasValue)
            {
                SETTING.add_date("ライセンスの有効期限|AOGulkthlsefio@p", when.Value);
            }

            DateTime? e = SETTING.item_date("ライセンスの有効期限|AOGulkthlsefio@p", err);
            return e.Value;
        }

        /// <summary>
        /// Replaces the stored list when change is non-null, then returns the stored list, or err
        /// when nothing is stored or reading fails.
        /// </summary>
        public static string[] UsedLicensekey(string[] change, string[] err)
        {
            if (change != null)
            {
                SETTING.add_arr("使用済みライセンスキー|WPOPUKLUgtqhwegnksgl", change);
            }
            return SETTING.item_arr("使用済みライセンスキー|WPOPUKLUgtqhwegnksgl", err);
        }

        /// <summary>
        /// レジストリに保存しているPCの命名を返す
        /// まだ作成されていなければ生成して、レジストリに保存しそして返す
        /// 
        /// </summary>
        /// <param name="isreset">trueなら新しい命名の作成を強制＝ライセンスキー検証が失敗するようになる</param>
        /// <returns>命名</returns>
        public static string PCname(bool isreset)
        {
            if (isreset)
            {
                // The new name is two GUID strings joined. Each doubled digit or hex-letter pair
                // is then replaced by a letter outside the hex range, e.g. "00" becomes "g". The
                // replacements run in order, so a run such as "000" becomes "g0".
                string kaotan = Guid.NewGuid().ToString() + Guid.NewGuid().ToString();
                kaotan = kaotan.Replace("00", "g");
                kaotan = kaotan.Replace("11", "h");
                kaotan = kaotan.Replace("22", "j");
                kaotan = kaotan.Replace("33", "k");
                kaotan = kaotan.Replace("44", "m");
                kaotan = kaotan.Replace("55", "n");
                kaotan = kaotan.Replace("66", "o");
                kaotan = kaotan.Replace("77", "p");
                kaotan = kaotan.Replace("88", "q");
                kaotan = kaotan.Replace("99", "r");
                kaotan = kaotan.Replace("aa", "s");
                kaotan = kaotan.Replace("bb", "t");
                kaotan = kaotan.Replace("cc", "u");
                kaotan = kaotan.Replace("dd", "v");
                kaotan = kaotan.Replace("ee", "w");
                kaotan = kaotan.Replace("ff", "x");


                SETTING.add("PC命名|WOPUutp8nqgumjdxutwh", kaotan);
                // The strTOhash512 value of the name is stored beside it, so the read path below
                // can tell when the stored name no longer matches.
                SETTING.add("PC命名ハッシュ|A{``hrwukslybhnferuhno", GENERIC.STRING.strTOhash512(kaotan));
            }

            string hatukaki = SETTING.item("PC命名|WOPUutp8nqgumjdxutwh", "");            
            string hatukakihash = SETTING.item("PC命名ハッシュ|A{``hrwukslybhnferuhno", "");

            // A missing name, a missing hash or a hash that does not match the name makes the
            // method generate and store a new name; per the summary, keys issued for the old name
            // then fail.
            if (hatukaki == null || hatukaki.Length == 0 ||
                hatukakihash == null || hatukakihash.Length == 0)
            {
                return PCname(true);
            }

            if (!(GENERIC.STRING.strTOhash512(hatukaki).Equals(hatukakihash)))
            {
                return PCname(true);
            }
            else
            {
                return hatukaki;
            }
        }

        /// <summary>
        /// Returns the stored central data folder. If none is stored, reading throws, or isreset is
        /// true, the user is told and asked through an input box until an existing directory path
        /// is entered. The path is then saved and returned by re-reading it with isreset false.
        /// </summary>
        public static string Central(bool isreset)
        {
            string folder = "";
            try
            {                
                folder = SETTING.item("中央フォルダ|Snglhdlitlmeionh", "");
            }
            catch
            {

            }

            if((folder == null || folder.Equals("")) || isreset)
            {
                System.Windows.MessageBox.Show("データの保存先（中央フォルダ）を設定します。");
                // This loop only ends once an existing folder is entered; a null or non-existent
                // entry shows an error and asks again.
                while (true)
                {
                    folder = IXRETRA.WPF_GENERIC.STRING.InputBox(JalreZa.GENERIC.STRING.LANGUAGE.フォルダ名を指定してください().str(), "");

                    if (folder != null && System.IO.Directory.Exists(folder))
                    {
                        break;
                    }
                    IXRETRA.WPF_GENERIC.VOID.messageErr("", folder + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.このフォルダは存在しません().str(), true);
                }

                SETTING.add("中央フォルダ|Snglhdlitlmeionh", folder);
                return Central(false);
            }

            return folder;
        }

        #region レジストリ記録
        /// <summary>
        /// レジストリによる記録。プロジェクト内だけで使う
        /// </summary>
        public static class SETTING
        {
            /// <summary>
            /// Every value is kept under this subkey of HKEY_CURRENT_USER.
            /// </summary>
            const string KEYTEXT = "Software\\ExampleVendor\\XLSX_MATOME";

            /// <summary>
            /// Value names are textTOhash of the key repeated twice, so the key string itself is
            /// not written to the registry, and the same key always maps to the same name.
            /// </summary>
            private static string keyTOkey(string key)
            {
                return GENERIC.STRING.textTOhash(key + key);
            }

            /// <summary>
            /// Encrypts (toango true) or decrypts (false) with textTOhash of the key alone as the
            /// password, which differs from the value name made by keyTOkey; reading must use the
            /// same key string that writing used.
            /// </summary>
            private static string ataiANDango(bool toango, string key, string atai)
            {
                string result;
                string temp_key = GENERIC.STRING.textTOhash(key);
                if (toango)
                {
                    result = GENERIC.STRING.EncryptString(atai, temp_key);
                }
                else
                {
                    result = GENERIC.STRING.DecryptString(atai, temp_key);
                }
                return result;
            }

            /// <summary>
            /// notHASstring supplies a character that does not occur in the joined items. It goes
            /// between the items and once more at the end: with ',' as the separator, ["a","b"] is
            /// stored as "a,b,".
            /// </summary>
            public static void add_arr(string key, string[] atai)
            {
                char kugiri = GENERIC.STRING.notHASstring(String.Join("", atai));
                string aisu = String.Join(kugiri.ToString(), atai);
                aisu = aisu + kugiri.ToString();

                add(key, aisu);
            }

            public static string[] item_arr(string key, string[] err)
            {
                try
                {
                    string stored = item(key, "");

                    if (stored == null || stored.Length == 0)
                    {
                        return err;
                    }

                    // The last character is taken as the separator and the rest is split on it.
                    // "a,b," gives ["a","b"], and a stored lone separator gives one empty string,
                    // not an empty array.
                    string aisu = stored.Substring(0, stored.Length - 1);
                    string kguri = stored.Substring(stored.Length - 1);

                    return aisu.Split(kguri.ToCharArray());
                }
                catch
                {
                    return err;
                }
            }

            public static void add(string key, string atai)
            {
                // CreateSubKey creates the subkey if needed and opens it for writing; an existing
                // value with the same name is overwritten.
                RegistryKey hantei2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                hantei2.SetValue(keyTOkey(key), ataiANDango(true, key, atai));
                hantei2.Close();
            }

            /// <summary>
            /// Checks presence by the hashed value name only, without decrypting the value.
            /// </summary>
            public static bool containskey(string key)
            {
                RegistryKey hantei = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string scriptxt_key = keyTOkey(key);
                string[] kensa = hantei.GetValueNames();
                hantei.Close();
                return kensa.Contains(scriptxt_key);
            }

            /// <summary>
            /// Any exception returns err. This includes a missing subkey, for which OpenSubKey
            /// returns null.
            /// </summary>
            public static string item(string key, string err)
            {
                try
                {
                    RegistryKey hantei2 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KEYTEXT, false);
                    string scriptxt_key = keyTOkey(key);
                    string atai = (string)hantei2.GetValue(scriptxt_key);
                    atai = ataiANDango(false, key, atai);
                    hantei2.Close();
                    return atai;
                }
                catch
                {
                    return err;
                }
            }

            public static void remove(string key)
            {
                RegistryKey hantei2 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string scriptxt_key = keyTOkey(key);
                // Passing false to DeleteValue makes it not throw when the value is absent.
                hantei2.DeleteValue(scriptxt_key, false);
                hantei2.Close();
            }

            /// <summary>
            /// Three value keys are made with strTOhash512 from different arrangements of the key,
            /// and add hashes them again. The date is stored as its year, the whole seconds since 1
            /// January of that year, and the leftover fraction of a second scaled by int.MaxValue.
            /// For example, 2 January 00:00:01.5 stores the year, 86401 and 1073741823 (0.5 ×
            /// 2147483647, truncated).
            /// </summary>
            public static void add_date(string key, DateTime when)
            {
                string year_key = GENERIC.STRING.strTOhash512(key + key);
                string time_key = GENERIC.STRING.strTOhash512(key + year_key + key);
                string tt_key = GENERIC.STRING.strTOhash512(year_key + key + key);

                int year = when.Year;
                int time = Convert.ToInt32(Math.Truncate((when - new DateTime(when.Year, 1, 1, 0, 0, 0, 0)).TotalSeconds));
                int tento = (int)(((when - new DateTime(when.Year, 1, 1, 0, 0, 0, 0)).TotalSeconds - time) * (int.MaxValue));

                add(year_key, year.ToString());
                add(time_key, time.ToString());
                add(tt_key, tento.ToString());
            }

            /// <summary>
            /// Rebuilds the date as 1 January of the stored year plus the whole seconds plus the
            /// fraction, using the same three derived keys as add_date. When strTOint yields
            /// int.MinValue for the year, the DateTime constructor throws and err is returned.
            /// </summary>
            public static DateTime item_date(string key, DateTime err)
            {
                try
                {
                    string year_key = GENERIC.STRING.strTOhash512(key + key);
                    string time_key = GENERIC.STRING.strTOhash512(key + year_key + key);
                    string tt_key = GENERIC.STRING.strTOhash512(year_key + key + key);

                    int year = GENERIC.INTEGER.strTOint(item(year_key, ""), int.MinValue);
                    int time = GENERIC.INTEGER.strTOint(item(time_key, ""), int.MinValue);
                    int tento = GENERIC.INTEGER.strTOint(item(tt_key, ""), int.MinValue);


                    double zurasi;
                    if (tento == int.MinValue)
                    {
                        zurasi = int.MinValue;
                    }
                    else
                    {
                        zurasi = ((double)tento) / (int.MaxValue);
                    }

                    DateTime atai = new DateTime(year, 1, 1, 0, 0, 0, 0);
                    atai = atai.AddSeconds(time);
                    atai = atai.AddSeconds(zurasi);

                    return atai;
                }
                catch
                {
                    return err;
                }
            }
        }
        #endregion
    }
}
