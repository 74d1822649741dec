/*
 * Runs a Life-like cellular automaton on a 10 by 10 board of WPF Grid cells, where each cell's
 * background brush is the only record of whether it is alive. The constructor builds the board and
 * its row panels first, then fills the pattern list. Selecting the first entry raises
 * SelectionChanged, which writes the pattern as t/f text into input_pattern and paints it through
 * InputPatternToGrid. The next-generation button copies the brushes into a bool array, applies the
 * birth and survival ranges from the text boxes to every cell at once, and repaints. The random
 * fill and the pattern-apply button write the same two brushes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXRETRA;
using static JalreZa.GENERIC;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ライフゲーム_WPF_
{
	public partial class doing : Page
	{
		// 盤面を2次元配列で保持
		private Grid[][] クobj;

		// パターンの文字列指定
		private const string LIFEGAME_PATTERN_TRUE = "t";
		/// <summary>
		/// These one-letter markers are what a stored pattern is written as, and they are the only
		/// characters InputPatternToGrid reads back; any other character in the box is dropped.
		/// </summary>
		private const string LIFEGAME_PATTERN_FALSE = "f";

		// 盤面の大きさ（10×10）解像度的にいまんとここれが限界
		private const int HEIGHT = 10, WIDTH = 40;

		// セルの状態を示す色
		private SolidColorBrush CELL_TRUE = new SolidColorBrush(Colors.Black),
			CELL_FALSE = new SolidColorBrush(Colors.LightGray);

		// パターンの名前と本体
		private Dictionary<string, bool[][]> クNameToPattern = new Dictionary<string, bool[][]>();

		// 初期化
		public doing()
		{
			// InitializeComponent must run first so the named controls exist before async() reads
			// and fills them.
			InitializeComponent();
			async();
		}
		private string クcentral;

		private async void async()
		{
			// The value from central is kept in a field and handed both to CouldNotString after
			// translating and to NameArr for the pattern names.
			クcentral = IN_GENERIC.central(false);
			// If one translation throws, the empty catch skips the rest of the block, so the
			// remaining controls keep their original text.
			try
			{
				// label_birth
				label_birth.Text = IN_GENERIC.LANGUAGE.language_translation(false, label_birth.Text);

				// label_survival
				label_survival.Text = IN_GENERIC.LANGUAGE.language_translation(false, label_survival.Text);

				// button_create
				button_create.Content = IN_GENERIC.LANGUAGE.language_translation
					(false, button_create.Content.ToString());

				// click_next
				click_next.Content = IN_GENERIC.LANGUAGE.language_translation
					(false, click_next.Content.ToString());

				// 翻訳文字列処分
				IN_GENERIC.LANGUAGE.CouldNotString(クcentral);
			}
			catch { }

			// オブジェクトを初期化
			クobj = new Grid[HEIGHT][];

			// 2次元配列の各セルにGridを生成して初期化
			for (int d1 = 0; d1 <= クobj.Length - 1; d1++)
			{
				// オブジェクトを初期化
				クobj[d1] = new Grid[HEIGHT];

				// Both dimensions use HEIGHT, so the board is square: 10 rows of 10 cells, 100 in
				// all.
				for (int d2 = 0; d2 <= クobj[d1].Length - 1; d2++)
				{
					// サイズ・色を一括指定しておく
					クobj[d1][d2] = new Grid
					{
						Width = 32,
						Height = 32,
						Background = CELL_FALSE,
						Margin = new Thickness(2)
					};
				}
			}

			// viewer 上にGrid（2次元配列の要素）をRowごとに表示
			show_viewer.Children.Clear();
			// Each row of クobj becomes one centered horizontal StackPanel, so クobj[row][column]
			// matches the visual row and column.
			for (int d1 = 0; d1 <= クobj.Length - 1; d1++)
			{
				StackPanel objStackPanel = new StackPanel
				{
					Orientation = Orientation.Horizontal,
					HorizontalAlignment = HorizontalAlignment.Center
				};

				// 列に入ってるやつを追加
				for (int d2 = 0; d2 <= クobj[d1].Length - 1; d2++)
				{
					objStackPanel.Children.Add(クobj[d1][d2]);
				}

				// 追加
				show_viewer.Children.Add(objStackPanel);
			}

			// パターンの名前を表示してひとつ選ばせる的な
			try
			{
				// labelに表示する分には翻訳前の奴の方が都合がいい
				string[] 名前クエスト = WPF_LIFEGAME.NameArr(クcentral, JalreZa.LANGUAGE.isJapanese());

				// いったんクリア
				select_pattern.Items.Clear();

				// 列挙
				for (int a = 0; a <= 名前クエスト.Length - 1; a++)
				{
					select_pattern.Items.Add(名前クエスト[a]);
				}

				// 要素が1つ以上あれば適当1つ選んどく
				if (0 < select_pattern.Items.Count)
				{
					// Setting SelectedIndex raises SelectionChanged, so the first pattern is
					// painted at once; this relies on the board having been built above.
					select_pattern.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		// 新しい盤面を作る
		private async void button_create_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The parsed number is how many randomly chosen cells become alive; every other
				// cell is cleared.
				function.panel_TOtrue(INTEGER.strTOint(input_create.Text, 4), this);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		// 次の世代に切り替える
		private async void click_next_Click(object sender, RoutedEventArgs e)
		{
			// The second arguments 2, 3, 3, 3 match the standard B3/S23 rule: a dead cell with
			// exactly 3 live neighbours is born, and a live one with 2 or 3 survives.
			try
			{
				// 誕生と継続で必要な生きてたら色付きセルの数
				int S_Min = INTEGER.strTOint(input_survivalmin.Text, 2),
					S_Max = INTEGER.strTOint(input_survivalmax.Text, 3),
					B_Min = INTEGER.strTOint(input_birthmin.Text, 3),
					B_Max = INTEGER.strTOint(input_birthmax.Text, 3);

				// まず、元のグリッドのTrue/Falseを、BoolArrに保存
				bool[][] BoolArr = new bool[クobj == null ? 0 : クobj.Length][];
				// State is copied into a separate array so every next value comes from the same
				// old generation; updating in place would let already-changed neighbours skew
				// later counts.
				for (int d1 = 0; d1 <= BoolArr.Length - 1; d1++)
				{
					try
					{
						BoolArr[d1] = new bool[クobj[d1].Length];
						for (int d2 = 0; d2 <= BoolArr[d1].Length - 1; d2++)
						{
							// Brush == compares references; it works because every write to a
							// cell's Background assigns one of the two shared brush fields.
							try
							{
								// よくわからずそうなっている（WPF的なものなのだろう）
								if (クobj[d1][d2].Background == CELL_TRUE)
								{
									BoolArr[d1][d2] = true;
								}
								else
								{
									BoolArr[d1][d2] = false;
								}
							}
							catch (Exception ex)
							{
								_ = ex.Message;
							}
						}
					}
					catch { }
				}

				// 配列を初期化
				bool[][] BoolArr_next = new bool[BoolArr.Length][];
				for (int c1 = 0; c1 <= BoolArr.Length - 1; c1++)
				{
					// TrueCellの個数で変動する
					BoolArr_next[c1] = new bool[BoolArr[c1].Length];

					// 次の世代のtrue/falseを解析し格納
					for (int c2 = 0; c2 <= BoolArr[c1].Length - 1; c2++)
					{
						// row, column 位置の周りにTrueが幾つあるか
						int TRUEcells = function.HowManyTrueCell(BoolArr, c1, c2);

						// 元のやつがfalseのときに誕生しうるとき
						if (BoolArr[c1][c2] == false)
						{
							// With 3..3, a dead cell with 3 live neighbours is born and one with 2
							// or 4 stays dead.
							if (B_Min <= TRUEcells && TRUEcells <= B_Max)
							{
								BoolArr_next[c1][c2] = true;
							}
							else
							{
								BoolArr_next[c1][c2] = false;
							}
						}
						

						// 対して、元のやつがtrueなら、継続して場合に分ける
						if (BoolArr[c1][c2] == true)
						{
							// With 2..3, a live cell with 1 or 4 neighbours dies, and one with 2
							// or 3 lives on.
							if (S_Min <= TRUEcells && TRUEcells <= S_Max)
							{
								BoolArr_next[c1][c2] = true;
							}
							else
							{
								BoolArr_next[c1][c2] = false;
							}
						}
					}
				}

				// 盤面に反映させて終了
				for (int b1 = 0; b1 <= BoolArr_next.Length - 1; b1++)
				{
					for (int b2 = 0; b2 <= BoolArr_next[b1].Length - 1; b2++)
					{
						if (BoolArr_next[b1][b2])
						{
							// The brush is only reassigned when the cell's state actually changes.
							if (クobj[b1][b2].Background != CELL_TRUE)
							{
								クobj[b1][b2].Background = CELL_TRUE;
							}
						}
						else
						{
							if (クobj[b1][b2].Background != CELL_FALSE)
							{
								クobj[b1][b2].Background = CELL_FALSE;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		// パターンを元に盤面を埋める
		private async void select_pattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			string central = IN_GENERIC.central(false);

			try
			{
				// いったん選択項目を取得
				string SelectSTRING = "";
				// With nothing selected, an empty name is passed on to NameToPattern.
				if (select_pattern.SelectedIndex != -1)
				{
					SelectSTRING = select_pattern.SelectedValue.ToString();
				}

				// 名前を元にそのパターンをbools型に取り出す
				bool[][] PATTERN = WPF_LIFEGAME.NameToPattern(central, SelectSTRING, JalreZa.LANGUAGE.isJapanese());

				// 存在していないければ
				if (PATTERN == null)
				{
					// An unknown name clears the text box but leaves the board as it was.
					input_pattern.Text = "";
					return;
				}

				// なんか存在してたら、それを元に文字列を作る
				string[] METAtexts = new string[PATTERN.Length];
				// Each pattern row becomes one line of markers, e.g. {true, false, true} gives
				// "tft"; lines are joined with CRLF, which InputPatternToGrid splits apart again.
				for (int b1 = 0; b1 <= METAtexts.Length - 1; b1++)
				{
					try
					{
						for (int b2 = 0; b2 <= PATTERN[b1].Length - 1; b2++)
						{
							try
							{
								if (PATTERN[b1][b2])
								{
									METAtexts[b1] += LIFEGAME_PATTERN_TRUE;
								}
								else
								{
									METAtexts[b1] += LIFEGAME_PATTERN_FALSE;
								}
							}
							catch { }
						}
					}
					catch { }
				}

				// それをいい感じに改行しつつつなげて完成
				string STRINGfull = string.Join("\r\n", METAtexts);

				// 下のテキストに反映
				input_pattern.Text = STRINGfull;

				// ↑でバインドされないみたいなのでみずから
				function.InputPatternToGrid(this, LIFEGAME_PATTERN_TRUE,
							LIFEGAME_PATTERN_FALSE);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		// 入力したパターンを盤面画に反映
		private void click_pattern_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Unlike the other handlers, a failure here is swallowed without a message.
				function.InputPatternToGrid(this, LIFEGAME_PATTERN_TRUE,
					LIFEGAME_PATTERN_FALSE);
			}
			catch { }
		}

		// 汎用的関数群
		private static class function
		{
			// 適当な場所からcount個trueCellにする
			public static void panel_TOtrue(int count, doing tthis)
			{
				// 盤面のパネルを総なめ
				Dictionary<string, Grid> grids = new Dictionary<string, Grid>();
				// Each cell is filed under a fresh GUID key, and the while loop re-rolls only on a
				// key clash.
				for (int r1 = 0; r1 <= tthis.クobj.Length - 1; r1++)
				{
					for (int r2 = 0; r2 <= tthis.クobj[r1].Length - 1; r2++)
					{
						string SerialNumber = Guid.NewGuid().ToString();
						while (grids.ContainsKey(SerialNumber))
						{
							SerialNumber = Guid.NewGuid().ToString();
						}
						grids[SerialNumber] = tthis.クobj[r1][r2];
					}
				}

				// グリッド列からキー（GUID）を並び替え
				string[] grids_id = grids.Keys.ToArray();
				// Ordering by a new GUID per key gives a random permutation of the cells.
				grids_id = grids_id.OrderBy(i => Guid.NewGuid()).ToArray();

				// いまのうちに確定
				for (int r1 = 0; r1 <= grids_id.Length - 1; r1++)
				{
					// The first count cells of the shuffled order go live, e.g. count 4 gives 4
					// live and 96 dead cells; count 0 or less clears the board, and 100 or more
					// fills it.
					if (r1 <= count - 1)
					{
						grids[grids_id[r1]].Background = tthis.CELL_TRUE;
					}
					else
					{
						grids[grids_id[r1]].Background = tthis.CELL_FALSE;
					}
				}
			}

			// boolarrのrow,columnの位置から見たときに周りにTrueが幾つあるか
			public static int HowManyTrueCell(bool[][] HSarr, int row, int column)
			{
				// 変数代入
				int TRUEcells = 0;

				// 配列の範囲を超えるときは飛ばしたいので、-1〜1を二重ループでやる
				for (int c1 = -1; c1 <= 1; c1++)
				{
					try
					{
						for (int c2 = -1; c2 <= 1; c2++)
						{
							try
							{
								// この場所は自分なので除外
								if (c1 != 0 || c2 != 0)
								{
									// Negative indices are skipped here, while indices past the
									// last row or column throw and are swallowed by the inner
									// catch, so the board does not wrap: a corner cell counts at
									// most 3 neighbours.
									if (0 <= row + c1 && 0 <= column + c2)
									{
										if (HSarr[row + c1][column + c2])
										{
											TRUEcells += 1;
										}
									}
								}
							}
							catch { }
						}
					}
					catch { }
				}

				// 付近にtrueがいくつあるか返す
				return TRUEcells;
			}

			// 盤面を塗りつぶして作る
			public static void InputPatternToGrid(doing tthis, string TRUEstring,
				string FALSEstring)
			{
				// 下のテキストボックスから取得
				string input_pattern_text = tthis.input_pattern.Text;

				// 「改行以外で存在しない文字、しないなら"\t"」
				char used = STRING.notHASstring(input_pattern_text);

				// 改行を文字列で変換しておいたあと、1文字で区切って各行の文字列配列作る
				string[] StringArr = input_pattern_text.Replace("\r\n", used.ToString())
					.Replace("\r", used.ToString()).Replace("\n", used.ToString()).Split(used);

				// 列 -> 行に変換して、行::列boolarr型を作る
				bool[][] PATTERN = new bool[StringArr.Length][];
				// CRLF is replaced before lone CR and LF so a Windows line break yields one row,
				// not an extra empty row; an empty row parses to no cells and paints dead.
				for (int b1 = 0; b1 <= PATTERN.Length - 1; b1++)
				{
					// 1行分の値格納用
					List<bool> BOOLs = new List<bool>();

					// 行に分かれたやつを1文字単位でリストに詰めて
					for (int b2 = 0; b2 <= StringArr[b1].Length - 1; b2++)
					{
						string t_f = StringArr[b1].Substring(b2, 1);
						// Characters other than the two markers are not counted, so "t t" reads as
						// two adjacent live cells.
						if (t_f.Equals(TRUEstring))
						{
							BOOLs.Add(true);
						}
						else if (t_f.Equals(FALSEstring))
						{
							BOOLs.Add(false);
						}
					}

					// 変換
					PATTERN[b1] = BOOLs.ToArray();
				}

				// 盤面に適用
				for (int b1 = 0; b1 <= tthis.クobj.Length - 1; b1++)
				{
					// The loop runs over the board's size, so pattern rows or columns beyond the
					// tenth are ignored.
					for (int b2 = 0; b2 <= tthis.クobj[b1].Length - 1; b2++)
					{
						// Every cell is written: cells beyond a short row or past the last row of
						// the pattern are dead.
						if (b1 < PATTERN.Length && b2 < PATTERN[b1].Length && PATTERN[b1][b2])
						{
							tthis.クobj[b1][b2].Background = tthis.CELL_TRUE;
						}
						else
						{
							tthis.クobj[b1][b2].Background = tthis.CELL_FALSE;
						}
					}
				}
			}
		}
	}
}
