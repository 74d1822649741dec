/*
 * Keeps small pieces of per-user state in the Windows registry and builds a few higher-level
 * values on top of them. Every read and write goes through SETTING, which hashes each key string
 * into a value name and encrypts each value with a key derived from the same string, so the plain
 * key strings are not written to the registry. PCname, license_lastday, license_usedkeys and
 * CENTRAL each create or repair their entry on first use, write it through SETTING.add and then
 * return what SETTING.item reads back, usually by calling themselves once more. Changing any
 * quoted key string makes the data stored under the old string unreachable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

using System.IO;





namespace エアロビ_メッツ_WPF__20190825__
{
    /// <summary>
    /// レジストリ こっそり格納系
    /// </summary>
    public static class IN_GENERIC
    {
        //＝＝＝＝＝ライセンス系＝＝＝＝＝

        //　PC命名。PC名をログに使いたくないので、代わりの名前を作って格納する
        public static string PCname(bool isreset)
        {
            // With isreset true a new random name, two GUIDs joined by a hyphen, is stored
            // together with its strTOhash512 hash, and the hash lets later calls detect a name
            // that no longer matches.
            if (isreset)
            {
                //GUIDを二つ重ねて
                string gg =
                    Guid.NewGuid().ToString()

                    + "-"

                    + Guid.NewGuid().ToString();


                string gg_h = JalreZa.GENERIC.STRING.strTOhash512(gg);


                IN_GENERIC.SETTING.add(
                    "PC命名|()hsrzj;5qocv",
                    gg
                    );
                IN_GENERIC.SETTING.add(
                    "PC命名ハッシュ|fexsktngx;srt;co fwah",
                    gg_h
                    );
            }


            //格納されたPC命名名とPC命名ハッシュ
            string hs_name;
            string hs_hash;

            //格納されている物を再取得する
            hs_name =
                IN_GENERIC.SETTING.item(
                    "PC命名|()hsrzj;5qocv", ""
                    );
            // item is given "" as its error value, so a missing subkey, a missing value or a
            // failed decryption arrives here as an empty string; null is checked as well.
            hs_hash =
                IN_GENERIC.SETTING.item(
                    "PC命名ハッシュ|fexsktngx;srt;co fwah", ""
                    );


            //nullのときは再起動
            if (hs_name == null || hs_hash == null)
            {
                // The recursive call with true writes a new pair before reading, so a missing
                // entry is replaced rather than reported to the caller.
                return PCname(true);
            }
            //空のときは再起動
            else if (hs_name.Equals("") || hs_hash.Equals(""))
            {
                return PCname(true);
            }
            //hsnameとhshashが違っていたとき
            else if
                (!JalreZa.GENERIC.STRING.strTOhash512(hs_name).Equals(hs_hash))
            {
                // The stored name is returned only when hashing it again reproduces the stored
                // hash; on a mismatch both entries are replaced, so the caller can receive a
                // different name than in earlier runs.
                return PCname(true);
            }
            else
            {
                return hs_name;
            }
        }

        //　ライセンスキー最終日

        //・まず、最終日の格納があるはず。なければ昨日にしとく
        //・格納されている最終日の値を取ってくる
        //・取ってこれたら、それをDATETIMEの値に変えて渡してあげる
        //・取ってこれなかったら、昨日の日付を渡す
        //・引数が0でなければ、その日数だけ最終日を増やす
        public static DateTime license_lastday(int adddays)
        {
            // The fallback is the end of the previous day: at any time on a given day, yesterday
            // is the day before at 23:59:59, which is already earlier than DateTime.Now.
            DateTime rearyday = DateTime.Now;

            //初期値は昨日の日付
            DateTime yesterday =
                new DateTime(rearyday.Year, rearyday.Month, rearyday.Day, 23, 59, 59).AddDays(-1);

            // The entry is seeded only when absent, in the same yyyyMMddHHmmss form that is parsed
            // back below.
            if (!IN_GENERIC.SETTING.containskey("ライセンスキー最終日|IHyjeahdobwxgf"))
            {
                IN_GENERIC.SETTING.add("ライセンスキー最終日|IHyjeahdobwxgf"
                    , yesterday.ToString("yyyyMMddHHmmss")
                    );
            }

            //最終日
            DateTime lastday = yesterday;
            // If the stored text cannot be read or parsed, lastday stays at the yesterday fallback
            // without any message.
            try
            {
                lastday =
                    JalreZa.GENERIC.DATETIME.eightnumberTOdatetime
                    (IN_GENERIC.SETTING.item("ライセンスキー最終日|IHyjeahdobwxgf", ""));
            }
            catch
            {

            }



            //加算するときは加算してから再起動
            if (adddays != 0)
            {
                // Days are added to the stored value, not to today; with the fallback and adddays
                // 30, the new last day is 29 days after today at 23:59:59.
                lastday = lastday.AddDays(adddays);

                IN_GENERIC.SETTING.add("ライセンスキー最終日|IHyjeahdobwxgf",
                    lastday.ToString("yyyyMMddHHmmss"));

                // Re-reading with 0 returns what was actually stored and parsed back, rather than
                // the in-memory sum.
                return license_lastday(0);
            }

            return lastday;

        }

        //使用済みライセンスキー
        //・使用済みライセンスキーの配列を用意する
        //　（引数があれば、それを格納してから配列を取り直す）
        public static List<string> license_usedkeys(string HSlicensekey)
        {
            List<string> usedkeys;  //格納先

            //格納されているか
            string usedkeys_text = IN_GENERIC.SETTING.item("使用済みライセンスキー|W;xdrpifrwc", "");

            //レジストリから配列に分解する
            if (usedkeys_text == null || usedkeys_text.Equals(""))
            {
                usedkeys = new List<string>();  //無かった場合の対応
            }
            else
            {
                //本文の最後の文字を区切り文字として、分割して配列に入れる
                string notHA_text = usedkeys_text.Substring(usedkeys_text.Length - 1);
                // The last character of the stored text is the separator: keys AB and CD saved
                // with | become AB|CD|, the final | is taken as the separator and stripped, and
                // splitting AB|CD gives the two keys.
                usedkeys = usedkeys_text.Substring(0, usedkeys_text.Length-1).Split(notHA_text.ToCharArray()).ToList();
            }

            //キーが入力されている時（空白以外のダメなキー）
            if (!(HSlicensekey == null || HSlicensekey.Equals("")))
            {
                // A null or empty argument only reads the list; anything else is appended, even a
                // key already present, so duplicates are kept.
                usedkeys.Add(HSlicensekey);  //記憶リストに指定のキーを格納する

                //レジストリに保存する
                
                    char kr = JalreZa.GENERIC.STRING.notHASstring(string.Join("", usedkeys.ToArray()));

                    // The separator is chosen anew on every save from characters absent in all the
                    // keys joined together, so it can differ between saves; storing it as the
                    // trailing character lets the reader find it without knowing it in advance.
                    string usedkeys_text_new = string.Join(kr.ToString(), usedkeys.ToArray()) + kr.ToString();  //本文中にない文字で繋げて保存する
                      IN_GENERIC.SETTING.add("使用済みライセンスキー|W;xdrpifrwc", usedkeys_text_new);



                    //値が格納されている事を確認して、
                    return license_usedkeys("");  //再び配列に入れて確認する
            }

            return usedkeys;
        }

        //中央フォルダ 一つのフォルダを各PCに持たせて、それをつなげて使う用
        public static string CENTRAL(bool isreset)
        {


            //格納場所を探す
            string folder = "";
            // Any failure while reading leaves folder empty, which leads into the prompt below.
            try
            {
                folder =
                    IN_GENERIC.SETTING.item("中央フォルダ|Snglhdlitlmeionh", "");
            }
            catch
            {

            }

            if
                ((folder == null || folder.Equals("")) || isreset
                )
            {
                MessageBox.Show("データの保存先（中央フォルダ）を設定します。");

                string selectpath;

                // The prompt repeats until the entered path names an existing directory; only then
                // is it stored.
                while (true)
                {
                    selectpath = IXRETRA.WPF_GENERIC.STRING.InputBox(JalreZa.GENERIC.STRING.LANGUAGE.フォルダ名を指定してください().str(), "");

                    if (selectpath != null && Directory.Exists(selectpath))
                    {
                        break;
                    }

                    MessageBox.Show(JalreZa.GENERIC.STRING.LANGUAGE.このフォルダは存在しません().str()
                        , "", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                // The recursive call with false returns the path as read back through SETTING, so
                // the caller gets the stored value.
                IN_GENERIC.SETTING.add("中央フォルダ|Snglhdlitlmeionh", selectpath);


                //もう一度調べる
                return CENTRAL(false);
            }

            return folder;
        }


        //=================================================



        //＝＝＝＝＝　特異品　＝＝＝＝＝

        //　レジストリ
        public static class SETTING
        {
            /// <summary>
            /// All settings live as values under this single subkey of HKEY_CURRENT_USER, so they
            /// are kept per Windows user.
            /// </summary>
            const string KEYTEXT = "Software\\examplemaker\\" + "AERO_METS201903";

            //変数名の変換
            static string keyTOkey(string key)
            {
                // The key is doubled before hashing, so the value name differs from the
                // textTOhash(key) that ataiANDango uses as the cipher key.
                return JalreZa.GENERIC.STRING.textTOhash(key + key);
            }

            //値の変換
            static string ataiANDango(bool toango, string key, string atai)
            {
                string returnString;

                // The cipher key comes from the setting's own key string, so decrypting a value
                // needs the same key string that was passed to add.
                string 上位 =
                    JalreZa.GENERIC.STRING.textTOhash(key);

                //暗号化
                if (toango)
                {
                    returnString = JalreZa.GENERIC.STRING.EncryptString(atai, 上位);
                }


                //復号
                else
                {
                    returnString = JalreZa.GENERIC.STRING.DecryptString(atai, 上位);
                }

                return returnString;
            }

            //レジストリ保存
            public static void add(string key, string atai)
            {
                //記憶用のキー
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(KEYTEXT);

                //レジストリに保存
                rk.SetValue(keyTOkey(key), ataiANDango(true, key, atai));

                //閉じる
                rk.Close();
            }

            //存在確認
            public static bool containskey(string key)
            {
                //記憶用のキー
                RegistryKey readkey = Registry.CurrentUser.CreateSubKey(KEYTEXT);

                string key_hs = keyTOkey(key);

                // Value names are collected before the key is closed; the check compares hashed
                // names only, so it reports presence without decrypting the value.
                var valuenames = readkey.GetValueNames();

                //閉じる
                readkey.Close();



                //存在確認
                return valuenames.Contains(key_hs);
            }

            //指定したKEYで項目を読む
            public static string item(string key, string err)
            {
                // Any failure, including a missing subkey (OpenSubKey then returns null), a
                // missing value or a failed decryption, returns err instead of throwing.
                try
                {
                    //検索
                    RegistryKey readkey = Registry.CurrentUser.OpenSubKey(KEYTEXT, false);

                    string key_hs = keyTOkey(key);

                    string atai = (string)readkey.GetValue(key_hs);

                    atai = ataiANDango(false, key, atai);

                    readkey.Close();

                    return atai;
                }
                catch
                {
                    return err;
                }
            }

            //指定したKEYで削除する
            public static void remove(string key)
            {
                //記憶用のキー
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(KEYTEXT);


                // DeleteValue below is called with throwOnMissingValue false, so removing an
                // absent key does nothing.
                string key_hs = keyTOkey(key);

                //レジストリ書き込み  
                rk.DeleteValue(key_hs, false);

                //閉じる
                rk.Close();

            }

        }



    }
}
