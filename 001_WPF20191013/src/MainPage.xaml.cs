/*
 * Start page that fills the menu with one entry leading to the quiz page. On construction it makes
 * a one-time first-start call. It also opens a store page once a random interval has passed since
 * the last launch. The first-start flag and the launch time are kept through IN_GENERIC.SETTING.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using JalreZa;
using IXRETRA;

namespace ウソ元号_WPF__20191013__
{
    /// <summary>
    /// MainPage.xaml の相互作用ロジック
    /// </summary>
    public partial class MainPage : Page
    {

        string MENU_USOERA = "存在したことのない元号を答える";

        public MainPage()
        {
            InitializeComponent();
            async();
        }

        /// <summary>
        /// Runs synchronously from the constructor despite its name; each registry step is wrapped
        /// in try/catch, so a failure there leaves the page usable.
        /// </summary>
        private async void async()
        {
            this.select_menu.Items.Clear();
            select_menu.Items.Add(MENU_USOERA);

            try
            {
                string savefile_estart = "E START実行|W;iljrudwufgtobni";
                string estart = IN_GENERIC.SETTING.item(savefile_estart, "");
                // E_START is called while no flag is stored, and the flag is written only when it
                // returns true, so a false result repeats the call on the next launch.
                if (estart == null || estart.Equals(""))
                {
                    if (WPF_GENERIC.BOOL.E_START())
                    {
                        IN_GENERIC.SETTING.add(savefile_estart, savefile_estart);
                    }
                }
            }
            catch { }

            try
            {
                string savefile_lastlaunch = "起動日時|W+OJltcg";
                DateTime lastlaunch = DateTime.MinValue;
                try
                {
                    // If the stored stamp is missing or unreadable, lastlaunch stays MinValue, the
                    // elapsed time becomes huge, and the next check passes.
                    lastlaunch = GENERIC.DATETIME.eightnumberTOdatetime(IN_GENERIC.SETTING.item(savefile_lastlaunch, ""));
                }
                catch { }

                TimeSpan TS = DateTime.Now - lastlaunch;

                try
                {
                    // The threshold is drawn between 100 and 5000 minutes on each launch; a draw
                    // of 0.5 gives 0.5 × 4900 + 100 = 2550 minutes, which is 42.5 hours since the
                    // last launch.
                    if (GENERIC.DOUBLE.random0to1() * (5000.0 - 100.0) + 100.0 <= TS.TotalMinutes)
                    {
                        WPF_GENERIC.VOID.UWP_induction("https://www.microsoft.com/en-us/p/ウソ元号/9nbhgk01pjz4");
                    }
                }
                catch { }

                // The stamp is saved on every launch in yyyyMMddHHmmss form, whether or not the
                // store page was opened.
                IN_GENERIC.SETTING.add(savefile_lastlaunch, DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
            catch { }
        }

        private void Select_menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string selecttext = "";

            // SelectedIndex -1 means nothing is selected, which leaves an empty string that
            // matches no entry.
            if (this.select_menu.SelectedIndex != -1)
            {
                selecttext = this.select_menu.SelectedValue.ToString();
            }


            //ウソ元号
            if (selecttext.Equals(MENU_USOERA))
            {
                this.NavigationService.Navigate(new Uri("UsoEra.xaml", UriKind.Relative));
            }




        }

        private void UsoEra_Click(object sender, RoutedEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("UsoEra.xaml", UriKind.Relative));

        }
    }
}
