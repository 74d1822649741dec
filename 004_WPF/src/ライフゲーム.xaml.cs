/*
 * Lets the user load a named cell pattern, edit it as text rows of 1 and 0, and step it one
 * generation with birth and survival ranges entered by the user. Choosing a name fetches the
 * pattern from WPF_LIFEGAME and writes it into show_物体名. That text box is the shared state: every
 * text change redraws it as a grid of cells in show_scroll. The OK button parses the text, calls
 * LIFEGAME.NextGeneration and writes the result back, which triggers another redraw. クcentral is
 * set in async() before any pattern can be picked.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using JalreZa;
using ComboBox = System.Windows.Controls.ComboBox;
using IXRETRA;

namespace ライフゲーム_WPF_
{
    /// <summary>
    /// ライフゲーム.xaml の相互作用ロジック
    /// </summary>
    public partial class ライフゲーム : Page
    {
        /// <summary>
        /// Holds the value returned by IN_GENERIC.central; it is passed to both the name-list
        /// lookup and the pattern lookup.
        /// </summary>
        private string クcentral;

        //■ウィンドウ関連
        public ライフゲーム()
        {
            InitializeComponent();

            async();
        }

        private async void async()
        {
            //カレント居場所
            クcentral = IN_GENERIC.central(false);

            //■物体名
            string[] namearr = WPF_LIFEGAME.NameArr(クcentral, JalreZa.LANGUAGE.isJapanese(), new string[0]);
            // Items are added in the order NameArr returns them, after any old items are removed.
            var listbox1 = select_物体名;
            listbox1.Items.Clear();
            for (int i = 0; i <= (namearr.Length - 1); i++)
            {
                listbox1.Items.Add(namearr[i]);
            }

            //■翻訳
            IN_GENERIC.LANGUAGE.language_translation(false, this.label_生存);
            IN_GENERIC.LANGUAGE.language_translation(false, this.label_誕生);

            //■■■翻訳■■■
            IN_GENERIC.LANGUAGE.CouldNotString(クcentral);
        }

        private async void select_物体名_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                //■取得
                string str1接_名 = "";
                var listbox1 = select_物体名;
                if (listbox1 != null
                    && listbox1.SelectedIndex != -1)
                {
                    str1接_名 = listbox1.SelectedValue.ToString();
                }
                // The selected name is passed, or an empty string when nothing is selected; a null
                // result is handled below as an empty pattern.
                bool[][] boolpara_ = WPF_LIFEGAME.NameToPattern(クcentral, str1接_名, JalreZa.LANGUAGE.isJapanese(), null);

                //■反映
                string[] strARR = new string[(boolpara_ == null) ? (0) : (boolpara_.Length)];
                if (boolpara_ != null)
                {
                    for (int i = 0; i <= (boolpara_.Length - 1); i++)
                    {
                        for (int n = 0; n <= (boolpara_[i].Length - 1); n++)
                        {
                            strARR[i] = strARR[i] + ((boolpara_[i][n] == true) ? ("1") : ("0"));
                        }
                    }
                }
                // Setting Text raises show_物体名_TextChanged, which redraws the grid.
                this.show_物体名.Text = string.Join(System.Environment.NewLine, strARR);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private async void click_ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //●取得
                char chr_ = JalreZa.GENERIC.STRING.notHASstring(this.show_物体名.Text);
                // \r\n is replaced before \n and \r so it counts as one break rather than two. For
                // example, "101\r\n010" splits into "101" and "010".
                string[] strARR = this.show_物体名.Text.Replace("\r\n", chr_.ToString()).Replace("\n", chr_.ToString()).Replace("\r", chr_.ToString()).Split(chr_);
                bool[][] boolpara = new bool[strARR.Length][];
                for (int i = 0; i <= (strARR.Length - 1); i++)
                {
                    boolpara[i] = new bool[strARR[i].Length];
                    for (int n = 0; n <= (strARR[i].Length - 1); n++)
                    {
                        // Only the character '1' makes a live cell; '0', spaces and any other
                        // character become dead cells, and rows may differ in length.
                        boolpara[i][n] = strARR[i].Substring(n, 1).Equals("1");
                    }
                }
                int survivalMin = JalreZa.GENERIC.INTEGER.strTOint(this.input_生存_min.Text, int.MinValue);//int.MinValue = -2147483648
                int survivalMax = JalreZa.GENERIC.INTEGER.strTOint(this.input_生存_max.Text, int.MaxValue);//int.MaxValue = 2147483647
                int birthMin = JalreZa.GENERIC.INTEGER.strTOint(this.input_誕生_min.Text, int.MinValue);//int.MinValue = -2147483648
                int birthMax = JalreZa.GENERIC.INTEGER.strTOint(this.input_誕生_max.Text, int.MaxValue);//int.MaxValue = 2147483647
                // NextGeneration takes the birth range before the survival range, which is the
                // reverse of the order the values are read above.
                bool[][] boolpara_ = LIFEGAME.NextGeneration(boolpara, birthMin, birthMax, survivalMin, survivalMax);

                //●反映
                string[] strARR1 = new string[boolpara_.Length];
                for (int i = 0; i <= (boolpara_.Length - 1); i++)
                {
                    for (int n = 0; n <= (boolpara_[i].Length - 1); n++)
                    {
                        strARR1[i] = strARR1[i] + ((boolpara_[i][n] == true) ? ("1") : ("0"));
                    }
                }
                // Writing the result back raises TextChanged, so the grid shows the new
                // generation, and pressing OK again steps on from it.
                this.show_物体名.Text = string.Join(System.Environment.NewLine, strARR1);
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Runs on every edit, including when the text is set from code. It parses the text the
        /// same way as click_ok_Click and then rebuilds the whole grid.
        /// </summary>
        private async void show_物体名_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                //●取得
                string str3 = this.show_物体名.Text;
                char chr_ = JalreZa.GENERIC.STRING.notHASstring(str3);//●取得
                string[] strARR = str3.Replace("\r\n", chr_.ToString()).Replace("\n", chr_.ToString()).Replace("\r", chr_.ToString()).Split(chr_);
                bool[][] boolpara = new bool[strARR.Length][];
                for (int i = 0; i <= (strARR.Length - 1); i++)
                {
                    boolpara[i] = new bool[strARR[i].Length];
                    for (int n = 0; n <= (strARR[i].Length - 1); n++)//●取得
                    {
                        boolpara[i][n] = strARR[i].Substring(n, 1).Equals("1");
                    }
                }

                //●反映
                System.Windows.Controls.StackPanel rowsPanel = new System.Windows.Controls.StackPanel();
                rowsPanel.Orientation = System.Windows.Controls.Orientation.Vertical;
                rowsPanel.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                //-----
                for (int i = 0; i <= (boolpara.Length - 1); i++)
                {
                    System.Windows.Controls.StackPanel rowPanel = new System.Windows.Controls.StackPanel();
                    rowPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
                    rowPanel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    //-----
                    for (int n = 0; n <= (boolpara[i].Length - 1); n++)
                    {
                        // Each cell is a 16x16 box, black when alive and gray when dead. A 4-wide
                        // spacer follows each cell and a 4-high spacer follows each row, so cells
                        // sit 20 units apart in both directions.
                        System.Windows.Controls.Grid cell = new System.Windows.Controls.Grid();
                        cell.Height = 16;
                        cell.Width = 16;
                        SolidColorBrush cellBrush;
                        if (boolpara[i][n] == true)//●取得
                        {
                            cellBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);
                        }
                        else
                        {
                            cellBrush = new SolidColorBrush(System.Windows.Media.Colors.Gray);
                        }
                        cell.Background = cellBrush;
                        rowPanel.Children.Add(cell);
                        rowPanel.Children.Add(new System.Windows.Controls.Grid() { Width = 4 });
                    }
                    rowsPanel.Children.Add(rowPanel);
                    rowsPanel.Children.Add(new System.Windows.Controls.Grid() { Height = 4 });
                }
                //-----
                this.show_scroll.Children.Clear();
                this.show_scroll.Children.Add(rowsPanel);
            }
            catch (Exception ex)
            {
                // Any exception from parsing or drawing is shown in a message box instead of
                // leaving the event handler.
                System.Windows.MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
    }
}
