/*
 * Key entry page. Its one text box takes either a license key or, if the text is an existing
 * folder path, a folder of key tables. For a folder, the page moves to the developer page only
 * when the folder has an entry for the hash of MainPage's public key. For other text, the text is
 * verified as a license key for this machine's name from PCname. On success the stored expiry
 * becomes DateTime.MaxValue, so L_MainPage treats the license as never ending.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using static IXRETRA.WPF_GENERIC;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// L_input.xaml の相互作用ロジック
    /// </summary>
    public partial class L_input : Page
    {
        public L_input()
        {
            InitializeComponent();
        }

        private void goback_Click(object sender, RoutedEventArgs e)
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

        private void click_ok_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string naoy = this.input_Licensekey.Text.ToString();
                if (naoy != null && System.IO.Directory.Exists(naoy))
                {
                    // The hash is taken over the whole public key array, matching the public key
                    // hash that L_developer reads from identification text.
                    string hasuha = IXRETRA.WPF_LICENSE.出願202011.function.arrTOhash512(MainPage.LICENSEKEY_PUBLICKEY);
                    string[] temp = IXRETRA.WPF_LICENSE.出願202011.KHK.PublickeyhashToPrivatekeyOrKeykind(naoy, hasuha, false, null);
                    // Without a matching entry nothing happens and no message is shown.
                    if (temp != null)
                    {
                        try
                        {
                            this.NavigationService.Navigate(new Uri("L_developer.xaml", UriKind.Relative));
                        }
                        catch (Exception ex)
                        {
                            IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
                        }
                    }
                }
                else
                {
                    // PCname(false) reuses the stored name; a key issued before that name was
                    // regenerated does not verify here.
                    string hatukai = IN_GENERIC.PCname(false);
                    if (IXRETRA.WPF_LICENSE.出願202011.LICENSEKEY.VerifyLicensekey(this.input_Licensekey.Text.ToString(), MainPage.LICENSEKEY_PUBLICKEY, hatukai))
                    {
                        IN_GENERIC.LicenseFinishday(DateTime.MaxValue,DateTime.MinValue);
                    }
                    else
                    {
                        VOID.messageErr("", JalreZa.GENERIC.STRING.LANGUAGE.このライセンスキーは本機では使用できません().str(), true);
                    }
                }
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
