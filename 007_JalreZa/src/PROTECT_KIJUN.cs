/*
 * Keeps a table of people in a DATABASE.textbag. Each integer key names a row holding a plaintext
 * name, a password hash and one encrypted column per eiyo nutrient, which stores a minmaxdbl as
 * text. 新規登録 creates a row by assigning the next key and storing the hash. Later nutrient reads
 * and writes recompute the hash from the key and the given password before encrypting or
 * decrypting with that password. A nutrient's column is found by parsing each existing title into
 * an eiyo, so a nutrient keeps reusing the column it first got.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    public static class PROTECT_KIJUN
    {
        /// <summary>
        /// Header line for a new table: an empty first cell over KEYCOLUMN 0, then the name and
        /// hash titles, joined by commas.
        /// </summary>
        public static string DEFAULT
            = "," + TITLE_NAME_PLAINTEXT + "," + TITLE_PASSWORDHASH;
        private static class function
        {
            /// <summary>
            /// Recomputes the hash for this key and password and compares it with the stored one. A
            /// row without a stored hash never passes.
            /// </summary>
            public static bool パスワード正誤(DATABASE.textbag obj, int key, string password)
            {
                string p = obj.item(key, TITLE_PASSWORDHASH, "");
                if (string.IsNullOrEmpty(p)) return false;

                string ハッシュ化p = ハッシュ化(key, password);
                if (p.Equals(ハッシュ化p)) return true;

                return false;
            }

            /// <summary>
            /// The key is mixed into both the input and the round count, so one password gives
            /// different hashes on different rows.
            /// </summary>
            public static string ハッシュ化(int key, string password)
            {
                // Example: password "abc" with key 3 gives n = 6 + 10000 + 3 = 10009. Because the
                // loop runs while i <= n, that is 10010 hashing rounds.
                int n = password.Length * 2 + 10000 + key%10000;
                string a = password + "O(wh5fhyen5oiptnjvyhoi5rtjpojh6" + key;

                for(int i = 0; i <= n; i++)
                    a = GENERIC.STRING.strTOhash512(a);

                return a;
            }

            /// <summary>
            /// Returns the first title whose parsed eiyo equals HSeiyo, or "" when no column
            /// matches. Callers use "" to decide between creating a column and reporting err.
            /// </summary>
            public static string 栄養素名の列_存在しない場合空文字列(DATABASE.textbag obj, eiyo HSeiyo)
            {
                string output = "";

                //チェックしたいタイトルを列挙
                string[] HStitle = obj.titles();
                eiyo HShenkan;

                for (int i = 0; i <= HStitle.Length - 1; i++)
                {
                    HShenkan = new eiyo();
                    HShenkan.TextConvert_fromtext(HStitle[i]);

                    if (HShenkan.Equals(HSeiyo))
                    {
                        output = HStitle[i];
                        break;
                    }                        
                }

                return output;
            }
        }

        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const int TITLEROW = 0;
        public const string TITLE_NAME_PLAINTEXT = "氏名（平文）";
        public const string TITLE_PASSWORDHASH = "パスワードハッシュ";
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;

        public const string OUTSTRING = "☆";

        public const string OUTSTRING2 = "＊";

        public const string FOLDERNAME = "PROTECT_KIJUN";
        public const string FILENAME = "PROTECT_KIJUN.csv";

        public const string BACKUP_FOLDERNAME = "Backup";

        public const string BACKUP_FILENAME = "PROTECT_KIJUN.csv";

        public static bool パスワード正誤(DATABASE.textbag HSobj, int key, string password)
        {
            return function.パスワード正誤(HSobj, key, password);
        }

        private static void 平文add(ref DATABASE.textbag HSobj, int key, string title, string value)
        {
            HSobj.add(key, title, value);
        }

        private static string 平文item(DATABASE.textbag HSobj, int key, string title, string err)
        {
            return HSobj.item(key, title, err);
        }

        /// <summary>
        /// Returns err when the password check fails, the cell is empty, or Encryption2 with false
        /// (the reverse of the true used when storing) yields nothing.
        /// </summary>
        private static string 暗号文item(DATABASE.textbag HSobj, string password, int key, string title, string err)
        {
            if (!function.パスワード正誤(HSobj, key, password)) return err;

            string output = HSobj.item(key, title, "");
            if (string.IsNullOrEmpty(output)) return err;

            output = GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, output, password);
            if (string.IsNullOrEmpty(output)) return err;

            return output;
        }

        /// <summary>
        /// Stores value encrypted with the password. If the password is wrong or encryption yields
        /// nothing, the method returns without writing.
        /// </summary>
        private static void 暗号文add(ref DATABASE.textbag HSobj, string password, int key, string title, string value)
        {
            string HSpw = HSobj.item(key, TITLE_PASSWORDHASH, "");
            string encrypted;

            string fallback = HSobj.item(key, TITLE_PASSWORDHASH, "B");

            // The two lookups differ only in their default. Getting "" from one and "B" from the
            // other means both fell back to it, so no hash is stored for the key. The hash is then
            // created from this password, and the recursive call passes the check.
            if (string.IsNullOrEmpty(HSpw) && !string.IsNullOrEmpty(fallback) && fallback.Equals("B")) //特殊処理
            {
                string HShw = function.ハッシュ化(key, password);
                HSobj.add(key, TITLE_PASSWORDHASH, HShw);
                暗号文add(ref HSobj, password, key, title, value);
                return;
            }

            if (!function.パスワード正誤(HSobj, key, password))
            {
                return;
            }

            encrypted = GENERIC.STRING.CommonKeyCryptography2.Encryption2(true, value, password);
            if (string.IsNullOrEmpty(encrypted))
            {
                return;
            }

            HSobj.add(key, title, encrypted);
        }

        public static int 新規登録(ref DATABASE.textbag HSobj, string value, string password, int err)
        {
            int HSkey = int.MinValue;
            List<int> HSlist;

            HSlist = 登録されている番号一覧(HSobj).ToList();
            // The next key is one past the largest existing key. For example, keys {1, 4} give 5,
            // and an empty table gives 1.
            HSkey = (HSlist == null || HSlist.Count == 0) ? 1 : HSlist.Max() + 1;
            int output = HSkey;

            // Writes the hash before the name, so the row can pass password checks as soon as it
            // exists.
            平文add(ref HSobj, HSkey, TITLE_PASSWORDHASH, function.ハッシュ化(HSkey, password));

            平文add(ref HSobj, HSkey, TITLE_NAME_PLAINTEXT, value);

            return output;
        }

        public static void 上書き登録_氏名(ref DATABASE.textbag HSobj, int key, string name)
        {
            平文add(ref HSobj, key, TITLE_NAME_PLAINTEXT, name);
        }

        public static string 氏名item_平文(DATABASE.textbag HSobj, int key, string err)
        {
            return 平文item(HSobj, key, TITLE_NAME_PLAINTEXT, err);
        }

        public static Dictionary<int, string> 番号から氏名(DATABASE.textbag HSobj)
        {
            return HSobj.dic_keyTOstring(TITLE_NAME_PLAINTEXT);
        }

        public static int[] 登録されている番号一覧(DATABASE.textbag HSobj)
        {
            return HSobj.keys();
        }

        /// <summary>
        /// Deletes the row only after the password matches. Otherwise it leaves the row and returns
        /// the caller's mismatch code.
        /// </summary>
        public static int 削除(ref DATABASE.textbag obj, int key, string password, int return_成功, int return_失敗_パスワード不一致)
        {
            if (!function.パスワード正誤(obj, key, password))
            {
                return return_失敗_パスワード不一致;
            }
            obj.delete(key);
            return return_成功;
        }

        public static void add_食事摂取基準(ref DATABASE.textbag HSobj,
            string password,
            int key,
            eiyo HSeiyo,
            minmaxdbl value)
        {
            string title = "";

            // Reuses an existing column for this nutrient. A new title from the eiyo's own text is
            // made only when none matches.
            title = function.栄養素名の列_存在しない場合空文字列(HSobj,HSeiyo);

            if (string.IsNullOrEmpty(title))
            {
                title = HSeiyo.TextConvert_totext();
            }

            string text = value.TextConvert_totext();

            // A wrong password makes 暗号文add return without writing, and this method gives no sign
            // of that.
            暗号文add(ref HSobj, password, key, title, text);
        }

        public static minmaxdbl item_食事摂取基準(DATABASE.textbag obj, string password,
            int code, eiyo HSeiyo, minmaxdbl err)
        {
            //対象栄養素の列の有無を確認し,
            //なければerrを返す.あれば以降続行
            string title = function.栄養素名の列_存在しない場合空文字列(obj,HSeiyo);
            if(string.IsNullOrEmpty(title)) return err;

            //暗号文を受け取った文字列として扱う
            string HStotext = 暗号文item(obj, password, code, title, "");

            //受け取った文字列が無ければerrを返す.あれば以降続行
            if(string.IsNullOrEmpty(HStotext)) return err;

            minmaxdbl output = new minmaxdbl();

            //受け取った文字列を使って,受け取り用データを作る
            output.TextConvert_fromtext(HStotext);

            return output;

        }
    }
}
