/*
 * Keeps this app's settings in the current user's registry under a hashed subkey, encrypting each
 * value with a fresh random key that is stored beside it, and layers typed helpers for dates, date
 * arrays and string arrays on the plain SETTING.add/SETTING.item pair. The top-level helpers use
 * that store to keep a machine GUID, ad and reward timestamps, the data folder chosen through
 * dialogs, and an earliest first-purchase time. LICENSE keeps lists of first codes, second codes
 * with their entry times and end dates, and runs the dialog that either checks an entered second
 * code or picks a first code to show for ordering. LANGUAGE wraps translation and logs unchanged
 * strings into a setting that CouldNotString writes to a file and clears. Writer and reader of a
 * value must pass exactly the same key string, because every key is hashed before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalreZa;
using IXRETRA;

namespace ライフゲーム_WPF_
{
    public static class IN_GENERIC
    {
        /// <summary>
        /// Creates the value once: if nothing is stored, a new GUID is written and the method calls
        /// itself, so the caller gets the value read back from the registry rather than the
        /// in-memory GUID.
        /// </summary>
        public static string PC番号()
        {
            string pc = SETTING.item("PC番号|qw==hJPOVUWJMPO;JRPH6O", "");
            if (string.IsNullOrEmpty(pc))
            {
                SETTING.add("PC番号|qw==hJPOVUWJMPO;JRPH6O", Guid.NewGuid().ToString());
                return PC番号();
            }
            return pc;
        }

        /// <summary>
        /// Writes when it has a value and then reads it back in every case, so passing null or
        /// default makes this a plain read that returns err when nothing is stored.
        /// </summary>
        public static DateTime when_リワード報酬の有効期限(DateTime? when, DateTime err)
        {
            if (when != null && when.HasValue)
            {
                SETTING.add_datetime("リワード報酬の有効期限|cgi3iev57gcnyoc4ihpi64", when.Value);
            }
            return SETTING.item_datetime("リワード報酬の有効期限|cgi3iev57gcnyoc4ihpi64", err);
        }


        /// <summary>
        /// Returns the data folder, asking the user when reset is requested or the stored folder no
        /// longer exists. After any choice it checks that the folder is writable by creating and
        /// deleting a throwaway subfolder, and a failed check calls central(true), so the user is
        /// asked again until a usable folder is chosen.
        /// </summary>
        public static string central(bool isreset = false)
        {
            string keynm = "中央フォルダ|WNLtogdfslhvoir";

            string centraldir = "";
            // Clearing the stored path first means the earlier choice is dropped even if the
            // dialog below is left on its Manual default.
            if (isreset) { SETTING.add(keynm, ""); }

            centraldir = SETTING.item(keynm, "");

            if (isreset || !System.IO.Directory.Exists(centraldir))
            {

                bool isauto;
                // Only an answer exactly equal to "Auto" selects automatic mode; the default and
                // any other result count as Manual.
                if (IXRETRA.WPF_GENERIC.STRING.dialogbox_string_select(MainWindow.クthis, new JalreZa.languagestring()
                {
                    Japanese = "当ソフトが作成したデータの保存先を指定してください。\r\n" +
                            "※ほかのソフトとデータを共用しない場合は「Auto」を指定。\r\n" +
                            "※ほかのソフトとデータを共用する場合は「Manual」を指定し、データの保存先を指定。"
                    , English = "Please specify the location where the data created by this software is stored.\r\n" +
                            "If you do not want to share data with other software, specify 「Auto」.\r\n" +
                            "If you want to share data with other software, specify 「Manual」 and specify where to save the data."
                    , ChineseSimplified = "请指定此软件创建的数据存储位置。\r\n" +
                            "如果不想与其他软件共享数据，请指定「Auto」（Auto=自动）。\r\n" +
                            "如果要与其他软件共享数据，请指定「Manual」（Manual=手动）并指定保存数据的位置。"
                    , ChineseTraditional = "請指定此軟體創建的資料存儲位置。 \r\n" +
                            "如果不想與其他軟體共用資料，請指定「Auto」（Auto=自動）。 \r\n" +
                            "如果要與其他軟體共用資料，請指定「Manual」（Manual=手動）並指定保存資料的位置。"
                    , Spain = "Especifique la ubicación donde se almacenan los datos creados por este software.\r\n" +
                            "Si no desea compartir datos con otro software, especifique 「Auto」.\r\n" +
                            "Si desea compartir datos con otro software, especifique 「Manual」 y especifique dónde guardar los datos."
                }.str()
                             , new string[] { "Auto", "Manual" }, "Manual").Equals("Auto"))
                {
                    isauto = true;
                }
                else
                {
                    isauto = false;
                }

                if (!isauto)
                {
                    // Only a Yes on the confirmation below leaves this loop; exceptions inside are
                    // swallowed and the folder prompt starts again.
                    while (true)
                    {
                        try
                        {
                            string folder = "";
                            string folder2;
                            // Keeps prompting until the typed path exists. An empty answer skips
                            // the create question, and declining or a failed CreateDirectory also
                            // leads back to the prompt.
                            do
                            {
                                folder2 = IXRETRA.WPF_GENERIC.STRING.InputBox(JalreZa.GENERIC.STRING.LANGUAGE.フォルダ名を指定してください().str(), "");
                                if (!System.IO.Directory.Exists(folder2) && !string.IsNullOrEmpty(folder2))
                                {
                                    if (System.Windows.MessageBox.Show(folder2 + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.このフォルダは存在しません().str() + "\r\n" + IN_GENERIC.LANGUAGE.language_translation(false, "作成しますか？"), "", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                                    {
                                        try { System.IO.Directory.CreateDirectory(folder2); } catch { }
                                    }
                                }
                            } while (!System.IO.Directory.Exists(folder2));

                            folder = folder2;
                            string add = "";
                            if (!isauto)
                            {
                                add = folder + "\r\n";
                            }


                            add = add + new JalreZa.languagestring()
                            {
                                Japanese = "本ソフトウェアは、作成したデータを上記フォルダ内に保存します。よろしいですか？"
                                ,
                                English = "The software stores the created data in the above folder. May I?"
                                ,
                                ChineseSimplified = "软件将创建的数据存储在上述文件夹中。可以吗？"
                                ,
                                ChineseTraditional = "軟體將創建的資料存儲在上述資料夾中。可以嗎？"
                                ,
                                Spain = "El software almacena los datos creados en la carpeta anterior. ¿Puedo?"
                            }.str();

                            System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(add, "", System.Windows.MessageBoxButton.YesNo);
                            if (result == System.Windows.MessageBoxResult.No)
                            {
                                // After No the outer loop runs again, so the user enters a folder
                                // anew.
                                System.Windows.MessageBox.Show("You Selected [No]");
                            }
                            if (result == System.Windows.MessageBoxResult.Yes)
                            {
                                SETTING.add(keynm, folder);
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The automatic folder sits under the user's Documents folder with a fixed name.
                string autofolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) +
                                "\\" +
                                "ライフゲーム";
                if (isauto)
                {
                    // A failed create is ignored here; the writability check further down catches
                    // a folder that cannot be used.
                    try { System.IO.Directory.CreateDirectory(autofolder); } catch { }
                    SETTING.add(keynm, autofolder);
                }
                // The folder just stored now exists, so this nested call skips the dialogs, runs
                // its own writability check and returns the stored path.
                centraldir = central(false);
            }

            string checkdir = "";
            // Builds names from a GUID plus a timestamp until one does not exist yet, so the check
            // never touches an existing folder.
            do
            {
                checkdir = Guid.NewGuid().ToString() + "(" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ")";
                checkdir = centraldir + "\\" + checkdir;
            } while (System.IO.Directory.Exists(checkdir));

            try { System.IO.Directory.CreateDirectory(checkdir); } catch { }
            // The folder existing after CreateDirectory counts as proof of write access; it is
            // deleted again so the check leaves nothing behind.
            if (System.IO.Directory.Exists(checkdir))
            {
                System.IO.Directory.Delete(checkdir);
            }
            else
            {
                centraldir = central(true);
            }


            return centraldir;
        }



        /// <summary>
        /// With isreset true it stamps the current time and returns the value read back through the
        /// recursive call; with false it only reads, returning err when nothing is stored.
        /// </summary>
        public static DateTime when_showAd(bool isreset, DateTime err)
        {
            if (isreset)
            {
                SETTING.add_datetime("直近の広告再生日時|WOPPigbctaxdrgf", DateTime.Now);
                return when_showAd(false, err);
            }
            return SETTING.item_datetime("直近の広告再生日時|WOPPigbctaxdrgf", err);
        }


        /// <summary>
        /// Counts the days left until a fixed end date (a constant date plus 30 days) and clamps
        /// the result to the range 10 to 30. For example 45.2 days left gives 30, 12.7 gives 12
        /// because the cast truncates, and 3 or a negative span gives 10.
        /// </summary>
        public static int 体験版日数()
        {
            var date_finish = new DateTime(2024, 9, 30).AddDays(30);
            TimeSpan span = date_finish - DateTime.Now;
            double totaldays = span.TotalDays;

            if (30 <= totaldays) { return 30; }
            else if (totaldays <= 10) { return 10; }
            else { return (int)totaldays; }
        }


        /// <summary>
        /// Returns a stored time that can only move earlier. It is set to now on first use, then
        /// lowered to the last ad time, the reward expiry and the first-run stamp below whenever
        /// one of them is set and not later than it. Example: stored now, with an ad played five
        /// days earlier, becomes that ad time and stays there.
        /// </summary>
        public static DateTime when_初回購入日時()
        {
            DateTime Q = SETTING.item_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.MinValue);
            if (Q == DateTime.MinValue)
            {
                SETTING.add_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.Now);
                Q = SETTING.item_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.MinValue);
            }


            DateTime 直近の広告再生日時 = when_showAd(false, DateTime.MinValue);
            if (直近の広告再生日時 != DateTime.MinValue && 直近の広告再生日時 <= Q)
            {
                SETTING.add_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", 直近の広告再生日時);
                Q = SETTING.item_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.MinValue);
            }

            DateTime リワード報酬の有効期限 = when_リワード報酬の有効期限(default, DateTime.MinValue);
            if (リワード報酬の有効期限 != DateTime.MinValue && リワード報酬の有効期限 <= Q)
            {
                SETTING.add_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", リワード報酬の有効期限);
                Q = SETTING.item_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.MinValue);
            }

            // This stamp is written only while it is absent, so it keeps the time of the first
            // call of this method.
            DateTime 初回購入日時ルーチンを読み込んだ日付 = SETTING.item_datetime("初回購入日時ルーチンを読み込んだ日付|QQPOAPH$%vnioc5io", DateTime.MinValue);
            if (初回購入日時ルーチンを読み込んだ日付 == DateTime.MinValue)
            {
                SETTING.add_datetime("初回購入日時ルーチンを読み込んだ日付|QQPOAPH$%vnioc5io", DateTime.Now);
                初回購入日時ルーチンを読み込んだ日付 = SETTING.item_datetime("初回購入日時ルーチンを読み込んだ日付|QQPOAPH$%vnioc5io", DateTime.MinValue);
            }
            if (初回購入日時ルーチンを読み込んだ日付 != DateTime.MinValue && 初回購入日時ルーチンを読み込んだ日付 <= Q)
            {
                SETTING.add_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", 初回購入日時ルーチンを読み込んだ日付);
                Q = SETTING.item_datetime("初回購入日時|Q|~=n^5-cw@u09@j9", DateTime.MinValue);
            }


            return Q;
        }




        public static class LICENSE
        {

            /// <summary>
            /// Loads two parallel settings, codes and times, into a dictionary. A non-empty
            /// add_code2 is stamped with the current time (overwriting an earlier time for the same
            /// code) and both arrays are saved again; the method then calls itself with "" so the
            /// result is what was read back from storage.
            /// </summary>
            public static Dictionary<string, DateTime> 第２コードが入力された日時(string add_code2)
            {
                var dic = new Dictionary<string, DateTime>();

                string[] keys = IN_GENERIC.SETTING.item_stringarr("第２コードが入力された日時（キー）|sl;rpcfugodsyropin3n4uiolymjlir6jho;46", new string[] { });
                var when = IN_GENERIC.SETTING.item_datetimeearr("第２コードが入力された日時（値）|q    32ohfo85dth4oytoi;45n;cogl45nog5", new DateTime[] { });

                for (var n = 0; n <= keys.Length - 1; n++)
                {
                    // Position n of the key array pairs with position n of the time array; if a
                    // key appears twice, the later time wins.
                    dic[keys[n]] = when[n];
                }

                if (!string.IsNullOrEmpty(add_code2))
                {
                    dic[add_code2] = DateTime.Now;

                    // Keys and values are taken in the same dictionary order, so the two saved
                    // arrays stay aligned by index.
                    var keyset = dic.Keys.ToArray();
                    var valset = new DateTime[keyset.Length];
                    for (var n = 0; n <= keyset.Length - 1; n++)
                    {
                        valset[n] = dic[keyset[n]];
                    }

                    IN_GENERIC.SETTING.add_stringarr("第２コードが入力された日時（キー）|sl;rpcfugodsyropin3n4uiolymjlir6jho;46", keyset);
                    IN_GENERIC.SETTING.add_datetimearr("第２コードが入力された日時（値）|q    32ohfo85dth4oytoi;45n;cogl45nog5", valset);
                }


                // The reload goes through add_datetimearr and item_datetimeearr, which keep whole
                // seconds only, so the returned times have no milliseconds.
                if (!string.IsNullOrWhiteSpace(add_code2))
                {
                    return 第２コードが入力された日時("");
                }
                return dic;
            }


            /// <summary>
            /// Runs one of two dialog branches. Entering a code tests it against each stored first
            /// code through JalreZa.LICENSE, records its entry time on the first match and returns
            /// true, or shows an error and returns false. Ordering picks or creates a first code
            /// with an unlimited day count, shows it in an order message and returns false.
            /// </summary>
            public static bool buylicensekey(System.Windows.Window tthis)
            {
                string haveYes = "すでに第２コードを入手しているため入力する";
                string haveNo = "まだ第２コードを入手していないため第２コードを入手する";

                if (WPF_GENERIC.STRING.dialogbox_string_select(tthis, "当アプリでは、ライセンスキー販売サイトに第１コードを伝え、その後、第２コードをライセンスキーとして発行します。" +
                                                                "すでにライセンスキー（第２コード）を入力しているか否かをお答えください。"
                                                              , new string[] { haveYes, haveNo }
                                                              , haveYes).Equals(haveYes))
                {
                    // 入力する

                    string littlecode2 = IXRETRA.WPF_GENERIC.STRING.InputBox(IN_GENERIC.LANGUAGE.language_translation(false, "第２コード（ライセンスキー）を入力してください"), "");


                    // すでに使用したことのある第１コードごとに、このライセンスキー（小コード）で使用を許されたものか調べる
                    string bigcode1 = "";
                    string[] tm0 = IN_GENERIC.LICENSE.当アプリが使用したことのある第１コード("");
                    for (int i = 0; i <= tm0.Length - 1; i++)
                    {
                        bool b = JalreZa.LICENSE.入力された第２コードからコード整合の有無(tm0[i], littlecode2);
                        if (b)
                        {
                            bigcode1 = tm0[i];
                            break;
                        }
                    }
                    // 不正なライセンスキー（小コード）は使えない
                    if (string.IsNullOrEmpty(bigcode1))
                    {
                        string errs = JalreZa.GENERIC.STRING.LANGUAGE.このライセンスキーは本機では使用できません().str();
                        IXRETRA.WPF_GENERIC.VOID.messageErr("", errs, true);
                        return false;
                    }

                    // 使用が許されたライセンスキー（小コード）の場合
                    // 第２コードが入力された日時から導く
                    var yoiyami = IN_GENERIC.LICENSE.第２コードが入力された日時("");
                    // The entry time is recorded only when the code has none yet, so entering the
                    // same code again keeps its first timestamp.
                    if (yoiyami == null || !yoiyami.ContainsKey(littlecode2))
                    {
                        IN_GENERIC.LICENSE.第２コードが入力された日時(littlecode2);
                        yoiyami = IN_GENERIC.LICENSE.第２コードが入力された日時("");
                    }
                    return true;

                }
                else
                {
                    // 購入する

                    string ninki = IN_GENERIC.LANGUAGE.language_translation(false, "無期限");
                    string yuko = IXRETRA.WPF_GENERIC.STRING.dialogbox_string_select(tthis,
                                IN_GENERIC.LANGUAGE.language_translation(false, "必要なライセンスキーの日数を選択してください")
                                , new string[] { ninki }
                                , ninki);
                    // ユーザーが指定した期限よりも長い期限のライセンスキーを作っている場合は、そのライセンスキーを使用し続ける
                    // 指定した期限通りのライセンスキーを新規に作り直す

                    string firstcode = "";

                    // Each pass first looks for a stored first code that qualifies; if none does,
                    // it registers one new candidate and loops, so the next pass can find it.
                    while (true)
                    {
                        // すでに使用したことのある第１コードで、条件に適合する第１コードがあるか（確認）
                        var haveCode1 = IN_GENERIC.LICENSE.当アプリが使用したことのある第１コード("");
                        var DICcode1_nichisu = JalreZa.LICENSE.第１コードからそのライセンスキーの有効日数(); // 第１コードから派生する第２コードの有効日数. デフォルト値は int.MinValue
                        for (int i = 0; i <= haveCode1.Length - 1; i++)
                        {
                            // A code missing from the day-count dictionary gets int.MinValue,
                            // which never equals int.MaxValue, so it is passed over.
                            int n = (DICcode1_nichisu == null || !DICcode1_nichisu.ContainsKey(haveCode1[i])) ? int.MinValue : DICcode1_nichisu[haveCode1[i]];
                            if (yuko.Equals(ninki) && n == int.MaxValue)
                            {
                                firstcode = haveCode1[i];
                                break;
                            }
                        }
                        if (!string.IsNullOrEmpty(firstcode))
                        {
                            break;
                        }


                        // 新しく第１コードを作る
                        var newCode1_nichisu_dic = JalreZa.LICENSE.第１コードからそのライセンスキーの有効日数();
                        string[] keys = newCode1_nichisu_dic.Keys.ToArray();
                        // Sorting by fresh GUIDs shuffles the candidates, so the new first code is
                        // picked at random among them.
                        keys = keys.OrderBy(i => Guid.NewGuid()).ToArray();

                        var havingCode1 = 当アプリが使用したことのある第１コード("").ToList();

                        for (int i = 0; i <= keys.Length - 1; i++)
                        {
                            // Codes already used are skipped, so each pass that gets this far adds
                            // a code that is not in the stored list.
                            if (havingCode1.Contains(keys[i])) { } // すでに使用歴のある第１コードはパス
                            else if (yuko.Equals(ninki) && newCode1_nichisu_dic[keys[i]] == int.MaxValue)  // 無期限でライセンスキーを作る場合は、永久に有効なライセンスキーを作れる第１コードを作る
                            {
                                IN_GENERIC.LICENSE.当アプリが使用したことのある第１コード(keys[i]);
                                break; // もう１度 結果が出るまでやり直す
                            }
                        }

                    }


                    {
                        // The message ends with the chosen first code, which the user passes on
                        // when ordering.
                        string full1_info = "ライセンスキー注文画面URL（Vector）は下記の通りです。" +
                                        "\r\nhttps://shop.vector.co.jp/cart_purchase2/add.php?ITEM_NO=SR499240" +
                                        "\r\n上記ウェブサイト中「利用者との連絡欄」に、下記の文字列（第１コード）を入力してください。" +
                                        "\r\n" + firstcode;

                        IXRETRA.WPF_GENERIC.VOID.message("", full1_info);
                    }
                    // False because no second code was entered in this branch.
                    return false;
                }

            }

            /// <summary>
            /// Returns the stored list of first codes. A non-empty code that is not yet listed is
            /// appended, saved and the list reloaded; an empty argument only reads, and duplicates
            /// are never added.
            /// </summary>
            private static string[] 当アプリが使用したことのある第１コード(string add_code)
            {
                var haveCode = IN_GENERIC.SETTING.item_stringarr("当アプリが使用したことのある第１コード|WQOPOHN5yiodyhnt8o45;pio", new string[] { }).ToList();
                if (!string.IsNullOrEmpty(add_code) && !haveCode.Contains(add_code))
                {
                    haveCode.Add(add_code); IN_GENERIC.SETTING.add_stringarr("当アプリが使用したことのある第１コード|WQOPOHN5yiodyhnt8o45;pio", haveCode.ToArray());
                    haveCode = IN_GENERIC.SETTING.item_stringarr("当アプリが使用したことのある第１コード|WQOPOHN5yiodyhnt8o45;pio", new string[] { }).ToList();
                }

                return haveCode.ToArray();
            }

            /// <summary>
            /// Keeps three parallel string settings: second code, year, and seconds from the start
            /// of that year. A given finish time appends one entry to each and saves them; the
            /// dictionary is then rebuilt from storage with every end time moved to 23:59:59 of its
            /// day.
            /// </summary>
            private static Dictionary<string, DateTime> dic_第２コードからその第２コードの終了日(string add_2ndcode, DateTime? when_2ndcodefinish)
            {
                var keys = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（キー：第２コード）|WQ ab57d868oxbypt;93nup9y3nop", new string[] { }).ToList();

                var whenkeep = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（年）|;lewlurcyufhnonhwrojwo", new string[] { }).ToList();
                var whenbyou = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（秒）|f qebuhuctybi4hialwjnioy", new string[] { }).ToList();

                if (when_2ndcodefinish != null && when_2ndcodefinish.HasValue)
                {
                    int year = when_2ndcodefinish.Value.Year;
                    // Seconds from the start of a year stay near 31.6 million at most, well within
                    // int range.
                    int bepbea = (int)(when_2ndcodefinish.Value - new DateTime(year, 1, 1, 0, 0, 0)).TotalSeconds;

                    keys.Add(add_2ndcode);
                    whenkeep.Add("" + year);
                    whenbyou.Add("" + bepbea);

                    IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（キー：第２コード）|WQ ab57d868oxbypt;93nup9y3nop", keys.ToArray());
                    IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（年）|;lewlurcyufhnonhwrojwo", whenkeep.ToArray());
                    IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（秒）|f qebuhuctybi4hialwjnioy", whenbyou.ToArray());

                    // 再読み込み
                    keys = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（キー：第２コード）|WQ ab57d868oxbypt;93nup9y3nop", new string[] { }).ToList();
                    whenkeep = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（年）|;lewlurcyufhnonhwrojwo", new string[] { }).ToList();
                    whenbyou = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（秒）|f qebuhuctybi4hialwjnioy", new string[] { }).ToList();
                }

                var dic = new Dictionary<string, DateTime>();
                for (int i = 0; i <= keys.Count - 1; i++)
                {
                    int yea = JalreZa.GENERIC.INTEGER.strTOint(whenkeep[i], int.MinValue);
                    int byo = JalreZa.GENERIC.INTEGER.strTOint(whenbyou[i], int.MinValue);
                    // Parse failures come back as int.MinValue, and the non-negative test drops
                    // those entries rather than throwing.
                    if (0 <= yea && 0 <= byo)
                    {
                        var foo = new DateTime(yea, 1, 1, 0, 0, 0);
                        // Example: 90000 seconds is one day and one hour past the year start, so
                        // the entry ends at 23:59:59 on the year's second day.
                        foo = foo.AddSeconds(byo);
                        foo = new DateTime(foo.Year, foo.Month, foo.Day, 23, 59, 59);
                        dic[keys[i]] = foo;
                    }
                }
                return dic;
            }


            /// <summary>
            /// Returns the latest end date among all stored second codes while it is still in the
            /// future; with no entries, or with every date passed, it returns null.
            /// </summary>
            internal static DateTime? ライセンスキー有効期限()
            {
                // ライセンスキー（第２コード）の終了日
                var be = dic_第２コードからその第２コードの終了日("", default);
                if (be == null || be.Keys.Count == 0)
                {
                    return null;
                }
                var sa = be.Values.ToList();

                // Using the maximum means any single unexpired code keeps the license valid.
                if (DateTime.Now <= sa.Max())
                {
                    return sa.Max();
                }
                return null;
            }

            /// <summary>
            /// Applies the same test as ライセンスキー有効期限 and returns true exactly when that method would
            /// return a date.
            /// </summary>
            internal static bool haslicense()
            {
                var be = dic_第２コードからその第２コードの終了日("", default);
                if (be == null || be.Keys.Count == 0)
                {
                    return false;
                }
                var sa = be.Values.ToList();

                if (DateTime.Now <= sa.Max())
                {
                    return true;
                }
                return false;
            }
        }





        public static class LANGUAGE
        {
            /// <summary>
            /// Names the setting that collects strings left untranslated, stored as a separator
            /// character followed by the entries joined with that character.
            /// </summary>
            private const string KEY = "翻訳できなかった文字列|SOP5u4jd8-4380tybv38by84";

            /// <summary>
            /// Returns JalreZa's translation. When translating away from Japanese gives back the
            /// input unchanged, the input is added to the stored list, duplicates are removed and
            /// the list is saved again with a fresh separator.
            /// </summary>
            public static string language_translation(bool TOjapanese, string HStext)
            {
                string a = JalreZa.LANGUAGE.language_translation(TOjapanese, HStext, "");
                if (!TOjapanese && a.Equals(HStext))
                {
                    string ing = IN_GENERIC.SETTING.item(KEY, "");
                    List<string> list = new List<string>();
                    if (!string.IsNullOrEmpty(ing))
                    {
                        // The first stored character is the separator, so everything after it is
                        // split on that character.
                        list = ing.Substring(1).Split(ing.Substring(0, 1).ToCharArray()).ToList();
                    }
                    list.Add(HStext);
                    list = JalreZa.GENERIC.STRING.distinct(list);
                    char junk = JalreZa.GENERIC.STRING.notHASstring(string.Join("", list.ToArray()));

                    // Example: entries A and B with separator '|' are saved as "|A|B", which the
                    // split above turns back into A and B.
                    string val = junk + string.Join("" + junk, list.ToArray());
                    IN_GENERIC.SETTING.add(KEY, val);
                }
                return a;
            }
            public static void language_translation(bool TOjapanese, System.Windows.Controls.Button obj)
            {
                // Replaces the button's content in place with its translated text; the content is
                // turned into a string first.
                string a = obj.Content.ToString();
                obj.Content = language_translation(TOjapanese, a);
            }
            public static void language_translation(bool TOjapanese, System.Windows.Controls.TextBlock obj)
            {
                // Same in-place replacement for a TextBlock's text.
                string a = obj.Text;
                a = language_translation(TOjapanese, a);
                obj.Text = a;
            }
            /// <summary>
            /// Writes the collected untranslated strings, one per line, to a timestamped,
            /// GUID-named text file in a LANGUAGE subfolder and then clears the list. Any
            /// exception, such as an empty stored value making Substring fail, is swallowed, and
            /// because clearing comes after the write, a failed write keeps the list.
            /// </summary>
            public static void CouldNotString(string HSfolder)
            {
                try
                {
                    string str = "";
                    string ing = IN_GENERIC.SETTING.item(KEY, "");
                    string[] arr = ing.Substring(1).Split(ing.Substring(0, 1).ToArray());
                    if (arr.Length == 0) { return; }
                    str = string.Join("\r\n", arr);

                    string languagedir = HSfolder + "\\" + "LANGUAGE";
                    WPF_GENERIC.VOID.textTOfile(
                          languagedir + "\\" + "CouldNotTransition_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + System.Guid.NewGuid().ToString() + ".txt"
                        , str);
                    IN_GENERIC.SETTING.add(KEY, "");
                }
                catch { }

            }

        }




        public static class SETTING
        {
            /// <summary>
            /// The registry subkey name is a hash of a fixed string, so every setting of this app
            /// lives under one subkey.
            /// </summary>
            private static string PATH = JalreZa.GENERIC.STRING.strTOhash512("ライフゲーム|fqepouhtcnf8in5io4");

            /// <summary>
            /// Splits the time into year, whole seconds from the start of that year and leftover
            /// milliseconds, stored under three keys hashed from the key repeated once, twice and
            /// three times. Example: one hour and 250 ms after the year start gives seconds 3600
            /// and millisecond 250.
            /// </summary>
            public static void add_datetime(string HSkey, DateTime when)
            {
                int year = int.MinValue;
                int seconds = int.MinValue;
                int millisecond = int.MinValue;

                year = when.Year;
                seconds = (int)(when - new DateTime(when.Year, 1, 1, 0, 0, 0, 0)).TotalSeconds;
                millisecond = (int)(when - new DateTime(when.Year, 1, 1, 0, 0, 0, 0).AddSeconds(seconds)).TotalMilliseconds;

                if (year == int.MinValue || seconds == int.MinValue || millisecond == int.MinValue)
                {
                    return;
                }

                string key = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
                string key2 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey);
                string key3 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey + HSkey);

                SETTING.add(key, year.ToString());
                SETTING.add(key2, seconds.ToString());
                SETTING.add(key3, millisecond.ToString());
            }

            /// <summary>
            /// Rebuilds the time from the three parts written by add_datetime; if any part is
            /// missing or unparsable, or anything throws, it returns err.
            /// </summary>
            public static DateTime item_datetime(string HSkey, DateTime err)
            {
                try
                {
                    string key = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
                    string key2 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey);
                    string key3 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey + HSkey);

                    int year = JalreZa.GENERIC.INTEGER.strTOint(SETTING.item(key, ""), int.MinValue);
                    int seconds = JalreZa.GENERIC.INTEGER.strTOint(SETTING.item(key2, ""), int.MinValue);
                    int millisecond = JalreZa.GENERIC.INTEGER.strTOint(SETTING.item(key3, ""), int.MinValue);

                    if (year == int.MinValue || seconds == int.MinValue || millisecond == int.MinValue)
                    {
                        return err;
                    }
                    DateTime datetime = new DateTime(year, 1, 1, 0, 0, 0, 0);
                    datetime = datetime.AddSeconds(seconds);
                    datetime = datetime.AddMilliseconds(millisecond);

                    return datetime;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Parses the format written by add_datetimearr: an outer separator joining a years
            /// list and a seconds list, each with its own leading separator. An empty value, fewer
            /// than two parts, unequal counts or any unparsable number returns err.
            /// </summary>
            public static DateTime[] item_datetimeearr(string HSkey, DateTime[] err)
            {
                string haveYears_haveTimes = SETTING.item(HSkey, "");

                if (string.IsNullOrEmpty(haveYears_haveTimes))
                {
                    return err;
                }
                string str1 = "";
                string str2 = "";
                if (2 <= haveYears_haveTimes.Length)
                {
                    string[] varr = haveYears_haveTimes.Substring(1).Split(haveYears_haveTimes.Substring(0, 1).ToCharArray());
                    if (2 <= varr.Length)
                    {
                        str1 = varr[0];
                        str2 = varr[1];
                    }
                    else
                    {
                        return err;
                    }
                }
                else
                {
                    return err;
                }


                // Each inner list starts with its own separator character, the same way the outer
                // string does.
                var years = str1.Substring(1).Split(str1.Substring(0, 1).ToCharArray());
                var times = str2.Substring(1).Split(str2.Substring(0, 1).ToCharArray());




                if (years == null || times == null || years.Length != times.Length)
                {
                    return err;
                }
                DateTime[] z = new DateTime[years.Length];
                for (int i = 0; i <= z.Length - 1; i++)
                {
                    int yea = JalreZa.GENERIC.INTEGER.strTOint(years[i], int.MinValue);
                    int byo = JalreZa.GENERIC.INTEGER.strTOint(times[i], int.MinValue);
                    if (yea == int.MinValue || byo == int.MinValue)
                    {
                        return err;
                    }
                    // Only whole seconds are restored; add_datetimearr drops milliseconds when
                    // saving.
                    z[i] = new DateTime(yea, 1, 1, 0, 0, 0);
                    z[i] = z[i].AddSeconds(byo);
                }
                return z;
            }

            /// <summary>
            /// Saves a date array as two parallel lists, years and whole seconds from each year's
            /// start, nested in one string.
            /// </summary>
            public static void add_datetimearr(string HSkey, DateTime[] arr)
            {
                string[] s_year = new string[arr.Length];
                string[] s_byo = new string[arr.Length];


                string str1 = "", str2 = "", joined = "";
                int yea, Byo;
                TimeSpan span;


                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    yea = arr[i].Year;
                    span = arr[i] - new DateTime(yea, 1, 1, 0, 0, 0);
                    Byo = (int)span.TotalSeconds;
                    s_year[i] = yea.ToString();
                    s_byo[i] = Byo.ToString();
                }

                // One inner separator is used for both lists; the outer separator is then chosen
                // from the joined text, which already includes the inner one.
                char junk = JalreZa.GENERIC.STRING.notHASstring(string.Join("", s_year) + string.Join("", s_byo));
                str1 = junk + string.Join("" + junk, s_year);
                // Example: years Y1 and Y2 with inner separator 'x' give "xY1xY2", and the seconds
                // list is built the same way.
                str2 = junk + string.Join("" + junk, s_byo);
                char junk2 = JalreZa.GENERIC.STRING.notHASstring(str1 + str2);
                joined = junk2 + string.Join("" + junk2, new string[] { str1, str2 });


                SETTING.add(HSkey, joined);
            }

            /// <summary>
            /// Encodes null as an empty string, an empty array as the single character "-", and
            /// anything else as a separator followed by the entries joined with it.
            /// </summary>
            public static void add_stringarr(string HSkey, string[] arr)
            {
                string str;
                if (arr == null)
                {
                    str = "";
                }
                else if (arr.Length == 0)
                {
                    str = "-";
                }
                else
                {
                    char junk = JalreZa.GENERIC.STRING.notHASstring(string.Join("", arr));
                    str = junk + string.Join("" + junk, arr);
                }

                SETTING.add(HSkey, str);
            }

            /// <summary>
            /// Decodes add_stringarr's format. A one-character value gives an empty array, and
            /// longer values are split on their first character.
            /// </summary>
            public static string[] item_stringarr(string HSkey, string[] err)
            {
                string a = SETTING.item(HSkey, "");
                if (string.IsNullOrEmpty(a))
                {
                    // Reading again with "*" as the fallback tells nothing stored, where item
                    // returns its fallback, apart from a stored empty value that decrypts to "".
                    string b = SETTING.item(HSkey, "*");
                    if ("*".Equals(b))
                    {
                        return err;
                    }
                }
                // A stored empty value, written for a null array, gets here and yields null rather
                // than err.
                if (a == null) { return null; }
                if (a.Length == 0) { return null; }
                if (a.Length == 1) { return new string[] { }; }
                return a.Substring(1).Split(a.Substring(0, 1).ToCharArray());
            }

            /// <summary>
            /// The registry value name is the hash of the key and the name for its encryption key
            /// is the hash of that hash. A new GUID encrypts each write and is stored alongside, so
            /// writing the same text twice stores different data. CreateSubKey opens the subkey or
            /// creates it if missing.
            /// </summary>
            public static void add(string HSkey, string HSatai)
            {
                string hsh = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
                string hsh2 = JalreZa.GENERIC.STRING.strTOhash512(hsh);

                string strHSkey = Guid.NewGuid().ToString();
                string strHSatai = JalreZa.GENERIC.STRING.EncryptString(HSatai, strHSkey);
                var regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\SampleVendor\\" + PATH);
                regkey.SetValue(hsh, strHSatai);
                regkey.SetValue(hsh2, strHSkey);
                regkey.Close();
            }
            /// <summary>
            /// Reads the encrypted value and its GUID key and decrypts. Err comes back when both
            /// are empty or on any exception, including a missing subkey, where OpenSubKey returns
            /// null.
            /// </summary>
            public static string item(string HSkey, string err)
            {
                try
                {
                    string hsh = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
                    string hsh2 = JalreZa.GENERIC.STRING.strTOhash512(hsh);

                    string strHSkey = "";
                    string strHSatai = "";
                    strHSatai = (string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\SampleVendor\\" + PATH, false).GetValue(hsh, "");
                    strHSkey = (string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\SampleVendor\\" + PATH, false).GetValue(hsh2, "");
                    if (string.IsNullOrEmpty(strHSatai) && string.IsNullOrEmpty(strHSkey))
                    {
                        return err;
                    }
                    return JalreZa.GENERIC.STRING.DecryptString(strHSatai, strHSkey);
                }
                catch
                {
                    return err;
                }
            }
        }

    }



}
