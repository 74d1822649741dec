/*
 * Builds the start menu page: on construction it checks whether the trial period is still running,
 * otherwise whether a license exists, otherwise offers a license purchase and shuts the
 * application down if that is declined or fails. It then starts a one-second timer that toggles a
 * date-specific image, fills the menu with translated entries, and opens the matching page in a
 * modal window when an entry is picked. The translated texts are kept in the two static fields
 * that the selection handler compares against, so translation must happen before the items are
 * added.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using IXRETRA;
using static IXRETRA.WPF_GENERIC.VOID;
using static 有酸素運動の目標心拍数_WPF__20250104__.IN_GENERIC;
using LICENSE = 有酸素運動の目標心拍数_WPF__20250104__.IN_GENERIC.LICENSE;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    public partial class MainPage_menu : Page
    {
        public MainPage_menu()
        {
            this.InitializeComponent();
            // Runs the trial and license checks and the menu setup once the XAML elements exist;
            // any exception inside is caught and shown through messageErr rather than propagated.
            this.async();
        }
        private async void async()
        {
            try
            {
                this.click_buy.Visibility = System.Windows.Visibility.Hidden;
                LANGUAGE.language_translation(false, "ライセンスあり");
                LANGUAGE.language_translation(false, "広告を再生したため機能制限を解除しております");
                LANGUAGE.language_translation(false, "ただいま体験版として動作しております\uFEFF");
                var str_超過 = JalreZa.GENERIC.STRING.LANGUAGE.体験版の有効期間が終了しました().str();
                // Trial end is the date from when_初回購入日時 plus 体験版日数() days; for example a start at
                // day 0 10:00 with 3 days ends at day 3 10:00, so when checked at day 3 09:30
                // tts.TotalMinutes is 30 and the trial branch is taken.
                DateTime when_end = when_初回購入日時().AddDays(体験版日数());
                TimeSpan tts = when_end - DateTime.Now;
                // 無料期間
                if (TimeSpan.Zero < tts && TimeSpan.Zero != tts)
                {
                    string str_message = JalreZa.GENERIC.STRING.LANGUAGE.ただいま体験版です本機能はあとX分間使用できます(tts.TotalMinutes, 0).str();
                    message("", str_message);
                }
                // ライセンスあり
                else if (LICENSE.haslicense())
                {
                    // The expiry date is treated as present; a null here would throw and be
                    // reported by the catch below.
                    DateTime? dt = LICENSE.ライセンスキー有効期限();
                    string str_message = JalreZa.GENERIC.STRING.LANGUAGE.ライセンスキーの有効期限はXまでです(dt!.Value).str();
                    message("", str_message);
                }
                // 購入する
                else if (System.Windows.MessageBox.Show
                    (
                        JalreZa.GENERIC.STRING.LANGUAGE.体験版の有効期間が終了しました().str() + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.ライセンスキーを購入しますか().str(),
                        "",
                        System.Windows.MessageBoxButton.YesNo
                    )
                    == System.Windows.MessageBoxResult.Yes
                )
                {
                    // When buylicensekey returns false the application is shut down, the same
                    // outcome as answering No.
                    if (LICENSE.buylicensekey() == false)
                    {
                        // どちらかを選ばれるまでループ...と思ったが一律で終了にした。
                        System.Windows.Application.Current.Shutdown();
                    }
                }
                else
                {
                    System.Windows.Application.Current.Shutdown();
                }
                クtimer = new System.Windows.Threading.DispatcherTimer();
                // Checked every second so image_1211 follows the calendar while the page stays
                // open: visible only when the month is 12 and the day is 11, hidden otherwise.
                クtimer.Tick += new EventHandler(async (object? sender, EventArgs e) =>
                {
                    DateTime dt = System.DateTime.Now;
                    if (dt.Month == 12 && dt.Day == 11)
                    {
                        image_1211.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        image_1211.Visibility = System.Windows.Visibility.Hidden;
                    }
                });
                クtimer.Interval = TimeSpan.FromSeconds(1);
                クtimer.Start();
                //言語翻訳
                有酸素運動の目標心拍数 = LANGUAGE.language_translation(false, 有酸素運動の目標心拍数);
                toHR = LANGUAGE.language_translation(false, toHR);
                // The blank first entry and the ＝＝＝＝ divider match neither name, so choosing them
                // navigates nowhere.
                this.menu_select.Items.Add("");
                this.menu_select.Items.Add(有酸素運動の目標心拍数);
                this.menu_select.Items.Add("＝＝＝＝");
                this.menu_select.Items.Add(toHR);
                LANGUAGE.CouldNotString(central());
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
        private System.Windows.Threading.DispatcherTimer クtimer;
        private async void InterstitialAd_OnAdClosed(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                when_showAd(true);
                image.Visibility = System.Windows.Visibility.Visible;
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
        private void InterstitialAd_OnAdCompleted(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        private async void Menu_select_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                // With nothing selected SelectedIndex is -1 and SelectedValue would be null, so an
                // empty string is used instead and matches no entry.
                string select = ((this.menu_select.SelectedIndex == -1) ? "" : this.menu_select.SelectedValue.ToString())!;
                if (select.Equals(toHR))
                {
                    // 向かう
                    MainWindow.function.navigate("info.xaml");
                }
                else if (select.Equals(有酸素運動の目標心拍数))
                {
                    // 向かう
                    MainWindow.function.navigate("有酸素運動の目標心拍数.xaml");
                }
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
        private async void click_buy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
        }
        private static string 有酸素運動の目標心拍数 = "有酸素運動の目標心拍数";
        private static string toHR = "目標心拍数を計算";
    }
}
