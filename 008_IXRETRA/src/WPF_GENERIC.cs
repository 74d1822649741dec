/*
 * Static helpers for a WPF desktop program, grouped by return type into nested static classes.
 * BOOL holds checks that return a yes/no answer. VOID holds message boxes, install prompts gated
 * by WMI and registry lookups, a trial quiz, file writing and a bar graph. STRING holds dialogs,
 * file and web text, signatures and RSA-wrapped encryption. The signature and encryption helpers
 * pack several values into one string whose final character is the separator between its parts,
 * and their verify and decrypt paths split the string by that same rule.
 */
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Controls;

namespace IXRETRA
{
	public class WPF_GENERIC
	{
		public static class BOOL
		{
			/// <summary>
			/// OSと既存のプラグインを確認し、インストールを案内する
			/// </summary>
			public static bool E_START()
			{
				// Stays false on every early exit: an unsupported OS, or an installed plugin. It
				// becomes true only once the dialog has been shown, whatever the user answers.
				bool result = false;

				//OSがWindows7~10以外だったら正常終了させる
				try
				{
					// A WMI failure is swallowed by the empty catch, so the check then falls
					// through and the prompt can still appear.
					ManagementClass management = new ManagementClass("Win32_OperatingSystem");
					ManagementObjectCollection moc = management.GetInstances();

					string os = "";
					foreach (ManagementObject 条 in moc)
					{
						// Only the first instance's Caption is read. If WMI returns no instances,
						// os stays "" and the test below matches nothing, so the method returns
						// false.
						os = 条["Caption"].ToString();
						break;
					}
					if
						(os.IndexOf("Windows 7") == -1 &&
						os.IndexOf("Windows7") == -1 &&
						os.IndexOf("Windows 10") == -1 &&
						os.IndexOf("Windows10") == -1
					)
					{
						return result;
					}
				}
				catch
				{
				}

				//IE用のプラグインがインストールされているか判定
				try
				{
					// Either of the two class IDs being registered counts as already installed. A
					// missing CLSID key or any other registry error is swallowed and treated as
					// not installed.
					List<string> plugin = Registry.ClassesRoot.OpenSubKey("CLSID", false).GetSubKeyNames().ToList<string>();
					if (
						plugin.Contains(@"{B83FC273-3522-4CC6-92EC-75CC86678DA4}") ||
						plugin.Contains(@"{2ACECADE-0BC7-4c6f-95CF-A221CC161B52}")
					)
					{
						return result;
					}
				}
				catch
				{
				}

				//開始をオススメ
				message_E_START ms = new message_E_START { TopMost = true, StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen };
				// ShowDialog blocks until the form closes. グanswer is read only after that.
				ms.ShowDialog();
				bool answer = ms.グanswer;

				// Set before the answer is checked, so declining still yields true: true means the
				// prompt was shown, not that anything was installed.
				result = true;
				if (!answer)
				{
					return result;
				}
				try
				{
					string EXEpath = Assembly.GetEntryAssembly().Location;
					// Starts a setup executable by bare file name with silent-install arguments,
					// so it is resolved the way Process.Start resolves relative names. A failure
					// is reported in a message box instead of being thrown.
					Process.Start("ESTARTsetup_common.exe", @"/S cid0269-01 cid0269-01__soft");
				}
				catch(Exception e)
				{
					MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
				return result;
			}

			/// <summary>
			/// はい／いいえを尋ね、「はい」ならtrue
			/// </summary>
			public static bool question_yesno(string title, string text)
			{
				return MessageBox.Show(text, title, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
			}
		}


		public static class VOID
		{
			public static void message(string title, string data)
			{
				MessageBox.Show(data, title, MessageBoxButton.OK);
			}

			/// <summary>
			/// The flag picks only the icon: true shows Exclamation, false or omitted shows Error.
			/// </summary>
			public static void messageErr(string title, string data, bool exclamationTRUEerrorFALSE = false)
			{
				if (exclamationTRUEerrorFALSE)
				{
					MessageBox.Show(data, title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
				else
				{
					MessageBox.Show(data, title, MessageBoxButton.OK, MessageBoxImage.Error);
				}
			}

			/// <summary>
			/// Offers to open uwpurl, but only when the OS caption contains "Windows 10" or
			/// "Windows10". A WMI failure skips the check and the offer is shown anyway.
			/// </summary>
			public static void UWP_induction(string uwpurl)
			{
				// OSがWindows10ならuwpへ遷移
				try
				{
					ManagementClass management = new ManagementClass("Win32_OperatingSystem");
					ManagementObjectCollection moc = management.GetInstances();

					string os = "";
					foreach (ManagementObject 条 in moc)
					{
						os = 条["Caption"].ToString();
						break;
					}
					if (
						os.IndexOf("Windows 10") != -1 ||
						os.IndexOf("Windows10") != -1
					)
					{
					}
					else
					{
						return;
					}
				}
				catch
				{
				}
				if (System.Windows.MessageBox.Show("お客様がご使用のOSはWindows 10であることが検出されました。\r\nWindows 10の場合、Windows 10用本ソフトウェアの利用をおすすめいたします。\r\n本ソフトウェアのWindows 10版をダウンロードしますか？（ダウンロードサイトへ移動します）", "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
				{
					try
					{
						// UseShellExecute lets the shell open the URL with the default handler.
						// Any failure to launch is ignored.
						Process.Start(new ProcessStartInfo(uwpurl) { UseShellExecute = true });
					}
					catch
					{
					}
				}
			}

			public static void JWord_plugin()
			{
				RegistryKey rk = Registry.ClassesRoot.OpenSubKey(@"\CLSID\{B83FC273-3522-4CC6-92EC-75CC86678DA4}", false);
				RegistryKey rk2 = Registry.ClassesRoot.OpenSubKey(@"\CLSID\{2ACECADE-0BC7-4c6f-95CF-A221CC161B52}", false);
				// The prompt runs when either class-ID key is absent, not only when both are.
				if (rk == null || rk2 == null)
				{
					var os = Environment.OSVersion;
					if (os.Platform == PlatformID.Win32NT)
					{
						// Builds Major + Minor/10 as a decimal so the range can be tested as one
						// number: version 6.1 gives 6.1, 6.3 gives 6.3 and 10.0 gives 10, all
						// inside [6.1, 10]. Version 5.1 gives 5.1 and is skipped.
						decimal os_number = os.Version.Major;
						os_number += (decimal)0.1 * os.Version.Minor;
						if ((decimal)6.1 <= os_number && os_number <= 10)
						{
							System.Windows.Forms.MessageBox.Show("JWord は、特定のキーワードで目的の Web サイトに素早くアクセスするためのサービスです。\r\n膨大なキーワードを登録しているため、会社や商品やサービスなどの名前をそのまま入力すれば、該当する Web ページを直接表示します。\r\n今回ご案内する JWord プラグインは、Internet Explorer のアドレスバーに入力したキーワードで JWord 検索を実行するためのプログラムです。\r\n\r\nJWord プラグインをインストールして、キーワードによるダイレクトアクセスを体験してください。\r\nインストールもアップデートも無料であり、ユーザー登録などの手続きも必要ありません。\r\n\r\nJWord プラグインを利用したサービスの詳細は、以下のリンクを参照してください。\r\nhttp://www.jword.jp/intro/\r\n\r\nまた、インストールする前には、必ず、以下の利用規約を参照してください。\r\nhttp://www.jword.jp/install/agreement.htm", "");
							if (MessageBoxResult.Yes == MessageBox.Show("JWord プラグインの利用規約(http://www.jword.jp/install/agreement.htm)を表示しますか？", "", MessageBoxButton.YesNo))
							{
								Process.Start(new ProcessStartInfo("http://www.jword.jp/install/agreement.htm") { UseShellExecute = true });
							}
							// Each of the three steps is separate: viewing the terms does not
							// install, and the install question is asked either way.
							if (MessageBoxResult.Yes == MessageBox.Show("JWord プラグインをインストールしますか？", "", MessageBoxButton.YesNo))
							{
								Process.Start("jword2setup_common.exe", @"/S solridor solridor__soft");
							}
						}
					}
				}
			}

			/// <summary>
			/// クイズ
			/// </summary>
			public static void Quiz()
			{
				MessageBox.Show("体験版では。本機能を使用するにあたり出題する問題に正解していただきます。1問正解で機能を使用できます。");

				// Repeats until one question is answered correctly, so the trial user cannot leave
				// without a right answer.
				bool correct = false;
				do
				{
					correct = false;

					int operatorType = 0;
					{
						// The operator is the sum of 100 random bytes taken mod 4. The sum is
						// never negative, so Math.Abs leaves it unchanged and the result is 0 to
						// 3.
						byte[] rnd = new byte[100];
						using (RNGCryptoServiceProvider rp = new RNGCryptoServiceProvider())
						{
							rp.GetBytes(rnd);
						}
						for (int i = 0; i <= rnd.Length - 1; i++)
						{
							operatorType += rnd[i];
						}
						operatorType %= 4;
						operatorType = Math.Abs(operatorType);
					}

					//初期設定
					int zanzoNNN = 1000;
					// Holds 0..999. After the shuffle, the first and last entries act as two
					// random numbers.
					int[] rndNNN = new int[zanzoNNN];
					for (int i = 0; i <= rndNNN.Length - 1; i++)
					{
						rndNNN[i] = i;
					}

					if (operatorType == 0)
					{
						rndNNN = rndNNN.OrderBy(i => Guid.NewGuid()).ToArray();
						// Adding 10 and taking mod 10 keeps the last digit. For example, 437
						// becomes 447 % 10 = 7. Operands are therefore 0 to 9 and sums 0 to 18.
						int n1 = rndNNN[0] + 10; n1 %= 10;
						int n2 = rndNNN[rndNNN.Length - 1] + 10; n2 %= 10;
						string answer = WPF_GENERIC.STRING.InputBox(n1.ToString() + "+" + n2.ToString() + "は、いくらか？", "");
						correct = JalreZa.GENERIC.INTEGER.strTOint(answer, int.MinValue) == n1 + n2;
					}
					else if (operatorType == 1)
					{
						rndNNN = rndNNN.OrderBy(i => Guid.NewGuid()).ToArray();
						int n1 = rndNNN[0] + 10; n1 %= 10;
						int n2 = rndNNN[rndNNN.Length - 1] + 10; n2 %= 10;
						string answer = WPF_GENERIC.STRING.InputBox(n1.ToString() + "-" + n2.ToString() + "は、いくらか？", "");
						// Subtraction can be negative: 2-7 expects -5.
						correct = JalreZa.GENERIC.INTEGER.strTOint(answer, int.MinValue) == n1 - n2;
					}
					else if (operatorType == 2)
					{
						// Types 2 and 3 ask nothing and leave correct false, so the loop draws a
						// new type.
						correct = false;
					}
					else if (operatorType == 3)
					{
						correct = false;
					}
				} while (!correct);
			}

			/// <summary>
			/// Encoding.UTF8 makes WriteAllText emit a byte-order mark. An existing file is
			/// overwritten.
			/// </summary>
			public static void textTOfile(string path, string text)
			{
				// The folder is made first: callers write into data subfolders (a table's folder, Backup, LANGUAGE) that may not exist yet.
				System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)));
				System.IO.File.WriteAllText(path, text, System.Text.Encoding.UTF8);
			}

			/// <summary>
			/// Clears the panel, then adds three children per key in sorted order: the key label,
			/// an orange bar, and the value text. The caller's dictionary is modified when
			/// negatives are present. An empty dictionary leaves the panel empty.
			/// </summary>
			public static void dicTOgraph(Dictionary<string, double> HSdic, StackPanel HSpanel)
			{
				HSpanel.Children.Clear();
				List<string> jikos = HSdic.Keys.ToList();

				double max = double.MinValue;
				double min = double.MaxValue;
				int countJikos = 0;
				for (; countJikos <= jikos.Count - 1; countJikos++)
				{
					max = Math.Max(max, HSdic[jikos[countJikos]]);
					min = Math.Min(min, HSdic[jikos[countJikos]]);
				}
				countJikos = 0;
				// When the minimum is negative, every value is shifted up by -min so the smallest
				// becomes 0. For example, {a:-2, b:3} becomes {a:0, b:5}, and the bars are scaled
				// against max 5.
				for (; countJikos <= jikos.Count - 1; countJikos++)
				{
					if (min < 0)
					{
						HSdic[jikos[countJikos]] += -1 * min;
					}
				}
				if (min < 0)
				{
					max += -1 * min;
					min += -1 * min;
				}
				// Sorting happens after scaling, so the graph order follows the default string
				// comparison of the keys, not the dictionary order.
				jikos.Sort();

				countJikos = 0;
				for (; countJikos <= jikos.Count - 1; countJikos++)
				{
					try
					{
						//テキスト
						TextBlock textBlock = new TextBlock();
						textBlock.Text = jikos[countJikos];
						HSpanel.Children.Add(textBlock);

						//棒グラフ
						Grid bar = new Grid();
						bar.Background = Brushes.Orange;
						bar.Width = HSpanel.Width / 100 * 80;
						// The bar is 80% of the panel width times value/max. The largest value
						// fills the full 80%: with panel width 200, value 5 and max 5, the bar is
						// 160 wide.
						bar.Width = bar.Width * (HSdic[jikos[countJikos]] / max);
						bar.Height = 10;
						bar.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
						bar.Margin = new Thickness(10, 0, 0, 0);
						HSpanel.Children.Add(bar);

						//本当の数値
						TextBlock textBlockN = new TextBlock();
						textBlockN.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
						// Shows the shifted value, not the original when negatives were present.
						textBlockN.Text = HSdic[jikos[countJikos]].ToString();
						HSpanel.Children.Add(textBlockN);
					}
					catch
					{
					}
				}
			}
		}

		public static class STRING
		{
			/// <summary>
			/// dialogbox_string_selectで選ばれた文字列
			/// </summary>
			static string クstring;

			/// <summary>
			/// The only way a selection reaches dialogbox_string_select's result besides the
			/// default.
			/// </summary>
			public static void クstring_add(string text)
			{
				クstring = text;
			}

			/// <summary>
			/// optionsから1つ選ばせる。選ばれなかったときはddefault
			/// </summary>
			public static string dialogbox_string_select(Window owner, string text, string[] options, string ddefault)
			{
				// Reset before each dialog so a choice left over from an earlier call is never
				// returned. If nothing is stored during ShowDialog, the ?? below falls back to
				// ddefault.
				クstring = null;
				IXRETRA.xaml.dialogbox_string_select dialog = new IXRETRA.xaml.dialogbox_string_select(text, options, ddefault);
				// WPF refuses an owner that has not been shown yet (the data-folder question comes before the main window is shown).
				if (owner != null && owner.IsVisible)
				{
					dialog.Owner = owner;
				}
				dialog.ShowDialog();
				return クstring ?? ddefault;
			}

			/// <summary>
			/// Merges the collected untranslatable strings with the lines of every file already in
			/// the output folder. It moves those files into a timestamped Backup_ subfolder and
			/// writes the deduplicated union to a new timestamped .txt. Because the new file lands
			/// in the same folder, the next run reads it back and archives it, so entries
			/// accumulate across runs. All errors are swallowed.
			/// </summary>
			public static void クlanguage_translation_CouldNotTranslate_TOtext(string folder)
			{
				try
				{
					if (JalreZa.GENERIC.STRING.クlanguage_translation_CouldNotTranslate == null || JalreZa.GENERIC.STRING.クlanguage_translation_CouldNotTranslate.Count == 0)
					{
						return;
					}
					string outputFolder = folder + @"\" + "CouldNotTranslateText(BCA08BD3-0653-4908-BE66-D995FDCA31B4)";
					List<string> list = new List<string>();
					try
					{
						list = JalreZa.GENERIC.STRING.クlanguage_translation_CouldNotTranslate.ToList<string>();
						// Duplicates are removed here and again after file lines are added,
						// because file contents can repeat collected entries.
						list = list.ToList<string>().Distinct<string>().ToList<string>();
					}
					catch
					{
					}
					try
					{
						string[] files = JalreZa.GENERIC.STRING.filesINfolder(outputFolder, false);
						// The backup folder is created before the loop even when no files are
						// found.
						string backupFolder = outputFolder + @"\" + "Backup_" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss");
						if (!System.IO.Directory.Exists(backupFolder))
						{
							System.IO.Directory.CreateDirectory(backupFolder);
						}
						for (int i = 0; i <= files.Length - 1; i++)
						{
							try
							{
								string HStext = WPF_GENERIC.STRING.fileTOtext(files[i], "");
								// All three line-break forms are replaced by one character from
								// notHASstring, so a single Split handles CRLF, CR and LF alike.
								// "a\r\nb\nc" yields a, b, c.
								char separator = JalreZa.GENERIC.STRING.notHASstring(HStext);
								HStext = HStext.Replace("\r\n", separator.ToString());
								HStext = HStext.Replace("\r", separator.ToString());
								HStext = HStext.Replace("\n", separator.ToString());
								string[] lines = HStext.Split(new char[]
								{
									separator
								});
								for (int j = 0; j <= lines.Length - 1; j++)
								{
									try
									{
										list.Add(lines[j]);
									}
									catch
									{
									}
								}
								string backupPath = backupFolder + @"\" + System.IO.Path.GetFileName(files[i]);
								// A file is moved only after its lines were added. A failed move
								// leaves the file in place, so it is read again next time.
								System.IO.File.Move(files[i], backupPath);
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
					list = JalreZa.GENERIC.STRING.distinct(list);
					// Names use second resolution: two runs in the same second target the same
					// path, and textTOfile overwrites.
					string path = outputFolder + @"\" + System.DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".txt";
					string joined = string.Join("\r\n", list.ToArray());
					WPF_GENERIC.VOID.textTOfile(path, joined);
				}
				catch
				{
				}
			}

			/// <summary>
			/// Returns err on Cancel or on any exception. Otherwise it returns every selected path,
			/// even when multiselect is false.
			/// </summary>
			public static List<string> SelectFiles(string title, string defaultfolder, bool multiselect, List<string> err)
			{
				try
				{
					System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
					openFileDialog.Title = title;
					openFileDialog.InitialDirectory = defaultfolder;
					openFileDialog.Multiselect = multiselect;
					if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
					{
						return err;
					}
					return openFileDialog.FileNames.ToList<string>();
				}
				catch
				{
					return err;
				}
			}

			/// <summary>
			/// title is not used: the description text is fixed. Cancel and exceptions both return
			/// err.
			/// </summary>
			public static string SelectFolder(string title, string defaultfolder, string err)
			{
				try
				{
					System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
					folderBrowserDialog.Description = "フォルダを指定してください。";
					folderBrowserDialog.SelectedPath = defaultfolder;
					folderBrowserDialog.ShowNewFolderButton = true;
					if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
					{
						return err;
					}
					return folderBrowserDialog.SelectedPath;
				}
				catch
				{
					return err;
				}
			}

			/// <summary>
			/// -1, -1 lets Interaction.InputBox choose its default position. Cancel returns an
			/// empty string.
			/// </summary>
			public static string InputBox(string message, string defaultinput)
			{
				return Microsoft.VisualBasic.Interaction.InputBox(message, "", defaultinput, -1, -1);
			}

			/// <summary>
			/// Returns the whole file as one string, or err on any failure. StreamReader detects
			/// the encoding from a byte-order mark. The finally disposes the reader even when
			/// ReadToEnd throws.
			/// </summary>
			public static string fileTOtext(string path, string err)
			{
				System.IO.StreamReader streamReader = null;
				string result;
				try
				{
					streamReader = new System.IO.StreamReader(path);
					result = streamReader.ReadToEnd();
				}
				catch
				{
					result = err;
				}
				finally
				{
					if (streamReader != null)
					{
						streamReader.Dispose();
					}
				}
				return result;
			}

			/// <summary>
			/// Asks twice until both entries match. Cancelling both prompts gives two empty
			/// strings, so "" is returned. defaultinput is ignored.
			/// </summary>
			public static string InputBox_W(string message, string defaultinput)
			{
				while (true)
				{
					string first = WPF_GENERIC.STRING.InputBox(message + "\r\n1/2count", null);
					string second = WPF_GENERIC.STRING.InputBox(message + "\r\n2/2count", null);
					if (first.Equals(second))
					{
						return first;
					}
					System.Windows.MessageBox.Show("The input is different.入力内容が違います。输入不同。輸入不同。La entrada es diferente.", "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
				}
			}

			public static string download(string URL, string err)
			{
				try
				{
					// The download goes to a unique temp name with .txt appended. It is read
					// through fileTOtext and removed in the finally whether reading succeeded or
					// not.
					string path = System.IO.Path.GetTempFileName() + ".txt";
					System.Net.WebClient webClient = new System.Net.WebClient();
					try
					{
						webClient.DownloadFile(URL, path);
					}
					finally
					{
						webClient.Dispose();
					}
					string result;
					try
					{
						result = WPF_GENERIC.STRING.fileTOtext(path, err);
					}
					finally
					{
						if (path != null && System.IO.File.Exists(path))
						{
							System.IO.File.Delete(path);
						}
					}
					return result;
				}
				catch
				{
					// Any network or file error ends here, so callers see err rather than an
					// exception.
					return err;
				}
			}

			#region SIGNATURE

			// id="SIGNATURE"

			public static class SIGNATURE
			{
				/// <summary>
				/// 秘密鍵から、署名を生成する
				/// </summary>
				/// <param name="HStext">対象のテキスト。HS形式を含む</param>
				/// <param name="prikey">RSAアルゴリズムの秘密鍵(XML文字列原本)</param>
				/// <returns></returns>
				public static string CreateSignature(string HStext, string prikey)
				{
					//発信者側でされる事。データを改竄されていない事、発信者本人からである事の署名を付加

					// データを秘密鍵で暗号化するわけではない
					// ハッシュ化した値にRSAのアルゴリズムで署名を付加

					//テキストをUTF8のバイト配列に変換
					byte[] byteTekisuto = Encoding.UTF8.GetBytes(HStext);

					//テキストをハッシュ化する
					//SHA512Managedクラスはハッシュアルゴリズムを計算するクラス
					SHA512Managed hs = new SHA512Managed();
					// The text is hashed as UTF-8 with SHA-512, and that hash, not the text, is
					// signed with PKCS#1 v1.5. VerifySignature must hash the same way.
					byte[] hashvalue = hs.ComputeHash(byteTekisuto);

					//RSACryptoServiceProviderで署名を作成する
					RSACryptoServiceProvider p = new RSACryptoServiceProvider();
					// Exceptions from a malformed key are not caught here and reach the caller.
					p.FromXmlString(prikey);//秘密鍵

					//署名を作成する
					RSAPKCS1SignatureFormatter RSAFormatter = new RSAPKCS1SignatureFormatter(p);
					//署名の作成には、ハッシュアルゴリズムを設定しなければならない
					RSAFormatter.SetHashAlgorithm("SHA512");//ハッシュアルゴリズムを設定

					//署名をBase64で返す
					return Convert.ToBase64String(RSAFormatter.CreateSignature(hashvalue));
				}

				/// <summary>
				/// 公開鍵で署名を照合する
				/// </summary>
				/// <param name="HStext">対象のテキスト。HS形式を含む</param>
				/// <param name="HSsignature">対象のテキストから発信された署名</param>
				/// <param name="pubkey">公開鍵(XML文字列原本)</param>
				/// <returns></returns>
				public static bool VerifySignature(string HStext, string HSsignature, string pubkey)
				{
					//受信者側がチェックする事。データを改竄されていない事、発信者本人からである事を確認する

					//テキストをハッシュ化して、署名部分を認証する

					//テキストをUTF8のバイト配列に変換
					try
					{
						byte[] byteTekisuto = Encoding.UTF8.GetBytes(HStext);

						//テキストをハッシュ化する
						//SHA512Managedクラスはハッシュアルゴリズムを計算するクラス
						SHA512Managed hs = new SHA512Managed();
						// Same UTF-8 and SHA-512 steps as CreateSignature, so an unchanged text
						// gives an identical hash.
						byte[] hashvalue = hs.ComputeHash(byteTekisuto);

						//公開鍵から、RSAを復号してハッシュ化された値を取得する
						RSACryptoServiceProvider p = new RSACryptoServiceProvider();
						p.FromXmlString(pubkey);//公開鍵

						RSAPKCS1SignatureDeformatter DeFormatter = new RSAPKCS1SignatureDeformatter(p);
						DeFormatter.SetHashAlgorithm("SHA512");
						return DeFormatter.VerifySignature(hashvalue, Convert.FromBase64String(HSsignature));
					}
					catch
					{
						// Malformed Base64, bad key XML or any other failure counts as not
						// verified.
						return false;
					}
				}
			}

			#endregion

			#region 電子署名v2

			// id="ElectronicSignature2"

			public static class ElectronicSignature2
			{
				/// <summary>
				/// 電子署名を付加する。TrueONLYで良い。
				/// </summary>
				/// <param name="TOsignature">true = 署名付加を行う false = 署名チェック（不一致の場合はerr）</param>
				/// <param name="HStext">対象のテキスト</param>
				/// <param name="HSkey">鍵(RSA.PrivateKey/ECDSA)</param>
				/// <param name="isRSA">署名付加を行う場合はRSAのみを使用する指定</param>
				/// <param name="isECDSA">署名付加を行う場合はECDSAのみを使用する指定</param>
				/// <param name="err">署名エラー時、表示文字</param>
				/// <returns></returns>
				public static string Signature(bool TOsignature, string HStext, string HSkey, bool? isRSA, bool? isECDSA, string err)
				{
					// In signing mode the result is No0's output, then a separator, then the
					// method number, then the separator again. In checking mode that number
					// chooses the verifier. err is returned on any failure.
					try
					{
						if (TOsignature)
						{
							int No;
							while (true)
							{
								// Draws 0, 1 or 2. The loop continues only when isRSA is true,
								// redrawing until the draw is 0. isRSA null or false returns err
								// at once, and isECDSA is not consulted.
								No = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * 1000 % 3);
								if (!(isRSA == null))
								{
									if (isRSA.Value)
									{
										if (No != 0) { continue; }
										break;
									}
								}
								//RSA以外の方式は未対応
								return err;
							}
							if (No == 0)
							{
								//RSA
								string Signature_No0 = WPF_GENERIC.STRING.ElectronicSignature2.No0(TOsignature, HStext, HSkey, "");
								if (Signature_No0 == null || Signature_No0.Length == 0)
								{
									return err;
								}
								string No0str = No.ToString();
								char ch = JalreZa.GENERIC.STRING.notHASstring(Signature_No0 + No0str);
								// Example with # as the separator: an inner "abc|S==|" becomes
								// "abc|S==|#0#". The last character tells the checking branch what
								// to split on.
								return Signature_No0 + ch + No0str + ch;
							}
							else if (No == 2)
							{
								string Signature_No2 = WPF_GENERIC.STRING.ElectronicSignature2.No2(TOsignature, HStext, HSkey, "");
								if (Signature_No2 == null || Signature_No2.Length == 0)
								{
									return err;
								}
								string No2str = No.ToString();
								char ch = JalreZa.GENERIC.STRING.notHASstring(Signature_No2 + No2str);
								return Signature_No2 + ch + No2str + ch;
							}
						}
						else
						{
							// Drops the final character and splits on it. "abc|S==|#0#" gives
							// ["abc|S==|", "0"], which holds only if the separator does not occur
							// in the inner part.
							string separator = HStext.Substring(HStext.Length - 1); string[] Tarray = HStext.Substring(0, HStext.Length - 1).Split(separator.ToCharArray());
							string TARGET = Tarray[0];
							int No = JalreZa.GENERIC.INTEGER.strTOint(Tarray[1], int.MinValue);
							if (No == int.MinValue)
							{
								return err;
							}

							string ret = err;
							if (No == 0)
							{
								//RSA
								ret = WPF_GENERIC.STRING.ElectronicSignature2.No0(TOsignature, TARGET, HSkey, "");
								// No0 reports failure with "", which is turned into this method's
								// err. A verified but empty text is treated as failure too.
								if (ret == null || ret.Length == 0)
								{
									return err;
								}
								return ret;
							}
						}

					}
					catch
					{
						return err;
					}

					return err;
				}

				/// <summary>
				/// Signing returns the text, a separator, the Base64 signature, and the separator
				/// again. Checking reverses that and returns the text only if the signature
				/// verifies with HSkey as the public key.
				/// </summary>
				private static string No0(bool TOsignature, string HStext, string HSkey, string err)
				{
					try
					{
						if (TOsignature)
						{
							string SN = WPF_GENERIC.STRING.SIGNATURE.CreateSignature(HStext, HSkey);

							// The separator is chosen from the text and signature combined, since
							// both sit in the output.
							char ch = JalreZa.GENERIC.STRING.notHASstring(SN + HStext);

							return HStext + ch + SN + ch;
						}
						else
						{
							// "abc|S==|" without its last "|" splits into ["abc", "S=="]. An empty
							// input makes Substring throw, and the catch returns err.
							string separator = HStext.Substring(HStext.Length - 1); string[] Tarray = HStext.Substring(0, HStext.Length - 1).Split(separator.ToCharArray());
							string TARGET = Tarray[0];
							string SIGNATURE = Tarray[1];

							if (WPF_GENERIC.STRING.SIGNATURE.VerifySignature(TARGET, SIGNATURE,
								HSkey))
							{
								return TARGET;
							}
						}
					}
					catch
					{
						return err;
					}

					return err;
				}

				private static string No2(bool TOsignature, string HStext, string HSkey, string err)
				{
					try
					{
						return err;
					}
					catch
					{
						return err;
					}
				}
			}

			#endregion

			// id="ECDSA"

			public static class ECDSA
			{
				/// <summary>
				/// 1つの公開鍵を作成し、対応する秘密鍵を作成する
				/// </summary>
				/// <returns>公開鍵, 秘密鍵</returns>
				public static System.Collections.Generic.Dictionary<string, string> CreateKey_PublickeyToPrivatekey()
				{
					// The key is created unnamed and disposed after export, so nothing is kept in
					// a key store.
					using (var crs = CngKey.Create(CngAlgorithm.ECDsaP521))
					{
						var publicKey = crs.Export(CngKeyBlobFormat.EccPublicBlob);
						// Each public-blob byte is written as two uppercase hex digits joined by
						// hyphens, like "0A-FF-…". This string is the dictionary key.
						var publicKeyHex = string.Join("-", from e in publicKey select e.ToString("X02"));
						using (ECDsaCng ecdsa = new ECDsaCng(crs))
						{
							// Always exactly one entry: the hex public blob maps to the RFC 4050
							// XML export of the same key.
							return new Dictionary<string, string>() {
								{publicKeyHex, ecdsa.ToXmlString(ECKeyXmlFormat.Rfc4050)}
							};
						}
					}
				}
			}

			#region RSA

			// id="RSA"

			public static class RSA
			{
				public static void test(string text)
				{
					// The current time serves as a one-off container name. DeleteKeys removes that
					// container at the end.
					string ContainerName = System.DateTime.Now.ToString();//CSP:暗号化サービスプロバイダ

					string PublicKey = WPF_GENERIC.STRING.RSA.CreateKey(ContainerName, true);
					string encryptedText = WPF_GENERIC.STRING.RSA.Encrypt(PublicKey, text, "");
					string PrivateKey = WPF_GENERIC.STRING.RSA.CreateKey(ContainerName, false);
					string decryptedText = WPF_GENERIC.STRING.RSA.Decrypt(encryptedText, PrivateKey, "");
					WPF_GENERIC.STRING.RSA.DeleteKeys(ContainerName);
				}

				/// <summary>
				/// キーを取得する
				/// </summary>
				/// <param name="ContainerName"></param>
				/// <param name="ispublic">true=public,false=private</param>
				/// <returns></returns>
				public static string CreateKey(string ContainerName, Boolean ispublic)
				{
					// With a named container, the provider loads that container's key or creates
					// and persists one. That is why two calls with the same name return halves of
					// the same pair.
					RSACryptoServiceProvider r = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = ContainerName });
					if (ispublic)
					{
						return r.ToXmlString(false);
					}
					else
					{
						return r.ToXmlString(true);
					}
				}

				/// <summary>
				/// キーを削除する
				/// </summary>
				/// <param name="containerName"></param>
				public static void DeleteKeys(string containerName)
				{
					//鍵の取得
					RSACryptoServiceProvider r = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = containerName });
					// Turning off persistence before Clear makes the provider delete the container
					// instead of only releasing the object.
					r.PersistKeyInCsp = false;//キーのコンテナを削除
					r.Clear();//リソースを解放
				}



				/// <summary>
				/// Positions inside the packed string: index 0 holds the symmetrically encrypted
				/// text and index 1 the RSA-encrypted key. Encrypt and Decrypt must agree on them.
				/// </summary>
				private static int KEY = 1; private static int TEXT = 0; private static int COUNT = 2;
				/// <summary>
				/// 暗号化する
				/// </summary>
				/// <param name="PublicKey">暗号化に使うキー</param>
				/// <param name="HStext">暗号化する文章</param>
				/// <param name="err">エラー時表示文字</param>
				/// <returns>暗号化した文章</returns>
				public static string Encrypt(string PublicKey, string HStext, string err)
				{
					try
					{
						//RSACryptoServiceProviderオブジェクトの作成
						RSACryptoServiceProvider R = new RSACryptoServiceProvider();

						//RSAで暗号化する共通キーのサイズの作成
						int i = R.KeySize / 8 - 11;//暗号化できるサイズ
						// The limit comes from the provider's default key size before the public
						// key is imported, minus 11 bytes for PKCS#1 v1.5 padding. A 1024-bit
						// default gives 128 - 11 = 117.
						string ks = "";

						// The key is grown in 8-char chunks until it reaches the limit. Each chunk
						// is 6 random bytes written as 8 Base64 chars.
						while (i > System.Text.Encoding.UTF8.GetByteCount(ks))
						{
							ks += Convert.ToBase64String(RandomNumberGenerator.GetBytes(6));
						}
						// Base64 is ASCII, so bytes equal characters. The key grows to 120
						// characters and is trimmed until it is under the limit, ending at 116
						// characters.
						while (System.Text.Encoding.UTF8.GetByteCount(ks) >= i)
						{
							ks = ks.Substring(0, ks.Length - 1);
						}



						//共通キーで文章を暗号化する
						string EncryptionText = JalreZa.GENERIC.STRING.EncryptString(HStext, ks);

						//RSAアルゴリズムで共通キーを暗号化する
						//ちゃんと配布できる形式で渡したいから配布文字をつくる
						string RSAEncryption = "";

						R.FromXmlString(PublicKey);
						//暗号化した共通キーは、テキストファイルなどに保存しなければならないので
						//バイナリをBase64文字列に変換する
						byte[] ksByte = System.Text.Encoding.UTF8.GetBytes(ks);
						// false selects PKCS#1 v1.5 padding rather than OAEP. Decrypt must pass
						// the same flag.
						RSAEncryption = Convert.ToBase64String(R.Encrypt(ksByte, false));

						string[] parts = new string[COUNT]; parts[KEY] = RSAEncryption; parts[TEXT] = EncryptionText;
						char ch = JalreZa.GENERIC.STRING.notHASstring(string.Join("", parts));
						// The output is the text, a separator, the key, and the separator again.
						// The trailing separator is what Decrypt reads to learn the split
						// character.
						return string.Join(ch.ToString(), parts) + ch;
					}
					catch
					{
						return err;
					}
				}

				/// <summary>
				/// 復号する
				/// </summary>
				/// <param name="HSmoji">復号する文章</param>
				/// <param name="PrivateKey">復号に使うキー</param>
				/// <param name="err">エラー時表示文字</param>
				/// <returns>復号した文章</returns>
				public static string Decrypt(string HSmoji, string PrivateKey, string err)
				{
					try
					{
						//RSACryptoServiceProviderオブジェクトの作成
						RSACryptoServiceProvider R = new RSACryptoServiceProvider();

						//記号で区切る
						string separator = HSmoji.Substring(HSmoji.Length - 1); string[] parts = HSmoji.Substring(0, HSmoji.Length - 1).Split(separator.ToCharArray());


						string EncryptionText = parts[TEXT];
						string RSAEncryption = parts[KEY];

						//RSAアルゴリズムでRSAEncryptionを復号して
						//共通キーを取り出す
						string CommonKey = "";

						R.FromXmlString(PrivateKey);
						byte[] RSAEncryptionByte = Convert.FromBase64String(RSAEncryption);
						// Needs the private half. A public-only key, wrong key or damaged Base64
						// throws into the catch.
						byte[] RSADecryptionByte = R.Decrypt(RSAEncryptionByte, false);
						CommonKey = System.Text.Encoding.UTF8.GetString(RSADecryptionByte);

						//EncryptionTextを共通キーで復号して
						//文字列を取り出す

						return JalreZa.GENERIC.STRING.DecryptString(EncryptionText, CommonKey);
					}
					catch
					{
						// Every failure, including a string not produced by Encrypt, returns err.
						return err;
					}
				}

			}

			#endregion

		}
	}
}
