/*
 * License status page. On construction it shows either the still-valid notice or the expired
 * notice by comparing the current time with the stored license expiry. Once the version's last
 * order day in MainPage.LICENSEKEY_LASTDAY has passed, it disables the order button and tells the
 * user. Its buttons navigate to the order page, the key entry page or back to MainPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using static JalreZa.GENERIC;
using VOID = IXRETRA.WPF_GENERIC.VOID;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// L_MainPage.xaml の相互作用ロジック
    /// </summary>
    public partial class L_MainPage : Page
    {
        public L_MainPage()
        {
            InitializeComponent();
            @async();
        }

        private void @async()
        {
            // With no stored expiry, LicenseFinishday returns MinValue, so the expired notice
            // shows until a key is accepted on L_input.
            if(DateTime.Now <= IN_GENERIC.LicenseFinishday(null,DateTime.MinValue))
            {
                this.info_end.Visibility = Visibility.Collapsed;
                this.info_still.Visibility = Visibility.Visible;
            }
            else
            {
                this.info_end.Visibility = Visibility.Visible;
                this.info_still.Visibility= Visibility.Collapsed;

            }

            string message = MainPage.LICENSEKEY_LASTDAY.ToString("yyyyMMdd HH:mm:ss") + "\r\n" + JalreZa.GENERIC.STRING.language_translation(false, "このバージョンでは、上記の日時以降、ライセンスキーを注文することはできません。新しいバージョンの本ソフトウェアを入手してください。");

            // The order button is disabled and the message shown only when the current time is
            // later than LICENSEKEY_LASTDAY; the message opens with that date and time.
            if(!(DateTime.Now <= MainPage.LICENSEKEY_LASTDAY))
            {
                this.click_buy.IsEnabled = false;
                VOID.message("",message);
            }

        }

        private void click_buy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.NavigationService.Navigate(new Uri("L_buy.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private void click_inputKey_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.NavigationService.Navigate(new Uri("L_input.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.NavigationService.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
