using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// MainPage.xaml の相互作用ロジック
    /// </summary>
    public partial class MainPage : Page
    {
        /// <summary>
        /// The vendor's public keys, which VerifyLicensekey checks a licence key against. They are
        /// not in the sources and cannot be made without making keys. An empty array would let
        /// VerifyLicensekey compare the key with the identification code directly, so it holds one
        /// empty key instead: no signature verifies against it, and every key is refused.
        /// </summary>
        public static readonly string[] LICENSEKEY_PUBLICKEY = new string[] { "" };

        /// <summary>
        /// The last day this version takes key orders. It is not in the sources, so there is no
        /// last day.
        /// </summary>
        public static readonly DateTime LICENSEKEY_LASTDAY = DateTime.MaxValue;

        public MainPage()
        {
            InitializeComponent();
        }

        private void click_matome_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The merge opens only while the licence is valid (the check L_MainPage shows);
                // otherwise the licence page opens.
                if (DateTime.Now <= IN_GENERIC.LicenseFinishday(null, DateTime.MinValue))
                {
                    this.NavigationService.Navigate(new Uri("MultipleXlsxToSingleXlsx.xaml", UriKind.Relative));
                }
                else
                {
                    this.NavigationService.Navigate(new Uri("L_MainPage.xaml", UriKind.Relative));
                }
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private void click_license_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.NavigationService.Navigate(new Uri("L_MainPage.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
