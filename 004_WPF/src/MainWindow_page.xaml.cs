/*
 * Runs a trial and license check when the start page is built, then starts a repeating timer and
 * fills the menu combo box. The check adds the trial day count to the first-purchase time and
 * compares the result with now. If time remains, it shows the minutes left and offers a purchase.
 * If a license exists, it shows the license expiry. Otherwise the user must buy a license or the
 * application is shut down. The menu strings in the static fields are both the items shown and the
 * keys the selection handler matches to choose which page opens.
 */
using System;
using System.IO.Compression;
using System.Security.RightsManagement;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Reflection.Emit;
using System.Windows.Automation.Peers;

using JalreZa;
using AdsJumboWinForm;
using IXRETRA;
using Microsoft.Win32;
using System.Security.Policy;

namespace ライフゲーム_WPF_
{
    /// <summary>
    /// MainWindow_page.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow_page : Page
    {
        private static string MENU_START = "START";
        private static string MENU_doing1 = "【classic】START(1)";
        private static string MENU_doing2 = "【classic】START(2)";
        private static string MENU_doing3 = "【classic】START(3)";
        /// <summary>
        /// Created and started in async(); its first tick comes one second after Start, and that
        /// tick sets the period to ten seconds.
        /// </summary>
        private DispatcherTimer orz_TimerRung_;

        //■ウィンドウ関連
        public MainWindow_page()
        {
            InitializeComponent();

            async();
        }

        private void async()
        {
            JalreZa.LICENSE.試験用();

            //カレント居場所
            IN_GENERIC.central(false);

            // Trial end is the first-purchase time plus the trial day count. For example, if the
            // end is 10:00 on the last day and it is now 9:30, numb1Sp is 30 minutes and the trial
            // branch runs.
            DateTime crPL = IN_GENERIC.when_初回購入日時();
            crPL = crPL.AddDays(IN_GENERIC.体験版日数());
            TimeSpan numb1Sp = crPL - DateTime.Now;
            // Only a strictly positive remaining span counts as trial time; a zero or negative
            // span falls through to the license checks.
            if (TimeSpan.Zero < numb1Sp && TimeSpan.Zero != numb1Sp)
            {
                // TotalMinutes is fractional, so 1 h 30 min 30 s is passed as 90.5.
                string msg = JalreZa.GENERIC.STRING.LANGUAGE.ただいま体験版です本機能はあとX分間使用できます(numb1Sp.TotalMinutes, 0).str();
                WPF_GENERIC.VOID.message("", msg);
                if (WPF_GENERIC.BOOL.question_yesno("", JalreZa.GENERIC.STRING.LANGUAGE.ライセンスキーを購入しますか().str()) == true)
                {
                    // A successful purchase returns from async() at once, so the timer and menu
                    // setup below are skipped. A failed purchase shuts the app down. Declining the
                    // purchase goes on to that setup.
                    if (IN_GENERIC.LICENSE.buylicensekey(MainWindow.クthis) == true)
                    {
                        return;
                    }
                    System.Windows.Application.Current.Shutdown();
                }
            }
            else if (IN_GENERIC.LICENSE.haslicense() == true)
            {
                // licenseAF.Value throws InvalidOperationException if the expiry call returns
                // null.
                DateTime? licenseAF = IN_GENERIC.LICENSE.ライセンスキー有効期限();
                string msg = JalreZa.GENERIC.STRING.LANGUAGE.ライセンスキーの有効期限はXまでです(licenseAF.Value).str();
                WPF_GENERIC.VOID.message("", msg);
            }
            else
            {
                // The trial is over and there is no license. Choosing Yes and then buying
                // successfully goes on to the timer and menu setup; Yes followed by a failed
                // purchase, or No, calls Shutdown.
                if (System.Windows.MessageBox.Show(JalreZa.GENERIC.STRING.LANGUAGE.体験版の有効期間が終了しました().str() + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.ライセンスキーを購入しますか().str(),
                        "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    if (IN_GENERIC.LICENSE.buylicensekey(MainWindow.クthis) == false)
                    {
                        System.Windows.Application.Current.Shutdown();
                    }
                }
                else
                {
                    System.Windows.Application.Current.Shutdown();
                }
            }

            #region ●●●TIMER_RUNG●●●（ １秒ごとに動作する ）
            orz_TimerRung_ = new DispatcherTimer();

            //DispatcherTimer setup
            orz_TimerRung_.Tick += new EventHandler(async (sender, e) =>
            {
                DateTime DTnow = DateTime.Now;
                if (DTnow.Month == 12 && DTnow.Day == 11)
                {
                    this.image_1211.Visibility = Visibility.Visible;
                }
                else
                {
                    this.image_1211.Visibility = Visibility.Collapsed;
                }

                #region 評価版のチェック結果

                //■■■翻訳■■■
                IN_GENERIC.LANGUAGE.language_translation(false, "ライセンスあり");
                IN_GENERIC.LANGUAGE.language_translation(false, "広告を再生したため機能制限を解除しております");
                IN_GENERIC.LANGUAGE.language_translation(false, "ただいま体験版として動作しております\uFEFF");
                JalreZa.GENERIC.STRING.LANGUAGE.体験版の有効期間が終了しました().str();//2024.11.24

                #endregion

                // After the first tick this sets ten seconds as the period for later ticks.
                orz_TimerRung_.Interval = TimeSpan.FromSeconds(10);

            });

            //Time setup
            orz_TimerRung_.Interval = TimeSpan.FromSeconds(1);  //a single tick
            orz_TimerRung_.Start();
            #endregion

            //□機能一覧
            System.Windows.Controls.ComboBox listbox2 = select_menu;
            // The "＝＝＝" item matches none of the menu fields, so selecting it opens nothing.
            listbox2.Items.Clear();
            listbox2.Items.Add(MENU_START);
            listbox2.Items.Add("＝＝＝");
            listbox2.Items.Add(MENU_doing1);
            listbox2.Items.Add(MENU_doing2);
            listbox2.Items.Add(MENU_doing3);
        }

        /// <summary>
        /// Compares the selected text with the menu fields and opens the matching page through
        /// MainWindow.function.navigate. With no selection, val stays empty and matches nothing.
        /// </summary>
        private void select_menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            System.Windows.Controls.ComboBox listbox2 = select_menu;
            string val = "";
            if (listbox2 != null
                && listbox2.SelectedIndex != -1)
            {
                val = listbox2.SelectedValue.ToString();
            }

            if (val.Equals(MENU_START))
            {
                // The selection is kept after the window closes, so choosing the same item again
                // raises no SelectionChanged and does not reopen it.
                MainWindow.function.navigate("ライフゲーム.xaml");
            }
            else if (val.Equals(MENU_doing1))
            {
                MainWindow.function.navigate("doing.xaml");
            }
            else if (val.Equals(MENU_doing2))
            {
                MainWindow.function.navigate("doing_2.xaml");
            }
            else if (val.Equals(MENU_doing3))
            {
                MainWindow.function.navigate("doing_3.xaml");
            }
        }
    }
}
