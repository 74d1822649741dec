/*
 * Keeps the app's per-user state in one registry subkey under HKEY_CURRENT_USER and builds a trial
 * licence on top of it. SETTING stores each entry under a hashed value name with an encrypted
 * value. PCname creates, then returns, a random per-install identifier. Licence_finishday and
 * licencekey_history store the licence end and the list of entered keys under names suffixed with
 * that identifier, each paired with a hash entry that must match or the data is reset. licensekey
 * packs a name hash, an entry day and a day count into one encrypted string and reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;

namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public static class IN_GENERIC {
        public static class SETTING {
            private const string KEYTEXT = @"Software\example_vendor\Body fat percentage, BMI calculation and backward_From201901";
            /// <summary>
            /// Value names are a hash of the key written twice, so the registry shows no readable
            /// key names; the same key always maps to the same name.
            /// </summary>
            private static string keyTOkey(string key) => JalreZa.GENERIC.STRING.textTOhash(key + key);
            /// <summary>
            /// toango true encrypts atai and false decrypts it; both directions use the hash of the
            /// plain key as the password, so reading needs the key the value was stored under.
            /// </summary>
            private static string ataiANDango(bool toango, string key, string atai) {
                if (toango) {
                    return JalreZa.GENERIC.STRING.EncryptString(atai, JalreZa.GENERIC.STRING.textTOhash(key));
                } else {
                    return JalreZa.GENERIC.STRING.DecryptString(atai, JalreZa.GENERIC.STRING.textTOhash(key));
                }
            }
            public static void add(string key, string atai) {
                // CreateSubKey opens the subkey or creates it when missing, so the first write
                // works on a fresh profile.
                Microsoft.Win32.RegistryKey o = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                o.SetValue(keyTOkey(key), ataiANDango(true, key, atai));
                o.Close();
            }
            /// <summary>
            /// Checks only that the hashed name exists, not that its value decrypts.
            /// </summary>
            public static bool containskey(string key) {
                Microsoft.Win32.RegistryKey o = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string key_hash = keyTOkey(key);
                string[] names = o.GetValueNames();
                o.Close();
                return names.Contains(key_hash);
            }

            public static string item(string key, string err) {
                try {
                    // Read-only open; a missing subkey leaves o null so the next call throws, and
                    // that or any other exception returns err.
                    Microsoft.Win32.RegistryKey o = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KEYTEXT, false);
                    string key_hash = keyTOkey(key);
                    string str = (string)o.GetValue(key_hash);
                    str = ataiANDango(false, key, str);
                    o.Close();
                    return str;
                } catch {
                    return err;
                }
            }
            public static void remove(string key) {
                Microsoft.Win32.RegistryKey o = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string key_hash = keyTOkey(key);
                // throwOnMissingValue is false, so removing an absent entry is not an error.
                o.DeleteValue(key_hash, false);
                o.Close();
            }
        }
        /// <summary>
        /// Returns the per-install identifier, creating it on first use; isdelete clears it and
        /// returns an empty string, and rename true skips the read and stores a fresh one.
        /// </summary>
        public static string PCname(bool rename, bool isdelete) {
            string sysname = @"ＰＣ命名_WPOnhi@wmxjrgx";
            string hashkey = @"ＰＣ命名_:rjnfqlyivg34c";

            if (isdelete) {
                SETTING.remove(sysname);
                SETTING.remove(hashkey);
                return "";
            }

            /* 現在の名前で確認する */
            if (rename == false && SETTING.containskey(sysname) && SETTING.containskey(hashkey)) {
                // Reached only when rename is false and both entries exist; the stored value must
                // hash to the stored hash before it is used.
                string sys = SETTING.item(sysname, "");
                string hash = SETTING.item(hashkey, "");
                if (JalreZa.GENERIC.STRING.textTOhash(sys).Equals(hash)) {
                    // Folds each listed doubled pair into one letter, rule by rule over the whole
                    // string, e.g. AA11FF becomes agf; pairs not listed, such as 1A, stay as they
                    // are.
                    return sys
                        .Replace("AA", "a")
                        .Replace("BB", "b")
                        .Replace("CC", "c")
                        .Replace("DD", "d")
                        .Replace("EE", "e")
                        .Replace("FF", "f")
                        .Replace("11", "g")
                        .Replace("22", "h")
                        .Replace("33", "i")
                        .Replace("44", "j")
                        .Replace("55", "k")
                        .Replace("66", "m")
                        .Replace("77", "n")
                        .Replace("88", "p")
                        .Replace("99", "q")
                        .Replace("00", "r");
                } else {
                    // A mismatch discards both entries and forces a new identifier, so every
                    // suffixed entry written under the old one is no longer found.
                    SETTING.remove(sysname);
                    SETTING.remove(hashkey);
                    return PCname(true, false);
                }
            }

            /* 新しい名前を取得する */
            byte[] intkd = new byte[100];
            // 100 random bytes from the cryptographic generator become 200 uppercase hex digits
            // below.
            new RNGCryptoServiceProvider().GetBytes(intkd);

            string kdtex = "";
            for (int i = 0; i <= (intkd.Length - 1); i++) {
                // {0:X2} writes each byte as two digits, so 10 becomes 0A.
                kdtex += String.Format("{0:X2}", intkd[i]);
            }
            string kdtexhash = JalreZa.GENERIC.STRING.textTOhash(kdtex);
            // Value and hash are stored together so the check above can detect a changed or
            // partial entry.
            SETTING.add(sysname, kdtex);
            SETTING.add(hashkey, kdtexhash);

            // Re-reads through the check path so the caller gets the folded form, not the raw hex.
            return PCname(false, false);
        }
        /// <summary>
        /// Returns the licence end as 23:59:59 of its day; plusdays of 1 or more extends it and
        /// stores the result, and delete clears it first.
        /// </summary>
        public static DateTime Licence_finishday(int plusdays, bool delete) {
            // Names carry the identifier, so a new identifier starts with no stored end.
            string endday_name = @"ライセンス最終日|wcgert" + PCname(false, false);
            string endday_hashkey = @"ライセンス最終日|+*tnqcglhdq" + PCname(false, false);
            if (delete) {
                SETTING.remove(endday_name);
                SETTING.remove(endday_hashkey);
                // With nothing stored, the recursion yields yesterday at 23:59:59, which is
                // already past.
                return Licence_finishday(0, false);
            }

            string sys = "";
            string hash = "";
            if (SETTING.containskey(endday_name) && SETTING.containskey(endday_hashkey)) {
                sys = SETTING.item(endday_name, "");
                hash = SETTING.item(endday_hashkey, "");
            }

            DateTime endday;

            if ((sys != null && !sys.Equals(""))
                && (hash != null && !hash.Equals(""))) {

                if (JalreZa.GENERIC.STRING.textTOhash(sys).Equals(hash)) {
                    // Yesterday at this time is also the fallback when the stored text does not
                    // parse.
                    endday = JalreZa.GENERIC.DATETIME.strTOdate(sys, (DateTime.Now - (new TimeSpan(24, 0, 0))));
                }
                else {
                    endday = (DateTime.Now - (new TimeSpan(24, 0, 0)));
                }
            }
            else {
                endday = (DateTime.Now - (new TimeSpan(24, 0, 0)));
            }

            // Extends from the stored end when it was valid, even one in the past, otherwise from
            // this time yesterday; e.g. no entry and plusdays 30 lands 29 days from now, which is
            // stored with its hash and re-read to get the normalized value.
            if (1 <= plusdays) {
                endday += new TimeSpan(24 * plusdays, 0, 0);
                string daytext = endday.ToString();
                string hashtext = JalreZa.GENERIC.STRING.textTOhash(daytext);
                IN_GENERIC.SETTING.add(endday_name, daytext);
                IN_GENERIC.SETTING.add(endday_hashkey, hashtext);

                return Licence_finishday(0, false);
            }
            // Keeps the date and sets the time to 23:59:59, so the licence lasts through its whole
            // last day.
            endday = new DateTime(endday.Year, endday.Month, endday.Day, 23, 59, 59);

            return endday;
        }

        /// <summary>
        /// Licence key payload: a hash of the identifier, the day by which it must be entered, and
        /// the days it adds; add or fromString must fill it before the other members are used.
        /// </summary>
        public class licensekey {
            private string p_PCnamehash;
            private DateTime p_inputday;
            private int p_days;

            private const int PCNAME_HASH = 0;
            private const int INPUTDAY_MONTH = 1;
            private const int INPUTDAY_DAY = 2;
            private const int INPUTDAY_YEARCALC = 3;
            /// <summary>
            /// Indexes 4 and 6 are never filled, so they stay null and join as empty fields;
            /// fromString reads only the filled slots.
            /// </summary>
            private const int DAYS = 5;
            private const int COUNT = 7;

            private const string ANGOKEY = @"<LICENSE_KEY_PASSPHRASE>";

            public void add(string PCname, DateTime inputday, int days) {
                p_PCnamehash = JalreZa.GENERIC.STRING.strTOhash512(PCname);
                p_inputday = inputday;
                p_days = days;
            }

            public string information() => 
                "本ライセンスキーは、"
                    + finishday().ToString() + "までに入力することにより、"
                    + "ライセンスの有効期限を" + p_days + "日間延長します。"
                    + "（ライセンスが存在しない場合は、入力日を１日目とした" + p_days + "日間のライセンスとなります）";

            /// <summary>
            /// Compares hashes, since the key holds only strTOhash512 of the name given to add.
            /// </summary>
            public bool PCnamecheck(string HSpcname) => JalreZa.GENERIC.STRING.strTOhash512(HSpcname).Equals(p_PCnamehash);

            /// <summary>
            /// End of the entry day, the deadline named in the information text.
            /// </summary>
            public DateTime finishday() => new DateTime(p_inputday.Year, p_inputday.Month, p_inputday.Day, 23, 59, 59);


            public int days() => p_days;

            public string toString() {
                string[] str = new string[COUNT];
                str[PCNAME_HASH] = p_PCnamehash;
                str[INPUTDAY_DAY] = p_inputday.Day.ToString();
                str[INPUTDAY_MONTH] = p_inputday.Month.ToString();
                // The year is stored minus month plus day; with month 3 and day 4 the field is the
                // year less 7, and fromString adds the 7 back.
                str[INPUTDAY_YEARCALC] = (p_inputday.Year - (p_inputday.Month + p_inputday.Day)).ToString();
                str[DAYS] = p_days.ToString();

                // The separator comes from notHASstring over the joined fields and is written
                // first, so the reader learns it from the decrypted text.
                char kugirimozi = JalreZa.GENERIC.STRING.notHASstring(string.Join("", str));
                // Encrypted with the fixed ANGOKEY rather than a per-machine password, so any
                // install can decrypt it; the binding to one identifier rests on p_PCnamehash.
                return JalreZa.GENERIC.STRING.EncryptString(
                    kugirimozi.ToString() + string.Join(kugirimozi.ToString(), str),
                    ANGOKEY);
            }

            /// <summary>
            /// Fields are assigned only after every part has parsed, so a false result leaves the
            /// object as it was.
            /// </summary>
            public bool fromString(string HStext) {
                try {
                    string decstr = JalreZa.GENERIC.STRING.DecryptString(HStext, ANGOKEY);

                    string kugirimi = decstr.Substring(0, 1);
                    string str = decstr.Substring(1);
                    string[] strAR = str.Split(kugirimi.ToCharArray());

                    string HSpcnamehash = strAR[PCNAME_HASH];
                    // int.MinValue marks a field that would not parse.
                    int HSday_day = JalreZa.GENERIC.INTEGER.strTOint(strAR[INPUTDAY_DAY], int.MinValue);
                    int HSday_month = JalreZa.GENERIC.INTEGER.strTOint(strAR[INPUTDAY_MONTH], int.MinValue);
                    int HSday_yearcalc = JalreZa.GENERIC.INTEGER.strTOint(strAR[INPUTDAY_YEARCALC], int.MinValue);
                    int HSdays = JalreZa.GENERIC.INTEGER.strTOint(strAR[DAYS], int.MinValue);

                    if ((HSday_day == int.MinValue) || (HSday_month == int.MinValue)
                        || (HSday_yearcalc == int.MinValue) || (HSdays == int.MinValue)) {
                        return false;
                    }

                    // Rebuilds the year from the offset written by toString; an impossible month
                    // or day throws here and ends in the catch.
                    DateTime HSday = new DateTime(HSday_yearcalc + (HSday_month + HSday_day), HSday_month, HSday_day);

                    p_days = HSdays;
                    p_inputday = HSday;
                    p_PCnamehash = HSpcnamehash;
                    return true;
                } catch {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the stored list of entered keys, first appending HStext when it is non-empty;
        /// any exception returns err.
        /// </summary>
        public static List<string> licencekey_history(string HStext, List<string> err) {
            string hist_name = @"ライセンスキー入力履歴|.,cbghalnq" + IN_GENERIC.PCname(false, false);
            string hist_hash = @"ライセンスキー入力履歴|L+Njqtdxgn" + IN_GENERIC.PCname(false, false);

            try {
                string namehist = "";
                string hashhist = "";
                if (IN_GENERIC.SETTING.containskey(hist_name) && IN_GENERIC.SETTING.containskey(hist_hash)) {
                    namehist = IN_GENERIC.SETTING.item(hist_name, "");
                    hashhist = IN_GENERIC.SETTING.item(hist_hash, "");
                }

                // Exactly one of the pair being non-empty is treated like a hash mismatch: the
                // licence end and the history are wiped and the recursion returns an empty list.
                if (((namehist != null && !namehist.Equals("")) || (hashhist != null && !hashhist.Equals("")))
                    && ((namehist == null || namehist.Equals("")) || (hashhist == null || hashhist.Equals("")))) {
                    IN_GENERIC.Licence_finishday(0, true);
                    IN_GENERIC.SETTING.remove(hist_name);
                    IN_GENERIC.SETTING.remove(hist_hash);
                    return licencekey_history(null, err);
                }
                // A hash mismatch resets the same way, so a bad history also cancels the stored
                // licence end.
                if (namehist != null && !namehist.Equals("")) {
                    string hashhist2 = JalreZa.GENERIC.STRING.textTOhash(namehist);
                    if (!hashhist2.Equals(hashhist)) {
                        IN_GENERIC.Licence_finishday(0, true);
                        IN_GENERIC.SETTING.remove(hist_name);
                        IN_GENERIC.SETTING.remove(hist_hash);

                        return licencekey_history(null, err);
                    }
                }

                List<string> rethist = new List<string>();

                if (namehist != null && !namehist.Equals("")) {
                    // The identifier serves as the password here; as in licensekey, the first
                    // decrypted character is the separator.
                    string strall = JalreZa.GENERIC.STRING.DecryptString(namehist, IN_GENERIC.PCname(false, false));
                    string kugi_moz = strall.Substring(0, 1);
                    string str = strall.Substring(1);

                    string[] strAR = str.Split(kugi_moz.ToCharArray());
                    for (int i = 0; i <= strAR.Length - 1; i++) {
                        try {
                            rethist.Add(strAR[i]);
                        } catch { }
                    }
                }

                if (HStext != null && !HStext.Equals("")) {
                    rethist.Add(HStext);
                }

                // The whole list, new entry last, is re-encrypted with a freshly chosen separator
                // and stored with its hash; the call with an empty string then re-reads and
                // returns what was stored.
                if (HStext != null && !HStext.Equals("")) {
                    var strar_new = rethist.ToArray();

                    char kugi_moz = JalreZa.GENERIC.STRING.notHASstring(string.Join("", strar_new));

                    string sysval2 = JalreZa.GENERIC.STRING.EncryptString(
                        kugi_moz.ToString() + string.Join(kugi_moz.ToString(), strar_new),
                        IN_GENERIC.PCname(false, false));
                    string sysval2_hash = JalreZa.GENERIC.STRING.textTOhash(sysval2);

                    IN_GENERIC.SETTING.add(hist_name, sysval2);
                    IN_GENERIC.SETTING.add(hist_hash, sysval2_hash);
                    return licencekey_history("", err);
                }
                return rethist;
            }
            catch {
                return err;
            }
        }
    }
}
