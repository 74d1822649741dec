/*
 * Lists sports whose energy use fits a chosen calorie target and time range, and shows details for
 * the selected one. weight_min and weight_max are static fields that the weight page sets before
 * navigating here. The slider handlers write into the minute and kcal text boxes, and the
 * TextChanged handlers of those boxes rebuild the list through ShowSports. ShowSports loads
 * code-to-METs and code-to-name dictionaries from the central folder into static caches when they
 * are first needed, filters codes by one-hour kcal and adds one multi-line string per match. The
 * selection handler reads the code back from the first line of that string and looks it up in the
 * same caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace エアロビ_メッツ_WPF__20190825__
{
    //スポーツとMETSをリストで検索できるやつ
    public partial class calc3 : Page
    {
        /// <summary>
        /// Body weight range from the weight page; the low end feeds every minimum kcal estimate
        /// and the high end every maximum.
        /// </summary>
        public static double weight_min;
        public static double weight_max;

        //これ必要。デザイナから動かすと怒られる
        public calc3()
        {
            InitializeComponent();

            async();
        }

        void async()
        {
            kcal_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.カロリー().str();
            minute_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.時間_分_().str();
            minute_info.Text = "（１）" + JalreZa.GENERIC.STRING.LANGUAGE.運動時間_分_を指定してください().str();
            kcal_info.Text = "（２）" + JalreZa.GENERIC.STRING.LANGUAGE.消費カロリーを指定してください().str();

            // minute_max is minute_slider plus this slider's value, so starting this slider at its
            // maximum gives the widest time range once the minute slider moves.
            minute_sliderMax.Value = minute_sliderMax.Maximum;
            doing.Text = "";

        }



        //適合するスポーツと強度を表示する
        private async void ShowSports()
        {
            try
            {

                // The central folder is read first; if none is stored, CENTRAL prompts for one
                // before any data is loaded.
                string CENTRAL = IN_GENERIC.CENTRAL(false);



                double kcalmin = JalreZa.GENERIC.DOUBLE.strTOdbl(kcal_min.Text, 0);
                // Unparseable minute text falls back to 1, not 0, for the filter below.
                double minutemin = JalreZa.GENERIC.DOUBLE.strTOdbl(minute_min.Text, 1);
                double minutemax = JalreZa.GENERIC.DOUBLE.strTOdbl(minute_max.Text, 1);



                //１時間あたりの消費カロリーの範囲
                double METSmax = Math.Max(
                    kcalmin / (minutemin / 60), kcalmin / (minutemax / 60));  //１時間あたりの数値
                // Dividing the target kcal by hours gives the kcal per hour each end of the time
                // range needs: 300 kcal over 30 to 60 minutes needs 600 or 300 per hour, so
                // METSmin is 300 and METSmax 600 whichever box holds the larger number.
                double METSmin = Math.Min(
                    kcalmin / (minutemin / 60), kcalmin / (minutemax / 60));  //１時間あたりの数値



                //変数がない場合は用意する
                if (codeTOmets == null)
                {
                    // Loaded once and kept in a static field, so later calc3 pages reuse it even
                    // if a different central folder is chosen afterwards.
                    codeTOmets = IXRETRA.WPF_SPORTS.METS.codeTOmets_dictionary(CENTRAL);
                }


                List<int> mincodelist = new List<int>();

                List<int> codekey = codeTOmets.Keys.ToList();  //Intの配列はキーの並びと一致
                for (int i = 0; i <= codekey.Count - 1; i++)
                {

                    // A code whose calculation throws is skipped without a message.
                    try
                    {
                        double mets = codeTOmets[codekey[i]];



                        // 1 / 1 is integer division and equals 1, so these are estimates for one
                        // hour of the sport.
                        double 最低消費 = 
                            JalreZa.SPORTS.METSCALC.metsTOkcal(mets, 1 / 1, weight_min).min;
                        double 最大消費 = 
                            JalreZa.SPORTS.METSCALC.metsTOkcal(mets, 1 / 1, weight_max).max;


                        // A sport is kept only when its lowest one-hour kcal at weight_min is at
                        // least METSmin and its highest at weight_max is at most METSmax, so the
                        // whole estimated band lies inside the target band.
                        if (METSmin <= 最低消費 && 最大消費 <= METSmax)  //iを追加するかどうか
                        {
                            mincodelist.Add(codekey[i]);
                        }
                    }
                    catch
                    {

                    }
                }


                // The list is rebuilt from scratch on every call.
                sports_list.Items.Clear();


                //配列から表示を作る：スポーツ表記
                for (int i = 0; i <= mincodelist.Count - 1; i++)
                {
                    List<string> itemlines = new List<string>();

                    //足りない強度を無くして配列に入れる
                    string sportstext = "";
                    try
                    {
                        // The code has to stay the first line of each item, because the selection
                        // handler parses it back from there.
                        itemlines.Add(mincodelist[i].ToString());


                        //変数がない場合は用意する
                        if (codeTObigname == null)
                        {
                            codeTObigname = IXRETRA.WPF_SPORTS.METS.codeTOkind_dictionary(CENTRAL, true);
                        }
                        if (codeTOsmlname == null)
                        {
                            codeTOsmlname = IXRETRA.WPF_SPORTS.METS.codeTOkind_dictionary(CENTRAL, false);
                        }

                        // A code missing from either name dictionary throws here; finally then
                        // still adds the lines gathered so far, so such an item shows only part of
                        // its details.
                        itemlines.Add(codeTObigname[mincodelist[i]]);  //これは文字列で入ってくる
                        itemlines.Add(codeTOsmlname[mincodelist[i]]);  //これは文字列で入ってくる


                        //配列から表示を作る：METs表記
                        double メッツ = codeTOmets[mincodelist[i]];
                        itemlines.Add(メッツ.ToString() + "Mets");


                        //配列から表示を作る：kcal表記
                        double 分_低 = 
                            JalreZa.GENERIC.DOUBLE.strTOdbl(minute_min.Text, 0) / 60;
                        // Here unparseable minute text gives 0 hours, unlike the 1 used for
                        // filtering, so the figures below are computed with zero time.
                        double 分_高 = 
                            JalreZa.GENERIC.DOUBLE.strTOdbl(minute_max.Text, 0) / 60;

                        double 最低消費 = 
                            JalreZa.SPORTS.METSCALC.metsTOkcal(メッツ, 分_低, weight_min).min;
                        double 最大消費 = 
                            JalreZa.SPORTS.METSCALC.metsTOkcal(メッツ, 分_高, weight_max).max;

                        // The range pairs the minimum at weight_min over the shortest time with
                        // the maximum at weight_max over the longest time.
                        itemlines.Add(new JalreZa.minmaxdbl { min = 最低消費, max = 最大消費 }.minmax(2, "kcal"));


                        double ex_分_低 = 
                            JalreZa.SPORTS.METSCALC.metsTOex(メッツ, 分_低);
                        double ex_分_高 = 
                            JalreZa.SPORTS.METSCALC.metsTOex(メッツ, 分_高);
                        // The Ex range depends only on METs and time; weight plays no part in it.
                        itemlines.Add(new JalreZa.minmaxdbl { min = ex_分_低, max = ex_分_高 }.minmax(1, "Ex"));

                    }
                    catch
                    {

                    }
                    finally
                    {
                        // finally runs even after a failure, so every matched code yields an item,
                        // and joining with CRLF puts each value on its own line.
                        sportstext = string.Join("\r\n", itemlines.ToArray());  //改行で繋げる
                        sports_list.Items.Add(sportstext);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("スポーツを表示中に、" + ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }





        //スライダー１を変更した
        private void Minute_slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                // minute_max is the start slider plus the width slider, so 20 and 40 give 20 to 60
                // minutes; setting minute_min.Text also triggers ShowSports through its
                // TextChanged handler.
                minute_min.Text = minute_slider.Value.ToString();
                minute_max.Text = (minute_slider.Value + this.minute_sliderMax.Value).ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("時間のスライダーを変更中に、" + ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        //スライダー２を変更した
        private void Kcal_slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                // Writing the text fires Kcal_min_TextChanged, which refreshes the list.
                kcal_min.Text = kcal_slider.Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("カロリーのスライダーを変更中に、" + ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }


        //運動時間の指定を変えた
        private void Minute_min_TextChanged(object sender, TextChangedEventArgs e)
        {
            ShowSports();
        }
        //消費KCALの指定を変えた
        private void Kcal_min_TextChanged(object sender, TextChangedEventArgs e)
        {
            ShowSports();
        }



        private void Back_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }

        #region 



        //スポーツリストをクリックしたら表示
        private void Sports_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {

                //選択がなくなったとき
                if (sports_list.SelectedIndex == -1)
                {
                    // Reached when nothing is selected, for example after the items are cleared,
                    // and leaves the detail text empty.
                    SportsData.Text = "";
                    return;
                }


                //１行目のコードを取ってくる
                int sportsmincode = JalreZa.GENERIC.INTEGER.strTOint(sports_list.SelectedValue.ToString().Split("\r\n".ToCharArray())[0], int.MinValue);
                double minute_min = JalreZa.GENERIC.DOUBLE.strTOdbl(this.minute_min.Text, 0);
                double minute_max = JalreZa.GENERIC.DOUBLE.strTOdbl(this.minute_max.Text, 0);



                //選択したスポーツの色々を表示する
                List<string> mincode_messege = new List<string>();

                // Relies on the caches ShowSports filled, and shows the small name followed by the
                // big name in parentheses.
                mincode_messege.Add(codeTOsmlname[sportsmincode] + "(" + codeTObigname[sportsmincode] + ")");



                double _4_最低消費 =
                    JalreZa.SPORTS.METSCALC.metsTOkcal(codeTOmets[sportsmincode], minute_min / 60, weight_min).min;
                double _4_最大消費 = 
                    JalreZa.SPORTS.METSCALC.metsTOkcal(codeTOmets[sportsmincode], minute_max / 60, weight_max).max;


                // The int casts cut every value to a whole number, so 123.9 kcal shows as 123.
                mincode_messege.Add((int)_4_最低消費 + "～" +
                     (int)_4_最大消費 + "kcal" + "/" +
                    (int)minute_min + "～" +
                    (int)minute_max + "minute");



                //METSの表示
                mincode_messege.Add(codeTOmets[sportsmincode] + "Mets");



                //活発な運動
                mincode_messege.Add(JalreZa.GENERIC.STRING.LANGUAGE.活発な運動().str() + "：" + JalreZa.SPORTS.METSCALC.isActiveExercise(codeTOmets[sportsmincode]));



                SportsData.Text = string.Join
                    ("\r\n", mincode_messege.ToArray());  //改行で繋げる

            }
            catch (Exception ex)
            {
                SportsData.Text = "【エラー！】" + ex.Message;
            }
        }

        private static Dictionary<string, int> stringTOcode;
        /// <summary>
        /// Static caches shared by every calc3 instance; they start null and are filled by
        /// ShowSports, which the selection handler depends on.
        /// </summary>
        private static Dictionary<int, double> codeTOmets;
        private static Dictionary<int, string> codeTObigname;
        private static Dictionary<int, string> codeTOsmlname;
        #endregion EX


    }
}
