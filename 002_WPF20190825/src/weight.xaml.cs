/*
 * Collects a body weight range and passes it to calc3 through that page's static fields before
 * navigating there. Both boxes must parse as numbers, otherwise a warning is shown and the page
 * stays.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace エアロビ_メッツ_WPF__20190825__
{
    /// <summary>
    /// weight.xaml の相互作用ロジック
    /// </summary>
    public partial class weight : Page
    {
        public weight()
        {
            InitializeComponent();

            //これ必要。デザイナから動かすと怒られる
            async();
        }

        void async()
        {
            title.Text =
              JalreZa.GENERIC.STRING.LANGUAGE.あてはまるものを入力してください().str();
        }

        private void button_next_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                //エラーが出て入られなくなるのを防ぐため、内容を確認する

                calc3.weight_min =
                    JalreZa.GENERIC.DOUBLE.strTOdbl(
                      weight_min.Text, double.NaN);
                calc3.weight_max =
                    JalreZa.GENERIC.DOUBLE.strTOdbl(
                      weight_max.Text, double.NaN);

                // NaN is the fallback for unparseable text, so this test catches empty or
                // non-numeric input in either box.
                if (double.IsNaN(calc3.weight_min) || double.IsNaN(calc3.weight_max))
                {
                    MessageBox.Show(JalreZa.GENERIC.STRING.LANGUAGE.体重().str() + "\r\n" + JalreZa.GENERIC.STRING.LANGUAGE.入力されていません().str()
                      , "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }


                //OKなら進める
                NavigationService.Navigate(new Uri("calc3.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void weight_min_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing a minimum overwrites the maximum with the same text, so a single weight gives
            // a zero-width range; a different maximum has to be entered after the minimum.
            weight_max.Text = weight_min.Text;
        }

        private void weight_max_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        private void Button_back_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.GoBack();
        }
    }
}
