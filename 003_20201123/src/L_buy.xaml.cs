/*
 * Order page that shows the identification text the user sends when ordering a key. show_joho
 * builds this text from the machine name given by PCname and the public key array on MainPage. It
 * writes the text to show_ordercode only when the text differs. The text box's change handler runs
 * show_joho again, so any edit by the user is replaced by the generated text.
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
    /// L_buy.xaml の相互作用ロジック
    /// </summary>
    public partial class L_buy : Page
    {
        static class function
        {
            public static void show_joho(L_buy tthis)
            {
                string hatukaki = IN_GENERIC.PCname(false);
                string[] haskuha = MainPage.LICENSEKEY_PUBLICKEY;
                string docka = IDENTIFICATION.CreateIdentificationData(hatukaki, haskuha,"");

                // An empty result clears the box and shows an error instead of leaving stale
                // identification text.
                if(docka == null || docka.Length == 0)
                {
                    tthis.show_ordercode.Text = "";
                    VOID.messageErr("", JalreZa.GENERIC.STRING.language_translation(false, "識別情報") + "\r\n" + JalreZa.GENERIC.STRING.language_translation(false, "作成に失敗しました"), true);
                    return;
                }

                // Writing only when the text differs keeps this method from raising TextChanged
                // when nothing changed.
                if (!tthis.show_ordercode.Text.ToString().Equals(docka))
                {
                    tthis.show_ordercode.Text = docka;
                }
            }
        }


        public L_buy()
        {
            InitializeComponent();
            @async();
        }

        private void @async()
        {
            function.show_joho(this);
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

        private void click_inputKey_Click(object sender, RoutedEventArgs e)
        {
        }

        private void click_inputKey_Click_1(object sender, RoutedEventArgs e)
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

        private void show_ordercode_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // IsEnabled is cleared while show_joho runs. The TextChanged raised by its own
                // write then finds the box disabled and does not run show_joho again.
                if (this.show_ordercode.IsEnabled)
                {
                    this.show_ordercode.IsEnabled = false;
                    function.show_joho(this);
                    this.show_ordercode.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
