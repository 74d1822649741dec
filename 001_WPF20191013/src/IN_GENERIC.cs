/*
 * Keeps per-user app state in the Windows registry, and stores a hash beside each value so that
 * edits made outside the app are caught. PCname creates a random machine identity once. That
 * identity is appended to the key names used by Licence_finishday and licencekey_history, so a new
 * identity starts those values afresh. After writing through SETTING, the public methods call
 * themselves to read the value back, so what they return has passed the same checks as a later
 * read. A hash mismatch or a half-missing pair deletes the values. central asks for a data folder
 * until an existing one is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using JalreZa;
using System.Windows;
using IXRETRA;

namespace ウソ元号_WPF__20191013__
{
	/// <summary>
	/// このクラスは汎用処理と変数の置き場です。
	/// </summary>
	public static class IN_GENERIC
    {
        /// <summary>
        /// 入力を省略できるファイル読み込みなどを行います
        /// </summary>
        /// <param name="rename">trueにすれば同じPCでも新しい名前を発行します</param>
        /// <param name="isdelete">trueにすれば、IDをレジストリから削除します。</param>
        /// <returns>ＰＣの名前を返します</returns>
        public static string PCname(bool rename, bool isdelete)
        {
            //レジストリに記録したキー名
            string savefile_station = "ＰＣ命名_Wl2nxpdrfPOnhi@wmxjrgx";
            // The identity and its hash sit under two separate keys, and the identity is read back
            // only when both keys exist and the hash still matches.
            string savefile_stationhash = "ＰＣ命名_:rjnfqlyivwre;dtqg34c";

            // Deleting both keys and returning an empty string leaves no identity, so the next
            // call without isdelete creates a new one.
            if (isdelete)
            {
                SETTING.remove(savefile_station);
                SETTING.remove(savefile_stationhash);
                return "";
            }

            //レジストリに読み込み
            if (!rename && SETTING.containskey(savefile_station) && SETTING.containskey(savefile_stationhash))
            {
                string PCstation = SETTING.item(savefile_station, "");
                string PCstationhash = SETTING.item(savefile_stationhash, "");

                // The hash of the stored text is recomputed and compared with the stored hash, so
                // an identity edited in the registry goes to the else branch.
                if (GENERIC.STRING.textTOhash(PCstation).Equals(PCstationhash)) {
                    // The returned name is the stored hex text with doubled pairs replaced by
                    // single letters, one replacement after another in the listed order; for
                    // example "AA3F" becomes "a3F".
                    return PCstation.Replace("AA", "a").Replace("BB", "b").Replace("CC", "c").Replace("DD", "d").Replace("EE", "e").Replace("FF", "f")
                        .Replace("11","g").Replace("22", "h").Replace("33", "i").Replace("44", "j").Replace("55", "k").Replace("66", "m").Replace("77", "n").Replace("88", "p").Replace("99", "q").Replace("00", "r");
                    //アルファベットの消失を防ぐ
                } else {
                    //改竄を感知するとレジストリを削除し再発行へ
                    SETTING.remove(savefile_station);
                    SETTING.remove(savefile_stationhash);
                    // Recursing with rename set rewrites both keys with a fresh identity and
                    // returns it.
                    return PCname(true, false);
                }
            } else
            {
                //新規発効
                byte[] vs = new byte[100];
                // 100 random bytes from the cryptographic generator become a 200-character
                // uppercase hex string, two digits per byte through the X2 format.
                System.Security.Cryptography.RNGCryptoServiceProvider rcsp = new System.Security.Cryptography.RNGCryptoServiceProvider();
                rcsp.GetBytes(vs);
                string PCstation = "";
                for (int i = 0; i <= vs.Length - 1; i++)
                {
                    PCstation += string.Format("{0:X2}", vs[i]);
                }

                string PCstationhash = GENERIC.STRING.textTOhash(PCstation);

                //書き込みレジストリ
                SETTING.add(savefile_station, PCstation);
                SETTING.add(savefile_stationhash, PCstationhash);

                // The new keys are read back through the branch above, so a new identity is
                // returned in the same collapsed form as a stored one.
                return PCname(false, false);
            }
        }

        /// <summary>
        /// ライセンスの日付を取得します。
        /// </summary>
        /// <param name="plusdays">プラス日数</param>
        /// <param name="delete">trueならレジストリ上のライセンス情報を削除し、deleteがないときの挙動で取得する。</param>
        /// <returns></returns>
        public static DateTime Licence_finishday(int plusdays,bool delete)
        {
            // Both key names end with the current identity, so a regenerated identity cannot see
            // an earlier expiry date.
            string savefile_date = "ライセンス最終日|wcgert" + IN_GENERIC.PCname(false,false);
            string savefile_datehash = "ライセンス最終日|+*tnqcglhdq" + IN_GENERIC.PCname(false, false);

            if (delete)
            {
                SETTING.remove(savefile_date);
                SETTING.remove(savefile_datehash);
                // After deleting, the method recurses with zero days, so a plusdays value passed
                // together with delete is not added, and the result is the default date.
                return Licence_finishday(0, false);
            }

            //レジストリから読み込み
            string finish = "";
            string finishhash = "";
            if(SETTING.containskey(savefile_date) && SETTING.containskey(savefile_datehash))
            {
                finish = SETTING.item(savefile_date, "");
                finishhash = SETTING.item(savefile_datehash, "");
            }

            //返却値に入れる期日
            DateTime return_finishdate;
            // An empty or unreadable value falls back to 24 hours before now, so with no licence
            // stored the returned day is yesterday, which is already past.
            if (finish != null && !finish.Equals("") && finishhash != null && !finishhash.Equals(""))
            {
                // A stored date whose hash no longer matches gets the same default as a missing
                // one.
                if (GENERIC.STRING.textTOhash(finish).Equals(finishhash))
                {
                    //取得正常
                    return_finishdate = GENERIC.DATETIME.strTOdate(finish, DateTime.Now - new TimeSpan(24, 0, 0));
                } else
                {
                    //期日改竄あり
                    return_finishdate = DateTime.Now - new TimeSpan(24, 0, 0);
                }
            } else
            {
                //期日未取得
                return_finishdate = DateTime.Now - new TimeSpan(24, 0, 0);
            }

            // Whole days are added to the date just read, not to today; with nothing stored and
            // plusdays 30, yesterday plus 30 days is 29 days from now. The sum is saved as
            // ToString text with its hash, and the recursive call reads it back through parsing
            // and the hash check.
            if (1 <= plusdays)
            {
                return_finishdate += new TimeSpan(24 * plusdays, 0, 0);
                string finishdate = return_finishdate.ToString();
                string finishdatehash = GENERIC.STRING.textTOhash(finishdate);
                SETTING.add(savefile_date, finishdate);
                SETTING.add(savefile_datehash, finishdatehash);
                return Licence_finishday(0, false);
            }

            // The time is moved to 23:59:59, so the licence runs to the end of its last day; a
            // stored 10:15 gives 23:59:59 on the same date.
            return_finishdate = new DateTime(return_finishdate.Year, return_finishdate.Month, return_finishdate.Day, 23, 59, 59);

            return return_finishdate;
        }

        /// <summary>
        /// ライセンスキー入力時に入力したライセンスキーをレジストリに覚えておく。
        /// </summary>
        /// <param name="HStext">入力したライセンスキー。nullなら処理を行いません。</param>
        /// <returns></returns>
        public static List<string> licencekey_history(string HStext, List<string> err)
        {
            
            // These key names include the identity, and the stored list is also encrypted with the
            // identity as its key.
            string savefile_licence = "ライセンスキー入力履歴|.,cbghfehhalnq" + IN_GENERIC.PCname(false, false);
            string savefile_licencehash = "ライセンスキー入力履歴|L+Njqwgetdntdxgn" + IN_GENERIC.PCname(false, false);

            try
            {
                //レジストリから読み込み
                string finish = "";
                string finishhash = "";
                if (SETTING.containskey(savefile_licence) && SETTING.containskey(savefile_licencehash))
                {
                    finish = SETTING.item(savefile_licence, "");
                    finishhash = SETTING.item(savefile_licencehash, "");
                }

                //片方だけあってもう片方がない
                if (!((finish == null || finish.Equals("")) && (finishhash == null || finishhash.Equals(""))))
                {
                    //レジストリ改竄
                    if ((finish == null || finish.Equals("")) || (finishhash == null || finishhash.Equals("")))
                    {
                        // At this point exactly one of the two strings is empty, which is treated
                        // as tampering: the licence date is deleted as well, and the recursion
                        // with null returns an empty list.
                        Licence_finishday(0, true);
                        SETTING.remove(savefile_licence);
                        SETTING.remove(savefile_licencehash);

                        return licencekey_history(null, err);
                    }
                }

                //ハッシュから改竄気づく
                if (finish != null && !finish.Equals("") &&
                    !GENERIC.STRING.textTOhash(finish).Equals(finishhash))
                {
                    // A hash mismatch is handled the same way: the licence date and the history
                    // are deleted, and the method starts over with an empty history.
                    Licence_finishday(0, true);
                    SETTING.remove(savefile_licence);
                    SETTING.remove(savefile_licencehash);

                    return licencekey_history(null, err);
                }


                //配列に入れていく
                List<string> finishls = new List<string>();
                if (finish != null && !finish.Equals(""))
                {
                    string text = GENERIC.STRING.DecryptString(finish, IN_GENERIC.PCname(false, false));
                    // The first character of the decrypted text is the separator, and the rest is
                    // split on it; "|A|B" gives ["A", "B"].
                    string stb = text.Substring(0, 1);
                    string[] finishary = text.Substring(1).Split(stb.ToCharArray());

                    for (int i = 0; i <= finishary.Length - 1; i++)
                    {
                        try
                        {
                            finishls.Add(finishary[i]);
                        }
                        catch { }
                    }
                }

                //保存処理
                if (HStext != null && !HStext.Equals(""))
                {
                    // A non-empty key is appended even if it is already in the list, and the whole
                    // list is then rewritten.
                    finishls.Add(HStext);
                }
                if (HStext != null && !HStext.Equals(""))
                {
                    string[] finishary = finishls.ToArray();
                    // The separator char comes from notHASstring and is written as the first
                    // character, which is exactly what the reading step takes as the separator.
                    char stb = GENERIC.STRING.notHASstring(string.Join("", finishary));
                    string SaveText = GENERIC.STRING.EncryptString(stb + string.Join(stb.ToString(), finishary), IN_GENERIC.PCname(false, false));
                    string SaveTextHash = GENERIC.STRING.textTOhash(SaveText);

                    SETTING.add(savefile_licence, SaveText);
                    SETTING.add(savefile_licencehash, SaveTextHash);

                    // Recursing with an empty string adds nothing and returns the list as it was
                    // just stored and read back.
                    return licencekey_history("", err);
                }

                // With HStext null or empty, nothing is written and the current list is returned;
                // on an empty registry that is an empty list.
                return finishls;
            }
            catch
            {
                // Any exception while reading, decrypting or saving returns the caller's err list
                // instead.
                return err;
            }
        }

        /// <summary>
        /// 中央フォルダを返します
        /// </summary>
        /// <returns></returns>
        public static string central(bool isreset)
        {
            string savefile_central = "中央フォルダ|Snglhdlitlmeionh";

            string returnfilepath = "";

            try
            {
                returnfilepath = SETTING.item(savefile_central, "");

            } catch { }

            // An empty path or isreset starts the prompt; otherwise the stored path is returned
            // without checking that it still exists.
            if (returnfilepath == null || returnfilepath.Equals("") || isreset)
            {

                System.Windows.MessageBox.Show("データの保存先（中央フォルダ）を設定します。","");

                string dialog_selectpath;
                //正常に選択されるまでループ
                while (true)
                {
                    dialog_selectpath = WPF_GENERIC.STRING.InputBox(GENERIC.STRING.LANGUAGE.フォルダ名を指定してください().str(), "");
                    // Only a non-null path to an existing directory ends the loop; any other input
                    // shows a warning and prompts again, and the loop has no other exit.
                    if (dialog_selectpath != null && System.IO.Directory.Exists(dialog_selectpath))
                    {
                        break;
                    } else
                    {
                        System.Windows.MessageBox.Show(GENERIC.STRING.LANGUAGE.このフォルダは存在しません().str(),"",MessageBoxButton.OK,MessageBoxImage.Exclamation);
                    }
                }

                SETTING.add(savefile_central, dialog_selectpath);
                // The path is read back from the stored value, so the returned path is the one
                // that was saved.
                return central(false);
            }
            else
            {
                return returnfilepath;
            }
        }

        //レジストリ書き込み
        public static class SETTING
        {
            //保存用のキー名
            const string KEYTEXT = "Software\\examplevendor\\usoera";

            //キーの値を変換する関数
            private static string keyTOkey(string key)
            {
                // The value name is the hash of the key written twice; key "k" is stored under the
                // hash of "kk", so the plain key never appears as a value name.
                return GENERIC.STRING.textTOhash(key + key);
            }

            //値を暗号化/復号化する機能
            private static string ataiANDango(bool toango, string key, string atai)
            {
                string RETURN;

                // The encryption key is the hash of the plain key name, so each value is encrypted
                // with its own key and needs the same name to be decrypted.
                string ANGKEY = GENERIC.STRING.textTOhash(key);

                if (toango)
                {
                    //暗号化
                    RETURN = GENERIC.STRING.EncryptString(atai, ANGKEY);
                }
                else
                {
                    //復号化
                    RETURN = GENERIC.STRING.DecryptString(atai, ANGKEY);
                }

                return RETURN;
            }

            public static void add(string key, string atai)
            {
                // All values live under one subkey of HKEY_CURRENT_USER, which is created on the
                // first write.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                rk.SetValue(keyTOkey(key), ataiANDango(true, key, atai));
                rk.Close();
            }
            public static bool containskey(string key)
            {
                // CreateSubKey also creates the subkey if it is absent, so GetValueNames works on
                // a first run.
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string NEWKEY = keyTOkey(key);
                string[] sk = rk.GetValueNames();
                rk.Close();
                return (sk.Contains(NEWKEY));
            }

            public static string item(string key, string err)
            {
                try
                {
                    // The subkey is opened read-only; if it is missing, rk is null and the
                    // resulting exception returns err.
                    Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KEYTEXT, false);
                    string NEWKEY = keyTOkey(key);
                    string RETURN = (string)rk.GetValue(NEWKEY);
                    RETURN = ataiANDango(false, key, RETURN);
                    rk.Close();
                    return RETURN;
                }
                catch
                {
                    return err;
                }
            }
            public static void remove(string key)
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEYTEXT);
                string NEWKEY = keyTOkey(key);
                // With throwOnMissingValue false, removing an absent key does nothing.
                rk.DeleteValue(NEWKEY, false);
                rk.Close();
            }
        }
    }
}
