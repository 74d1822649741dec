/*
 * Developer page for issuing and checking license keys. click_OK_Click asks for a folder of key
 * tables and reads the identification code and public key hash from the pasted identification
 * text. It then looks up the matching private key and key kind in that folder and creates a
 * license key, logging each stage to show_doing. click_OK_2_Click verifies a pasted key against
 * MainPage's public key, using either a raw identification code or one extracted from
 * identification text. Any step that yields null or empty data stops the handler with an error
 * message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using static JalreZa.GENERIC;
using VOID = IXRETRA.WPF_GENERIC.VOID;
using static IXRETRA.WPF_LICENSE.出願202011;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// L_developer.xaml の相互作用ロジック
    /// </summary>
    public partial class L_developer : Page
    {
        public L_developer()
        {
            InitializeComponent();
        }

        private void goback_Click(object sender, RoutedEventArgs e)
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

        private void click_OK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                show_doing.Text = "開始" + "\r\n";

                string hasukeys = IXRETRA.WPF_GENERIC.STRING.InputBox("コヒカ表を保管しているフォルダを指定してください", "");
                if(hasukeys == null || !System.IO.Directory.Exists(hasukeys))
                {
                    VOID.messageErr("", hasukeys + "というフォルダはありません", true);
                    return;
                }

                show_doing.Text = show_doing.Text + "識別符号・公開鍵ハッシュを求めています...\r\n";
                string aaaa = input_joho.Text.ToString();
                string joho, haschs;
                // The same text is read twice: true gives the identification code and false the
                // public key hash, as the log line below labels them.
                joho = IDENTIFICATION.FromIdentificationData(aaaa, true,"");
                haschs = IDENTIFICATION.FromIdentificationData(aaaa, false,"");

                if (joho == null || joho.Length == 0 ||
                    haschs == null || haschs.Length == 0)
                {
                    VOID.messageErr("", "識別符号または公開鍵ハッシュを正しく読み込めませんでした", true);
                    return;
                }

                show_doing.Text = show_doing.Text + "識別符号：" + joho + "\r\n" + "公開鍵ハッシュ：" + haschs + "\r\n";
                show_doing.Text = show_doing.Text + "秘密鍵・鍵種別を求めています...\r\n";
                string[] haeas, typus;
                // As above, true returns the private key and false the key kind for the hash. Null
                // from either call means the folder holds no entry for it.
                haeas = KHK.PublickeyhashToPrivatekeyOrKeykind(hasukeys, haschs, true, null);
                typus = KHK.PublickeyhashToPrivatekeyOrKeykind(hasukeys, haschs, false, null);

                if (haeas == null || typus == null)
                {
                    VOID.messageErr("", "秘密鍵または鍵種別が見つかりませんでした", true);
                    return;
                }

                show_doing.Text = show_doing.Text + "秘密鍵・鍵種別が読み込まれました" + "\r\n";
                show_doing.Text = show_doing.Text + "ライセンスキーを作成しています...\r\n";

                string licensekey;
                // The key is built from the identification code, so it is tied to the machine name
                // that produced the pasted text.
                licensekey = LICENSEKEY.CreateLicensekey(joho, haeas, typus,"");


                if (licensekey == null || licensekey.Length == 0)
                {
                    VOID.messageErr("", "ライセンスキーの作成に失敗しました", true);
                    return;
                }

                show_doing.Text = show_doing.Text + "ライセンスキーが作成されました" + "\r\n";
                show_licensekey.Text = licensekey;
            }
            catch(Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        /// <summary>
        /// Keeps the end of the log in view by scrolling to the bottom when the DataContext of
        /// show_doing changes.
        /// </summary>
        private void show_doing_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                this.scroll_doing.ScrollToBottom();
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private void click_OK_2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string lixensekey, fugo;
                lixensekey = input_Licensekey.Text.ToString();


                // When check_isFugo is checked, the input is taken as the identification code
                // itself. Otherwise it is treated as identification text and the code is extracted
                // from it, as the issuing side does.
                if (check_isFugo.IsChecked ?? false)
                {
                    fugo = input_fugo_2.Text.ToString();
                }
                else
                {
                    fugo = IDENTIFICATION.FromIdentificationData(input_fugo_2.Text.ToString(), true,"");
                }

                if (LICENSEKEY.VerifyLicensekey(lixensekey, MainPage.LICENSEKEY_PUBLICKEY,fugo))
                {
                    VOID.message("", "検証に成功");
                }
                else
                {
                    VOID.messageErr("", "検証に失敗しました", true);
                }
            }
            catch(Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
