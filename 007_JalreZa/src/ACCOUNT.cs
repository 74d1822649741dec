/*
 * Keeps a user table as CSV text and never holds it between calls. Each public method parses the
 * text it is given through MASTER, finds users by the username column, and then either answers a
 * query or returns rebuilt CSV text. Callers must pass in the latest text and save whatever
 * add_user or delete_user returns. Passwords are stored as a PBKDF2-SHA512 string with a salt for
 * each user, and password_check also accepts rows in the older unsalted form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static JalreZa.GENERIC;

namespace JalreZa
{
    public static class ACCOUNT
    {
        public static string FOLDER = "ACCOUNT";
        public static string FILE = "ACCOUNT.csv";





        /// <summary>
        /// These three values are passed to every database call: titles are read from TITLEROW,
        /// rows from STARTROW on are data, and KEYCOLUMN holds each row's integer key.
        /// </summary>
        private static int TITLEROW = 0;

        private static int STARTROW = 2;
        private static int KEYCOLUMN = 1;



        private static string ROWKUGIRI = "\r\n";
        private static string COLUMNKUGIRI = ",";






        private static string TITLE_USERNAME = "ユーザ名";
        private static string TITLE_PASSWORD = "パスワード（ハッシュ）";

        //パスワードのハッシュ：ユーザごとの塩とPBKDF2（SHA-512）
        private static string PASSWORDHASH = "PBKDF2-SHA512";
        /// <summary>
        /// The row does not record this count, so changing it makes every stored PBKDF2 row fail
        /// password_check.
        /// </summary>
        private static int PASSWORDHASH_ITERATIONS = 210000;


        //ACCOUNT.csvの横１行目
        public static string DEFAULT = COLUMNKUGIRI
                                       + TITLE_USERNAME + COLUMNKUGIRI + TITLE_PASSWORD;






        /// <summary>
        /// A null salthex draws a new random 16-byte salt; otherwise the stored hex salt is reused.
        /// The result is "PBKDF2-SHA512:" followed by 32 uppercase hex salt characters, a colon and
        /// 128 hex hash characters, and this exact string is what password_check compares.
        /// </summary>
        private static string passwordTOhash(string password, string salthex)
        {
            byte[] salt = salthex == null ? System.Security.Cryptography.RandomNumberGenerator.GetBytes(16) : Convert.FromHexString(salthex);
            byte[] hash = System.Security.Cryptography.Rfc2898DeriveBytes.Pbkdf2(password, salt, PASSWORDHASH_ITERATIONS, System.Security.Cryptography.HashAlgorithmName.SHA512, 64);
            return PASSWORDHASH + ":" + Convert.ToHexString(salt) + ":" + Convert.ToHexString(hash);
        }//end func



        private static database MASTER(string CSVtext)
        {
            // Null or empty text becomes the bare header, so the first user is added to a table
            // with no rows.
            if (CSVtext == null || CSVtext.Equals("")) { CSVtext = DEFAULT; }
            database db = new database();
            db.textTOdatabase(
                 CSVtext,
                 STARTROW,
                 KEYCOLUMN,
                 COLUMNKUGIRI
                 );
            return db;
        }//end func





        public static List<string> userlist(
            string CSVtext,
            List<string>  err)
            {
            //dekyはnumber
            Dictionary<int, string> d = MASTER(CSVtext).keyTOcolumn(
                TITLEROW,
                STARTROW,
                KEYCOLUMN,
                TITLE_USERNAME,
                COLUMNKUGIRI,
                false
                );
            // Returns the caller's err list, which may be null, when the username column cannot be
            // read.
            if (d == null) { return err; }

            //返すもの
            List<string> item = new List<string>();

            // The order of the names follows the enumeration order of d.Keys.
            int[] kazu = new int[d.Keys.Count];
            d.Keys.CopyTo(kazu, 0);//d.Keys→array

            for (int i = 0; i <= kazu.Length - 1; i++)
            {
                item.Add(d[kazu[i]]);
            }

            return item;
        }//end func






        //
        //新規ユーザ　add user
        public static string add_user(
            string CSVtext,
            string username,
            string password,
            string err
            )
        {
         
            try
            {

                //------------------------------

                database db = MASTER(CSVtext);//databaseを新規作成する。DEFAULTで初期化する　KEYCOLUMN行のみ追加　DEFAULT


                // Maps each username to the keys of every row that holds it, so duplicates can be
                // detected.
                Dictionary<string, List<int>> d = db.columnTOkey(TITLE_USERNAME, TITLEROW, STARTROW, KEYCOLUMN, COLUMNKUGIRI, false);


                if (d == null) { return err; }
                if (d.ContainsKey(username)) { return err; }




                //------------------------------
                //　整数keyを作る

                List<int> intlist = db.keys(STARTROW,KEYCOLUMN,COLUMNKUGIRI);

                //最大keyを探す
                int n = 1;
                // This yields a key above every existing key, though not always max+1. With no
                // keys n stays 1. For keys [1,2,3], n goes 2, 3, 4; for [5,1], it goes 6, then 7.
                for (int i = 0; i <= intlist.Count - 1; i++) { n = Math.Max(n, intlist[i]) + 1; }//最大更に１プラス


                //------------------------------
                //　ハッシュ作成

                string hash = passwordTOhash(password, null);


                //------------------------------
                //　db更新
                db.add_item(n, KEYCOLUMN, TITLEROW, STARTROW, COLUMNKUGIRI, TITLE_USERNAME, username);
                // Both cells are written under the same key n, so they form one row.
                db.add_item(n, KEYCOLUMN, TITLEROW, STARTROW, COLUMNKUGIRI, TITLE_PASSWORD, hash);



                //------------------------------
                //　csv文字列を構築





                return db.databaseTOtext(err);

            }
            catch
            {
                // Any exception while parsing or rebuilding is reported as the caller's err
                // string.
                return err;
            }//try


        }//end func


        //
        //このユーザを削除する　delete user "self"
        public static string delete_user(
            string CSVtext,
            string username,
            string password,
            string err
            )
        {
            try
            {

                //------------------------------
                database db = MASTER(CSVtext);




                //------------------------------
                //　パスワードを確認する

                if (!password_check(CSVtext, username, password, false)) { return err; }//password解除が失敗ならerr




                //今回のユーザリスト　出力1　リスト
                List<string> list = userlist(CSVtext, null);
                // Because null is passed as err, null here means the username column could not be
                // read.
                if (list == null) { return err; }


                //ユーザが存在するか確認
                if (!list.Contains(username)) { return err; }




                //------------------------------
                //　このユーザ名が存在するなら削除する　1個形式チェックする
                Dictionary<string, List<int>> d = db.columnTOkey(TITLE_USERNAME, TITLEROW, STARTROW, KEYCOLUMN, COLUMNKUGIRI, false);

                if (d == null || !d.ContainsKey(username)) { return err; }



                List<int> intlist = d[username];
                if (intlist.Count != 1) { return err; }//重複あったらエラー

                int n = intlist[0];


                //DBから削除する
                db.remove_item(n, STARTROW, COLUMNKUGIRI, KEYCOLUMN);





                // The returned text no longer has row n; the caller must store it.
                return db.databaseTOtext(err);

            }
            catch
            {
                return err;
            }//try
        }//end func




        //
        //パスワードチェック
        public static bool password_check(
            string CSVtext,
            string username,
            string password,
            bool err
            )
        {



            //------------------------------
            database db = MASTER(CSVtext);



            Dictionary<string, List<int>> d = db.columnTOkey(TITLE_USERNAME, TITLEROW, STARTROW, KEYCOLUMN, COLUMNKUGIRI, false);


            //なければエラー
            if (d == null || !d.ContainsKey(username)) { return err; }



            List<int> intlist = d[username];
            if (intlist.Count != 1) { return err; }//重複あったらエラー
            int n = intlist[0];



            // Reads the stored password cell of the single row found for this user.
            string csvpasshash = db.keyTOcolumn(TITLEROW, STARTROW, KEYCOLUMN, TITLE_PASSWORD, COLUMNKUGIRI,false)[n];


            //
            //password取得　塩付きの行は同じ塩で、以前の塩なしの行は以前のハッシュで
            string[] csvparts = csvpasshash.Split(':');
            // Only a value with exactly three colon-separated parts and the PBKDF2 prefix is
            // rehashed with its own salt. Anything else is compared against the older unsalted
            // hash of the input.
            string passhash = csvparts[0].Equals(PASSWORDHASH) && csvparts.Length == 3 ? passwordTOhash(password, csvparts[1]) : GENERIC.STRING.strTOhash512(password);//入力password







            // The whole string is compared, prefix and salt included, so a stored value in the
            // wrong format never matches.
            if (passhash.Equals(csvpasshash))  //入力passwordのhash　＝　csvhash
            {
                return true;//ok
            }

            return false;//ng
        }//end func

    }
}
