/*
 * Runs a Life-like cellular automaton on a WPF page, keeping the board as a jagged bool array in
 * クcharobj that the nested static class reads and replaces through the page instance. On
 * construction the page translates its captions, seeds a 3×3 board with three random live cells
 * and fills the pattern list. The buttons and list then change the board in one of four ways:
 * random reseeding, stepping one generation under user-set survival and birth ranges, loading a
 * named pattern, or parsing typed t/f text. Each change is followed by show_textFROMクcharobj,
 * which renders the board as ■/□ text.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static JalreZa.GENERIC;
using JalreZa;
using IXRETRA;

namespace ライフゲーム_WPF_
{
    /// <summary>
    /// doing_2.xaml の相互作用ロジック
    /// </summary>
    public partial class doing_2 : Page
    {
        /// <summary>
        /// Value from IN_GENERIC.central(), passed to the translation helper and to both
        /// WPF_LIFEGAME pattern lookups.
        /// </summary>
        private string クcentral;
        /// <summary>
        /// Board state indexed [row][column], true meaning a live cell; several methods replace the
        /// whole array, so a held reference can go stale after any button press.
        /// </summary>
        private bool[][] クcharobj;
        // ライフゲームの世界盤面のIntの行数
        private const int HEIGHT = 10;
        // 世界盤面の列数
        private const int WIDTH = 40;

        /// <summary>
        /// Single-character tokens for a live and a dead cell in typed pattern text; every other
        /// character is skipped when parsing.
        /// </summary>
        private const string LIFEGAME_PATTERN_TRUE = "t";
        private const string LIFEGAME_PATTERN_FALSE = "f";
        private readonly SolidColorBrush CELL_TRUE = new(Colors.Black);
        private readonly SolidColorBrush CELL_FALSE = new(Colors.LightGray);

        private Dictionary<string, bool[][]> クNameToPattern = [];

        public doing_2()
        {
            InitializeComponent();
            Async();
        }
        private async void Async()
        {
            // Set before the pattern list is filled, because selecting the first item below raises
            // SelectionChanged, which passes this value to WPF_LIFEGAME.
            クcentral = IN_GENERIC.central();

            // Any translation failure is swallowed, so the captions keep their XAML text and the
            // rest of setup still runs.
            try
            {
                label_birth.Text = IN_GENERIC.LANGUAGE.language_translation(false, label_birth.Text);
                label_survival.Text = IN_GENERIC.LANGUAGE.language_translation(false, label_survival.Text);
                button_create.Content = IN_GENERIC.LANGUAGE.language_translation(false, button_create.Content.ToString());
                click_next.Content = IN_GENERIC.LANGUAGE.language_translation(false, click_next.Content.ToString());

                IN_GENERIC.LANGUAGE.CouldNotString(クcentral);
            }
            catch
            {
            }

            // Builds a 3×3 all-dead board so panel_TOtrue has cells to shuffle; it then makes
            // exactly three of the nine live.
            クcharobj = new bool[3][];
            for (int i = 0; i < クcharobj.Length; i++)
            {
                クcharobj[i] = new bool[3];
            }
            function.panel_TOtrue(3, this);
            function.show_textFROMクcharobj(this);

            //パターン登録
            try
            {
                // The board must already exist here, since setting SelectedIndex to 0 below fires
                // select_pattern_SelectionChanged, which may replace it with the first named
                // pattern.
                string[] arrs = WPF_LIFEGAME.NameArr(クcentral, LANGUAGE.isJapanese());
                select_pattern.Items.Clear();
                for (int arrs_index = 0; arrs_index < arrs.Length; arrs_index++)
                {
                    select_pattern.Items.Add(arrs[arrs_index]);
                }
                // With an empty list nothing is selected and the random 3×3 board stays.
                if (select_pattern.Items.Count != 0)
                {
                    select_pattern.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        private async void goback_Click(object sender, RoutedEventArgs e)
        {
        }


        private async void button_create_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Reseeds the current board in place with the requested number of live cells; the
                // board's size is not changed. A count of zero or less leaves every cell dead, and
                // a count above the cell total makes every cell live.
                function.panel_TOtrue(INTEGER.strTOint(input_create.Text, 4), this);
                function.show_textFROMクcharobj(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        private async void click_next_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The second arguments 2, 3, 3, 3 match the classic Conway rule: a live cell
                // survives with 2 or 3 neighbours and a dead cell is born with exactly 3.
                int survivalmin = INTEGER.strTOint(input_survivalmin.Text, 2);
                int survivalmax = INTEGER.strTOint(input_survivalmax.Text, 3);
                int birthmin = INTEGER.strTOint(input_birthmin.Text, 3);
                int birthmax = INTEGER.strTOint(input_birthmax.Text, 3);
                // Both ranges are inclusive at each end.
                function.change_クcharobj_DEARorALIVE(this, survivalmin, survivalmax, birthmin, birthmax);
                function.show_textFROMクcharobj(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        private void select_pattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // With no selection the empty key is still passed to the lookup.
                string keyCore = "";
                if (select_pattern.SelectedIndex != -1)
                {
                    keyCore = select_pattern.SelectedValue.ToString();
                }
                bool[][] arr = WPF_LIFEGAME.NameToPattern(クcentral, keyCore, LANGUAGE.isJapanese());
                // A null result clears the text box and keeps the current board; any other result
                // becomes the board as is, sharing the array returned by the lookup.
                if (arr == null)
                {
                    input_pattern.Text = "";
                }
                else
                {
                    クcharobj = arr;
                    function.show_textFROMクcharobj(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private void click_pattern_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Replaces the board with the t/f text typed in input_pattern, then redraws it.
                function.InputPatternToGrid(this, LIFEGAME_PATTERN_TRUE, LIFEGAME_PATTERN_FALSE);
                function.show_textFROMクcharobj(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// Holds the board logic; each method takes the page as a parameter so it can reach the
        /// page's private board field and controls.
        /// </summary>
        private static class function
        {
            /// <summary>
            /// クcharobjをランダムにtrueにする
            /// </summary>
            /// <param name="count">trueの数</param>
            public static void panel_TOtrue(int count, doing_2 tthis)
            {
                Dictionary<string, bool> panelDic = [];
                Dictionary<string, int[]> panelPos = [];
                //盤面取得
                for (int n = 0; tthis.クcharobj != null && n <= tthis.クcharobj.Length - 1; n++)
                {
                    for (int k = 0; k <= tthis.クcharobj[n].Length - 1; k++)
                    {
                        // The key only links panelDic's value to the cell's position stored in
                        // panelPos.
                        string key = Guid.NewGuid().ToString();
                        //全部をfalseにする
                        tthis.クcharobj[n][k] = false;
                        //辞書に入れる
                        panelDic[key] = tthis.クcharobj[n][k];
                        panelPos[key] = [n, k];
                    }
                }
                //シャッフル(キーのみ)

                //配列の作成
                string[] keys = [.. panelDic.Keys];
                //シャッフル
                keys = [.. keys.OrderBy(_ => Guid.NewGuid())];

                //trueにする
                for (int n = 0; n <= keys.Length - 1; n++)
                {
                    if (n <= count - 1)
                    {
                        panelDic[keys[n]] = true;
                    }
                    else
                    {
                        panelDic[keys[n]] = false;
                    }
                    // Writes each shuffled value back to its own cell through the stored [row,
                    // column] pair.
                    tthis.クcharobj[panelPos[keys[n]][0]][panelPos[keys[n]][1]] = panelDic[keys[n]];
                }
            }

            /// <summary>
            /// gridに対応する配列の特定の値(クcharobj)から生存しているパネルの個数を取得する。
            /// </summary>
            /// <param name="HSarr">配列名</param>
            /// <param name="row">行番</param>
            /// <param name="column">列番</param>
            public static int HowManyTrueCell(bool[][] HSarr, int row, int column)
            {
                int count = 0;
                if (row != 0)
                {
                    //左上
                    if (column != 0 && HSarr[row - 1][column - 1])
                    {
                        count++;
                    }
                    //上
                    if (HSarr[row - 1][column])
                    {
                        count++;
                    }
                    //右上
                    if (column != HSarr[row].Length - 1 && HSarr[row - 1][column + 1])
                    {
                        count++;
                    }
                }
                //左
                if (column != 0 && HSarr[row][column - 1])
                {
                    count++;
                }
                //右
                if (column != HSarr[row].Length - 1 && HSarr[row][column + 1])
                {
                    count++;
                }
                if (row != HSarr.Length - 1)
                {
                    //左下
                    if (column != 0 && HSarr[row + 1][column - 1])
                    {
                        count++;
                    }
                    //下
                    if (HSarr[row + 1][column])
                    {
                        count++;
                    }
                    //右下
                    if (column != HSarr[row].Length - 1 && HSarr[row + 1][column + 1])
                    {
                        count++;
                    }
                }
                return count;
            }

            /// <summary>
            /// Parses the typed text into rows of booleans, one row per line, keeping only t and f
            /// characters. It then resizes the board to that many rows, each as wide as the widest
            /// parsed row, and copies the values, padding short rows with dead cells. For example,
            /// "tft" and "ff" on two lines give a 2×3 board whose second row is all dead. Empty
            /// text gives one row with no columns.
            /// </summary>
            public static void InputPatternToGrid(doing_2 tthis, string TRUEstring, string FALSEstring)
            {
                string patternCore = tthis.input_pattern.Text;
                char separatorChar = STRING.notHASstring(patternCore);

                // "\r\n" is replaced first so a Windows line break counts as one break, not two;
                // all three line endings become the single character from STRING.notHASstring that
                // is then split on.
                string[] rowArr = patternCore.Replace("\r\n", separatorChar.ToString()).Replace("\r", separatorChar.ToString()).Replace("\n", separatorChar.ToString()).Split(separatorChar);
                bool[][] local_クcharobj = new bool[rowArr.Length][];

                for (int local_クcharobj_index = 0; local_クcharobj_index <= local_クcharobj.Length - 1; local_クcharobj_index++)
                {
                    List<bool> preCol = [];

                    for (int rowArr_col_index = 0; rowArr_col_index <= rowArr[local_クcharobj_index].Length - 1; rowArr_col_index++)
                    {
                        string colKey = rowArr[local_クcharobj_index].Substring(rowArr_col_index, 1);
                        if (colKey.Equals(TRUEstring))
                        {
                            preCol.Add(true);
                        }
                        else if (colKey.Equals(FALSEstring))
                        {
                            preCol.Add(false);
                        }
                    }
                    local_クcharobj[local_クcharobj_index] = [.. preCol];
                }

                //local_クcharobjの要素数
                int localjusan = 0;
                for (int hame = 0; hame <= local_クcharobj.Length - 1; hame++)
                {
                    localjusan = Math.Max(localjusan, local_クcharobj[hame].Length);
                }

                //繰り返して大きさを合わせる
                //行数
                while (local_クcharobj.Length != tthis.クcharobj.Length)
                {
                    // The board takes as many rows as the parsed pattern has lines. Any
                    // new rows start as null and are filled below.
                    Array.Resize(ref tthis.クcharobj, local_クcharobj.Length);
                }
                //列数
                for (int n = 0; n <= tthis.クcharobj.Length - 1; n++)
                {
                    // Rows added by the resize above start as null and are created at full width
                    // here.
                    if (tthis.クcharobj[n] == null)
                    {
                        tthis.クcharobj[n] = new bool[localjusan];
                    }
                    while (tthis.クcharobj[n].Length != localjusan)
                    {
                        Array.Resize(ref tthis.クcharobj[n], localjusan);
                        for (int k = 0; k <= tthis.クcharobj[n].Length - 1; k++)
                        {
                            if (tthis.クcharobj[n][k])
                            {
                                tthis.クcharobj[n][k] = false;
                            }
                        }
                    }
                    for (int k = 0; k <= tthis.クcharobj[n].Length - 1; k++)
                    {
                        // Each cell takes the pattern's value; cells past a short pattern row stay dead.
                        tthis.クcharobj[n][k] = k <= local_クcharobj[n].Length - 1 && local_クcharobj[n][k];
                    }
                }
            }


            /// <summary>
            /// 盤面を進める。
            /// </summary>
            /// <param name="alivemin">min以外falseになるやつ（生存できるパネルの数（範囲の最小値））</param>
            /// <param name="alivemax">max以外falseになるやつ（生存できるパネルの数（範囲の最大値））</param>
            /// <param name="birthmin">min以外trueになるやつ（誕生できるパネルの数（範囲の最小値））</param>
            /// <param name="birthmax">max以外trueになるやつ（誕生できるパネルの数（範囲の最大値））</param>
            public static void change_クcharobj_DEARorALIVE(doing_2 tthis, int alivemin, int alivemax, int birthmin, int birthmax)
            {
                // Builds copies with one extra row and column of dead cells on every side, so a
                // pattern can grow by one cell past its old edge in a generation. A null board
                // gives a 2×2 all-dead grid.
                bool[][] arr_before = new bool[(tthis.クcharobj == null ? 0 : tthis.クcharobj.Length) + 2][];
                bool[][] arr_next = new bool[(tthis.クcharobj == null ? 0 : tthis.クcharobj.Length) + 2][];
                int max = 0;
                //最大の行の列数取得(後の処理で配列が崩れないように消えないパネルを追加する)
                for (int i = 0; tthis.クcharobj != null && i <= tthis.クcharobj.Length - 1; i++)
                {
                    // Uses the widest row so rows of different lengths all fit in the padded grid.
                    max = Math.Max(max, tthis.クcharobj[i].Length);
                }
                for (int row = 0; row <= arr_before.Length - 1; row++)
                {
                    arr_before[row] = new bool[max + 2];//ゆとり2個は盤面拡張の兼ね合いの為
                    arr_next[row] = new bool[max + 2];//ゆとり2個は盤面拡張の兼ね合いの為
                }

                for (int row = 0; tthis.クcharobj != null && row <= tthis.クcharobj.Length - 1; row++)
                {
                    for (int col = 0; col <= tthis.クcharobj[row].Length - 1; col++)
                    {
                        // The +1 offsets place the old board inside the padding margin.
                        arr_before[1 + row][1 + col] = tthis.クcharobj[row][col];
                        arr_next[1 + row][1 + col] = tthis.クcharobj[row][col];
                    }
                }

                // Neighbours are always counted from arr_before while results go to arr_next, so
                // every cell updates at the same moment. Only one of the two branches below runs
                // for a cell, because arr_before is never changed.
                for (int row = 0; row <= arr_before.Length - 1; row++)
                {
                    for (int col = 0; col <= arr_before[row].Length - 1; col++)
                    {
                        int count = HowManyTrueCell(arr_before, row, col);
                        //誕生
                        if (!arr_before[row][col])
                        {
                            // For example, under birth 3..3 a dead cell with three live neighbours
                            // is born, and one with two stays dead.
                            if (birthmin <= count && count <= birthmax)
                            {
                                arr_next[row][col] = true;
                            }
                            else
                            {
                                arr_next[row][col] = false;
                            }
                        }
                        if (arr_before[row][col])
                        {
                            if (alivemin <= count && count <= alivemax)
                            {
                                arr_next[row][col] = true;
                            }
                            else
                            {
                                arr_next[row][col] = false;
                            }
                        }
                    }
                }

                // Interior rows are always kept, so the board never has fewer rows than before;
                // only empty padding rows are dropped.
                List<bool[]> last = [];
                for (int arrnext_row = 0; arrnext_row <= arr_next.Length - 1; arrnext_row++)
                {//消せるパネルの行を削る
                    // The top and bottom padding rows are dropped when they hold no live cell.
                    if (arrnext_row == 0 || arrnext_row == arr_next.Length - 1)
                    {
                        for (int arrnext_row_col = 0; arrnext_row_col <= arr_next[arrnext_row].Length - 1; arrnext_row_col++)
                        {
                            //一つでもtrueがあれば最終配列に入れる。
                            if (arr_next[arrnext_row][arrnext_row_col])
                            {
                                last.Add(arr_next[arrnext_row]);
                                break;
                            }

                        }
                    }
                    else
                    {
                        last.Add(arr_next[arrnext_row]);
                    }
                }
                //消せるパネルの列を削る(左右の余白列も、どの行にもtrueがなければ)
                int first = last.Any(r => r[0]) ? 0 : 1;
                // When every row was dropped, the width is 0 and the board becomes empty.
                int width = last.Count == 0 ? 0 : last[0].Length - first - (last.Any(r => r[r.Length - 1]) ? 0 : 1);
                for (int i = 0; i <= last.Count - 1; i++)
                {
                    last[i] = last[i].Skip(first).Take(width).ToArray();
                }
                // Replaces the board with the trimmed rows; the old array is not changed.
                tthis.クcharobj = [.. last];
            }

            /// <summary>
            /// クcharobjの内容をshow_textに表示する
            /// </summary>
            public static void show_textFROMクcharobj(doing_2 tthis)
            {
                //表示用配列
                string[] showTEXT = new string[tthis.クcharobj.Length];

                // Each row becomes one line of ■ for live and □ for dead; a row with no columns
                // becomes an empty line.
                for (int c2 = 0; c2 <= showTEXT.Length - 1; c2++)
                {
                    char[] row = new char[tthis.クcharobj[c2].Length];
                    for (int p = 0; p <= row.Length - 1; p++)
                    {
                        if (tthis.クcharobj[c2][p])
                        {
                            row[p] = '■';
                        }
                        else
                        {
                            row[p] = '□';
                        }
                    }
                    showTEXT[c2] = new string(row);
                }
                // Rows are joined with CRLF, so the text block has as many lines as the board has
                // rows.
                tthis.show_text.Text = String.Join("\r\n", showTEXT);
            }
        }
    }
}
