/*
 * Keeps this app's local state as encrypted values under the current user's registry, and builds
 * the licence, trial and folder logic on top of it. SETTING is the base layer. add and item store
 * and read one string. add_datetime/item_datetime and add_stringarr/item_stringarr turn dates and
 * arrays into such strings, and most other members read or write through these. LICENSE derives
 * the first codes a PC may use from its stored PC number, shows a purchase window, and records end
 * dates for accepted second codes; haslicense and ライセンスキー有効期限 read those dates back. LANGUAGE
 * wraps translation and gathers strings that came back untranslated so CouldNotString can write
 * them to a file.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using JalreZa;

namespace 有酸素運動の目標心拍数_WPF__20250104__ {
	public static class IN_GENERIC {
		
		#region ローカルWPFデータ
		/// <summary>
		/// Returns a per-install ID. On the first call nothing is stored, so a new GUID is saved
		/// and the method calls itself to read it back through the same decrypting path. LICENSE
		/// derives the allowed first codes from this value, so changing or clearing it changes
		/// which codes are offered.
		/// </summary>
		public static string PC番号() {
			string rt = SETTING.item("PC番号" + "|" + "qw==hJPOVUWJMPO;JRPH6O", "");
			if (string.IsNullOrEmpty(rt)) {
				SETTING.add("PC番号" + "|" + "qw==hJPOVUWJMPO;JRPH6O", System.Guid.NewGuid().ToString() + "");
				return PC番号();
			}
			return rt;
		}
		/// <summary>
		/// Stores a new reward expiry when `when` has a value, then always reads the stored value
		/// back; pass null to only read. err comes back when nothing readable is stored, and
		/// when_初回購入日時 passes DateTime.MinValue as err to detect that case.
		/// </summary>
		public static System.DateTime when_リワード報酬の有効期限(System.Nullable<System.DateTime> when , System.DateTime err) {
			if (when != null && when.HasValue) {
				SETTING.add_datetime("リワード報酬の有効期限" + "|" + "cgi3iev57gcnyoc4ihpi64" + "", when.Value);
			}
			return SETTING.item_datetime("リワード報酬の有効期限" + "|" + "cgi3iev57gcnyoc4ihpi64" + "", err);
		}
		/// <summary>
		/// Returns the data folder, prompting when isreset is true or the stored path is not an
		/// existing directory. After prompting it calls itself with false to read what was saved.
		/// It then probes the folder by creating and deleting a uniquely named subfolder; if that
		/// subfolder cannot be created it calls itself with true, so the prompt repeats until a
		/// usable folder is chosen.
		/// </summary>
		public static string central(bool isreset = false) {
			string rtkey = "中央フォルダ" + "|" + "WNLtogdfslhvoir";
			string rt = "";
			if (isreset) {
				// Clearing the stored path first makes the read below return empty, so the prompt
				// branch is entered.
				SETTING.add(rtkey, "");
			}
			rt = SETTING.item(rtkey, "");
			if (isreset || ! System.IO.Directory.Exists(rt)) {
				//「初回のみの処理は起動時に行う」などの事務処理をする
				JalreZa.languagestring lng = new JalreZa.languagestring();
				lng.Japanese = "当ソフトが作成したデータの保存先を指定してください。" + "\r\n" + "※ほかのソフトとデータを共用しない場合は「" + "Auto" + "」を指定。" + "\r\n" + "※ほかのソフトとデータを共用する場合は「" + "Manual" + "」を指定し、データの保存先を指定。";
				lng.English = "Please specify the location where the data created by this software is stored." + "\r\n" + "If you do not want to share data with other software, specify 「" + "Auto" + "」." + "\r\n" + "If you want to share data with other software, specify 「" + "Manual" + "」 and specify where to save the data.";
				lng.ChineseSimplified = "请指定此软件创建的数据存储位置。" + "\r\n" + "如果不想与其他软件共享数据，请指定「" + "Auto" + "」（Auto=自动）。" + "\r\n" + "如果要与其他软件共享数据，请指定「" + "Manual" + "」（Manual=手动）并指定保存数据的位置。";
				lng.ChineseTraditional = "請指定此軟體創建的資料存儲位置。 " + "\r\n" + "如果不想與其他軟體共用資料，請指定「" + "Auto" + "」（Auto=自動）。 " + "\r\n" + "如果要與其他軟體共用資料，請指定「" + "Manual" + "」（Manual=手動）並指定保存資料的位置。";
				lng.Spain = "Especifique la ubicación donde se almacenan los datos creados por este software." + "\r\n" + "Si no desea compartir datos con otro software, especifique 「" + "Auto" + "」." + "\r\n" + "Si desea compartir datos con otro software, especifique 「" + "Manual" + "」 y especifique dónde guardar los datos.";
				bool isauto = false;
				// Only an exact "Auto" result selects the automatic folder; any other return,
				// Manual included, leads to the manual input loop.
				if (IXRETRA.WPF_GENERIC.STRING.dialogbox_string_select(MainWindow.クthis, lng.str(), new string[] {"Auto", "Manual"}, "Manual").Equals("Auto")) {
					isauto = true;
				} else {
					isauto = false;
				}
				if (! isauto) {
					while (true) {
						try {
							//◆2024-09-24,25
							//　ソフトフォルダの左側にフォルダ名が並ぶので、選択するのに手間である。
							//　現在、標準では「マイドキュメント」のみにしていないのは、「マイドキュメントにディスク容量をひっ迫していて、別ドライブにフォルダを保存したい」というケースもありうるから。
							string dir = "";
							// Repeats until the entered path exists; an empty entry, or a creation
							// that is declined or fails, just asks again.
							do {
								dir = IXRETRA.WPF_GENERIC.STRING.InputBox(JalreZa.GENERIC.STRING.LANGUAGE.フォルダ名を指定してください().str(), "");
								if (! System.IO.Directory.Exists(dir) && !string.IsNullOrEmpty(dir)) {
									if (MessageBox.Show(dir + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.このフォルダは存在しません().str() + "\r\n" + LANGUAGE.language_translation(false, "作成しますか？"), "", System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes) {
										try {
											// A failed creation is ignored here; the loop
											// condition then sees the directory missing and asks
											// again.
											System.IO.Directory.CreateDirectory(dir);
										} catch {
										}
									}
								}
							} while (! System.IO.Directory.Exists(dir));
							string dirall = dir;
							string msg = "";
							if (! isauto) {
								msg = dirall + "\r\n";
							}
							JalreZa.languagestring lng111 = new JalreZa.languagestring();
							lng111.Japanese = "本ソフトウェアは、作成したデータを上記フォルダ内に保存します。よろしいですか？";
							lng111.English = "The software stores the created data in the above folder. May I?";
							lng111.ChineseSimplified = "软件将创建的数据存储在上述文件夹中。可以吗？";
							lng111.ChineseTraditional = "軟體將創建的資料存儲在上述資料夾中。可以嗎？";
							lng111.Spain = "El software almacena los datos creados en la carpeta anterior. ¿Puedo?";
							msg = msg + lng111.str() + "";
							if (isauto) {
								break;
							}
							MessageBoxResult mbr = MessageBox.Show(msg, "", System.Windows.MessageBoxButton.YesNo);
							// Answering No only shows a notice; the outer while loop then starts
							// over with a new folder prompt.
							if (mbr == System.Windows.MessageBoxResult.No) {
								MessageBox.Show("You Selected [No]");
							}
							if (mbr == System.Windows.MessageBoxResult.Yes) {
								// Only a Yes answer saves the folder and leaves the loop.
								SETTING.add(rtkey, dirall);
								break;
							}
						} catch {
						}
					}
				}
				// The Auto folder is under My Documents.
				string dirallauto = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "\\" + "ライフゲーム";
				// In Auto mode the folder is created (CreateDirectory does not fail if it already
				// exists) and its path is saved under the same key the manual path uses.
				if (isauto) {
					System.IO.Directory.CreateDirectory(dirallauto);
					SETTING.add(rtkey, dirallauto);
				}
				//　「初回のみの処理は起動時に行う」などの事務処理をする
				rt = central(false);
			}
			//--- ---
			//フォルダの実在性を確認する
			string checkdir = "";
			do {
				// The name joins a GUID with a second-resolution timestamp; the loop repeats only
				// if a folder of that name already exists.
				checkdir = System.Guid.NewGuid().ToString() + "(" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ")";
				checkdir = rt + "\\" + checkdir;
			} while (System.IO.Directory.Exists(checkdir));
			try {
				System.IO.Directory.CreateDirectory(checkdir);
			} catch {
			}
			// A probe folder that exists here was created by this call, so it is removed right
			// away; Delete needs it empty, which holds because nothing was put inside.
			if (System.IO.Directory.Exists(checkdir)) {
				System.IO.Directory.Delete(checkdir);
			} else {
				//これがエラーとなる場合は、中央フォルダの指定元を再入力してもらう
				rt = IN_GENERIC.central(true);
			}
			return rt;
			// --- ---
		}
		/// <summary>
		/// With isreset true, saves the current time as the latest ad playback and returns it by
		/// reading it back. With false it only reads, giving err (DateTime.MinValue when omitted)
		/// if nothing is stored.
		/// </summary>
		public static System.DateTime when_showAd(bool isreset, System.DateTime err = default) {
			string adkey = "直近の広告再生日時" + "|" + "WOPPigbctaxdrgf";
			if (isreset) {
				SETTING.add_datetime(adkey, System.DateTime.Now);
				return when_showAd(false, err);
			}
			return SETTING.item_datetime(adkey, err);
		}
		/// <summary>
		/// Gives the trial length in days from the time left until a fixed date in the code plus 30
		/// days, clamped to 10..30. For example, 45.2 days left gives 30, 18.7 gives 18 by
		/// truncation, and 6 or any negative amount gives 10.
		/// </summary>
		public static int 体験版日数() {
			System.TimeSpan nokori = new System.DateTime(2024, 9, 30).AddDays(30) - System.DateTime.Now;
			if (30 <= nokori.TotalDays) {
				return 30;
			}
			if (nokori.TotalDays <= 10) {
				return 10;
			}
			return (int) nokori.TotalDays;
		}
		/// <summary>
		/// Returns the earliest known first-use time and saves it. It starts from the stored value,
		/// set to now if missing. The last ad time, the reward expiry and the first date this
		/// routine ran each replace it when set and not later. Each replacement is written and read
		/// back, so the result matches storage. Example: stored today and an ad time five days ago
		/// gives five days ago.
		/// </summary>
		public static System.DateTime when_初回購入日時() {
			string firstkey = "初回購入日時" + "|" + "Q|~=n^5-cw@u09@j9";
			string readkey = "初回購入日時ルーチンを読み込んだ日付" + "|" + "QQPOAPH$%vnioc5io";
			System.DateTime rt = SETTING.item_datetime(firstkey, System.DateTime.MinValue);
			if (rt == System.DateTime.MinValue) {
				SETTING.add_datetime(firstkey, System.DateTime.Now);
				rt = SETTING.item_datetime(firstkey, System.DateTime.MinValue);
			}
			//より古い日時があれば、それを初回とする
			System.DateTime showad = when_showAd(false, System.DateTime.MinValue);
			if (showad != System.DateTime.MinValue && showad <= rt) {
				SETTING.add_datetime(firstkey, showad);
				rt = SETTING.item_datetime(firstkey, System.DateTime.MinValue);
			}
			System.DateTime reward = when_リワード報酬の有効期限(null, System.DateTime.MinValue);
			if (reward != System.DateTime.MinValue && reward <= rt) {
				SETTING.add_datetime(firstkey, reward);
				rt = SETTING.item_datetime(firstkey, System.DateTime.MinValue);
			}
			System.DateTime readday = SETTING.item_datetime(readkey, System.DateTime.MinValue);
			// The first call records now as the read date, so later calls compare against the time
			// this routine first ran.
			if (readday == System.DateTime.MinValue) {
				SETTING.add_datetime(readkey, System.DateTime.Now);
				readday = SETTING.item_datetime(readkey, System.DateTime.MinValue);
			}
			if (readday != System.DateTime.MinValue && readday <= rt) {
				SETTING.add_datetime(firstkey, readday);
				rt = SETTING.item_datetime(firstkey, System.DateTime.MinValue);
			}
			return rt;
		}
		#endregion [PUBLIC]ローカルWPFデータ
		public static class LICENSE {
			// --- ---
			//	有料ライセンス
			public static
				bool buylicensekey() {
					string check_1 = "";
					string check_180 = "";
					string check_365 = "";
					string check_まだ = "";

					{
						// tmpl maps each first code to its number of valid days; a duration of
						// int.MaxValue is later stored with DateTime.MaxValue as its end.
						var tmpl = JalreZa.LICENSE.第１コードから有効日数(int.MaxValue);
						for (; ; ) {
							string check = "";
							{
								// Ordering by new GUIDs shuffles the list, so each pass picks a
								// random code. The loop ends only once all four durations have
								// been seen, so the allowed list must hold a code for each. A
								// later pick of the same duration overwrites the earlier one.
								check = 当アプリが使用できる第１コード().ToList().OrderBy(a => System.Guid.NewGuid()).ToList()[0];
								var day = tmpl[check];
								if (day == 1) {
									check_1 = check;
								} else if (day == 180) {
									check_180 = check;
								} else if (day == 365) {
									check_365 = check;
								} else if (day == int.MaxValue) {
									check_まだ = check;
								}
							} if (check_180 != null && 0 < check_180.Length && check_365 != null && 0 < check_365.Length && check_1 != null && 0 < check_1.Length && check_まだ != null && 0 < check_まだ.Length) {
								break;
							}
						}
					}
					// Recording all four offered codes lets a second code issued for any of them
					// be matched later, even in a later session when different random codes are
					// shown.
					当アプリが使用したことのある第１コード(check_まだ);
					当アプリが使用したことのある第１コード(check_180);
					当アプリが使用したことのある第１コード(check_365);
					当アプリが使用したことのある第１コード(check_1);
					string code2nd = "";
					code2nd = IXRETRA.LICENSE.WPF.ライセンスキー購入画面_Vector用_返り値は第２コード(LANGUAGE.language_translation(false, "ライセンスキーを購入したい日数ごとに異なる下記の番号を、購入ページ内「利用者との連絡欄」からご連絡ください。"), LANGUAGE.language_translation(false, "無料（１日分）"), LANGUAGE.language_translation(false, "180日分"), LANGUAGE.language_translation(false, "365日分"), LANGUAGE.language_translation(false, "無期限"), check_1, check_180, check_365, check_まだ, LANGUAGE.language_translation(false, "購入ページに移動"), "https://learn.microsoft.com/ja-jp/answers/questions/2138996/uwp", LANGUAGE.language_translation(false, "第２コード"));
					var usedcodes = dic_第２コードからその第２コードの終了日("", null);
					// A second code that is already stored is refused, so one key cannot extend
					// the licence twice.
					// The purchase window gives null when it is closed without a code: no
					// second code matches it, so that ends as a refused code does.
					if ((code2nd != null && usedcodes != null && usedcodes.ContainsKey(code2nd))) {
						string msg = JalreZa.GENERIC.STRING.LANGUAGE.このライセンスキーは既に使用されています().str();
						IXRETRA.WPF_GENERIC.VOID.messageErr("", msg, true);
						return false;
					}
					{
						// Checks the second code against every first code ever offered on this PC,
						// not only the four shown now. Each match stores an end date counted from
						// now; a matching first code whose duration is none of the four values
						// stores nothing.
						var 当アプリが使用したことのある第１コードarr = 当アプリが使用したことのある第１コード("");
						if (当アプリが使用したことのある第１コードarr != null && 0 < 当アプリが使用したことのある第１コードarr.Length) {
							for (int a = 0; a <= 当アプリが使用したことのある第１コードarr.Length - 1; a++) {
								var tmp = 当アプリが使用したことのある第１コードarr[a];
								if (JalreZa.LICENSE.第１コードと第２コードの整合性(tmp, code2nd)) {
									var dic = JalreZa.LICENSE.第１コードから有効日数(int.MaxValue);
									int day = (dic != null && dic.ContainsKey(tmp)) ? dic[tmp] : int.MinValue;
									if (day == int.MaxValue) {
										dic_第２コードからその第２コードの終了日(code2nd, System.DateTime.MaxValue);
									} else if (day == 180) {
										dic_第２コードからその第２コードの終了日(code2nd, System.DateTime.Now.AddDays(180));
									} else if (day == 365) {
										dic_第２コードからその第２コードの終了日(code2nd, System.DateTime.Now.AddDays(365));
									} else if (day == 1) {
										dic_第２コードからその第２コードの終了日(code2nd, System.DateTime.Now.AddDays(1));
									}
								}
							}
						}
					}
					// The result covers all stored end dates, so an earlier unexpired code still
					// counts even if this purchase stored nothing.
					return haslicense();
				}
			private static
				string[] 当アプリが使用できる第１コード() {
				string pcid = IN_GENERIC.PC番号();
				int km = 0;
				int keta = 0;
				{
					var tmp = pcid.ToCharArray();
					{
						int i = 0;
						int j = 0;
						for (i = 0; i <= pcid.Length - 1; i++) {
							int kari = tmp[i];
							j = j + (i % 2 == 0 ? kari : kari * 3);
						}
						keta = j;
					}
				}
				km = keta % (300) + 1;
				km = System.Math.Max(km, 23);
				Dictionary<string, string> dic = JalreZa.LICENSE.通し番号から第１コード();
				List<string> arr = new List<string>();
				for (int k = 1; k <= km; k++) {
					if ((dic != null && dic.ContainsKey(k.ToString()))) {
						string dickaeshichi = dic[k.ToString()];
						arr.Add(dickaeshichi);
					}
				}
				return arr.ToArray();
			}
			private static
				string[] 当アプリが使用したことのある第１コード(string add_code) {
				var rt = IN_GENERIC.SETTING.item_stringarr("当アプリが使用したことのある第１コード" + "|" + "eirowhvyhfnceuoihco4ih", new string[] { }).ToList();
				if (! string.IsNullOrEmpty(add_code)) {
					if (! rt.Contains(add_code)) {
						rt.Add(add_code);
						IN_GENERIC.SETTING.add_stringarr("当アプリが使用したことのある第１コード" + "|" + "eirowhvyhfnceuoihco4ih", rt.ToArray());
						rt = IN_GENERIC.SETTING.item_stringarr("当アプリが使用したことのある第１コード" + "|" + "eirowhvyhfnceuoihco4ih", new string[] { }).ToList();
					}
				}
				return rt.ToArray();
			}
			private static
				Dictionary<string, System.DateTime> dic_第２コードからその第２コードの終了日(string add_2ndcode, System.Nullable<System.DateTime> when_2ndcodefinish) {
				List<string> arr1 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（キー：第２コード）" + "|" + "qwernooiyic45h5445hu", new string[] { }).ToList();
				List<string> arr2 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（年）" + "|" + "eaocfj0945upy945up45p", new string[] { }).ToList();
				List<string> arr3 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（秒）" + "|" + "liewygwctfyn8o4yho8i4o", new string[] { }).ToList();
				{
					if (when_2ndcodefinish != null && when_2ndcodefinish.HasValue) {
						int year = when_2ndcodefinish.Value.Year;
						// Seconds are counted from the start of the end date's year and cut to
						// whole seconds; even DateTime.MaxValue gives about 31.5 million, which
						// fits in an int.
						int sec = (int) ((when_2ndcodefinish.Value - new System.DateTime(year, 1, 1, 0, 0, 0)).TotalSeconds);
						arr1.Add(add_2ndcode);
						arr2.Add(year.ToString());
						arr3.Add(sec.ToString());
						IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（キー：第２コード）" + "|" + "qwernooiyic45h5445hu", arr1.ToArray());
						IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（年）" + "|" + "eaocfj0945upy945up45p", arr2.ToArray());
						IN_GENERIC.SETTING.add_stringarr("第２コード→その第２コードの終了日（秒）" + "|" + "liewygwctfyn8o4yho8i4o", arr3.ToArray());
						arr1 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（キー：第２コード）" + "|" + "qwernooiyic45h5445hu", new string[] { }).ToList();
						arr2 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（年）" + "|" + "eaocfj0945upy945up45p", new string[] { }).ToList();
						arr3 = IN_GENERIC.SETTING.item_stringarr("第２コード→その第２コードの終了日（秒）" + "|" + "liewygwctfyn8o4yho8i4o", new string[] { }).ToList();
					}
				}
				//--- ---
				Dictionary<string , System.DateTime> rt = new Dictionary<string, System.DateTime>();
				for (int i = 0; i <= arr1.Count - 1; i++) {
					int year = JalreZa.GENERIC.INTEGER.strTOint(arr2[i], int.MinValue);
					int sec = JalreZa.GENERIC.INTEGER.strTOint(arr3[i], int.MinValue);
					if (0 <= year && 0 <= sec) {
						var when = new System.DateTime(year, 1, 1, 0, 0, 0);
						when = when.AddSeconds(sec);
						when = new System.DateTime(when.Year, when.Month, when.Day, 23, 59, 59);
						rt[arr1[i]] = when;
					}
				}
				return rt;
			}
			internal
				static System.Nullable<System.DateTime> ライセンスキー有効期限() {
				var tmp = dic_第２コードからその第２コードの終了日("", null);
				if (tmp == null || tmp.Keys.Count == 0) {
					return null;
				}
				List<System.DateTime> arr = tmp.Values.ToList();
				if (System.DateTime.Now <= arr.Max()) {
					return arr.Max();
				} else {
					return null;
				}
			}
			internal
				static bool haslicense() {
				var tmp = dic_第２コードからその第２コードの終了日("", null);
				if (tmp == null || tmp.Keys.Count == 0) {
					return false;
				}
				List<System.DateTime> arr = tmp.Values.ToList();
				if (System.DateTime.Now <= arr.Max()) {
					return true;
				} else {
					return false;
				}
			}
		}
		public static class LANGUAGE{
			/// <summary>
			/// Translates HStext through the library. When TOjapanese is false and the text comes
			/// back unchanged, the text is added to a stored list of untranslated strings.
			/// Duplicates are dropped before saving, so a string is recorded once however often it
			/// fails.
			/// </summary>
			public static string language_translation(bool TOjapanese, string HStext) {
				string key = "翻訳できなかった文字列" + "|" + "SOP5u4jd8-4380tybv38by84";
				string rt = JalreZa.LANGUAGE.language_translation(TOjapanese, HStext, "");
				if (! TOjapanese && rt.Equals(HStext)) {
					var tmp = SETTING.item(key, "");
					List<string> arr = new List<string>();
					{
						if (! string.IsNullOrEmpty(tmp)) {
							// The stored form starts with its separator character, so the first
							// character is used to split the rest.
							arr = tmp.Substring(1).Split(tmp.Substring(0, 1).ToCharArray()).ToList();
						}
					}
					arr.Add(HStext);
					arr = JalreZa.GENERIC.STRING.distinct(arr).ToList();
					// A new separator is chosen on every save, picked to be absent from the joined
					// entries.
					char splittomoji = JalreZa.GENERIC.STRING.notHASstring(string.Join("", arr.ToArray()));
					string saveholder = splittomoji + string.Join("" + splittomoji + "", arr.ToArray());
					SETTING.add(key, saveholder);
				}
				{
					return rt;
				}
			}
			public static
				void language_translation(bool TOjapanese, System.Windows.Controls.Button obj) {
				// Content is converted with ToString, so non-text content is replaced by the
				// translated form of its string.
				string otext = obj.Content.ToString();
				obj.Content = language_translation(TOjapanese, otext);
			}
			public static
				void language_translation(bool TOjapanese, System.Windows.Controls.TextBlock obj) {
				string otext = obj.Text;
				otext = language_translation(TOjapanese, otext);
				obj.Text = otext;
			}
			public static
				void CouldNotString(string HSfolder) {
				{
					try {
						string list = "";
						{
							string key = "翻訳できなかった文字列" + "|" + "SOP5u4jd8-4380tybv38by84";
							var saveholder = SETTING.item(key, "");
							string[] ar = saveholder.Substring(1).Split(saveholder.Substring(0, 1).ToCharArray());
							if (ar.Length == 0) {
								return;
							}
							list = string.Join("\r\n", ar);
						}
						string dirall = HSfolder + "\\" + "LANGUAGE";
						IXRETRA.WPF_GENERIC.VOID.textTOfile(dirall + "\\" + "CouldNotTransition_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + System.Guid.NewGuid().ToString() + ".txt", list);
						// Clearing runs only after the write call returns without throwing, so a
						// throwing write keeps the list for a later call.
						SETTING.add("翻訳できなかった文字列" + "|" + "SOP5u4jd8-4380tybv38by84", "");
					} catch {
					}
				}
			}
		}

		public static class SETTING {
			public static
				void add_datetime(string HSkey, System.DateTime when) {
				int seireki = int.MinValue;
				int year_sec = int.MinValue;
				int sec2_mil = int.MinValue;
				{
					seireki = when.Year;
					year_sec = (int) ((when - new System.DateTime(when.Year, 1, 1, 0, 0, 0, 0)).TotalSeconds);
					sec2_mil = (int) ((when - new System.DateTime(when.Year, 1, 1, 0, 0, 0, 0).AddSeconds(year_sec)).TotalMilliseconds);
				}
				if (seireki == int.MinValue || year_sec == int.MinValue || sec2_mil == int.MinValue) {
					return;
				}
				string key1 = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
				string key2 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey);
				string key3 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey + HSkey);
				add(key1, seireki.ToString());
				add(key2, year_sec.ToString());
				add(key3, sec2_mil.ToString());
			}
			public static
				System.DateTime item_datetime(string HSkey, System.DateTime err) {
					try {
						string key1 = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
						string key2 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey);
						string key3 = JalreZa.GENERIC.STRING.strTOhash512(HSkey + HSkey + HSkey);
						int seireki = JalreZa.GENERIC.INTEGER.strTOint(item(key1, ""), int.MinValue);
						int year_sec = JalreZa.GENERIC.INTEGER.strTOint(item(key2, ""), int.MinValue);
						int sec2_mil = JalreZa.GENERIC.INTEGER.strTOint(item(key3, ""), int.MinValue);
						if (seireki == int.MinValue || year_sec == int.MinValue || sec2_mil == int.MinValue) {
							return err;
						}
						System.DateTime rt = new System.DateTime(seireki, 1, 1, 0, 0, 0, 0);
						rt = rt.AddSeconds(year_sec);
						rt = rt.AddMilliseconds(sec2_mil);
						return rt;
					} catch {
						return err;
					}
				}
			public static
				void add_stringarr(string HSkey, string[] arr) {
				string HSvalue = "";
				if (arr == null) {
					HSvalue = "";
				} else if (arr.Length == 0) {
					HSvalue = "-";
				} else {
					char splittomoji = JalreZa.GENERIC.STRING.notHASstring(string.Join("", arr));
					HSvalue = splittomoji + string.Join("" + splittomoji + "", arr);
				}
				add(HSkey, HSvalue);
			}
			/// <summary>
			/// Decodes add_stringarr's format. Reading twice with different defaults tells a
			/// missing key, which returns err, from a stored empty string, which returns null. A
			/// one-character value such as "-" gives an empty array, and longer values are split on
			/// their first character.
			/// </summary>
			public static string[] item_stringarr(string HSkey, string[] err) {
				var tmp = item(HSkey, "");
				if (string.IsNullOrEmpty(tmp) && "*".Equals(item(HSkey, "*"))) {
					return err;
				} else
				if (tmp == null || tmp.Length == 0) {
					return null;
				} else if (tmp.Length == 1) {
					return new string[] { };
				} else {
					return tmp.Substring(1).Split(tmp.Substring(0, 1).ToCharArray());
				}
			}
			public static
				void add(string HSkey, string HSatai) {
				string key1 = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
				string key2 = JalreZa.GENERIC.STRING.strTOhash512(key1);
				string hensu = System.Guid.NewGuid().ToString();
				string value = JalreZa.GENERIC.STRING.EncryptString(HSatai, hensu);
				var rkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\" + "TSUBOSSIE" + "\\" + PATH);
				rkey.SetValue(key1, value);
				rkey.SetValue(key2, hensu);
				rkey.Close();
			}
			public static
				string item(string HSkey, string err) {
					try {
						string key1 = JalreZa.GENERIC.STRING.strTOhash512(HSkey);
						string key2 = JalreZa.GENERIC.STRING.strTOhash512(key1);
						string value = "";
						string hensu = "";
						{
							value = (string) Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + "TSUBOSSIE" + "\\" + PATH, false).GetValue(key1, "");
							hensu = (string) Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\" + "TSUBOSSIE" + "\\" + PATH, false).GetValue(key2, "");
						}
						if (string.IsNullOrEmpty(value) && string.IsNullOrEmpty(hensu)) {
							return err;
						} else {
							return JalreZa.GENERIC.STRING.DecryptString(value, hensu);
						}
					} catch {
						return err;
					}
				}
			/// <summary>
			/// Subkey name built by hashing a fixed string; changing it makes every stored setting
			/// unreachable.
			/// </summary>
			private static string PATH = JalreZa.GENERIC.STRING.strTOhash512("有酸素運動の目標心拍数" + "|" + "うぇｌｋｋｃｆｇｔｂぎ３４のｙｃ５ｖｃｙぬひお");
		}
	}
}
