/*
 * Computes and shows a target heart rate from resting heart rate, age and a percentage slider.
 * Each of the three inputs recomputes through show_targetHR; changing the age also refreshes the
 * displayed maximum heart rate first. Labels are translated once at construction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IXRETRA;
using static 有酸素運動の目標心拍数_WPF__20250104__.IN_GENERIC;
using static IXRETRA.WPF_GENERIC.VOID;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    /// <summary>
    /// 有酸素運動の目標心拍数.xaml の相互作用ロジック
    /// </summary>
    public partial class 有酸素運動の目標心拍数 : Page
    {
        public 有酸素運動の目標心拍数()
        {
            this.InitializeComponent();
            this.async();
        }
        private async void async()
        {
            LANGUAGE.language_translation(false, this.label_age);
            LANGUAGE.language_translation(false, this.label_HRmax);
            LANGUAGE.language_translation(false, this.label_HRmax_tani);
            LANGUAGE.language_translation(false, this.label_HRquiet);
            LANGUAGE.language_translation(false, this.label_HRquiet_tani);
            LANGUAGE.language_translation(false, this.label_percent);
            LANGUAGE.language_translation(false,this.label_targetHR);
            LANGUAGE.language_translation(false, this.label_targetHR_tani);
            LANGUAGE.CouldNotString(central());
        }
        private static class function
        {
            public static void show_targetHR(有酸素運動の目標心拍数 tthis)
            {
                // int.MinValue is the fallback for unparsable text and serves below as the marker
                // for missing input.
                int HRquiet = JalreZa.GENERIC.INTEGER.strTOint(tthis.input_HRquiet.Text, int.MinValue);
                int age = JalreZa.GENERIC.INTEGER.strTOint(tthis.input_age.Text, int.MinValue);
                double percent = tthis.input_percent.Value;

                // The slider value is echoed rounded to two places, for example 62.456 becomes
                // 62.46％.
                tthis.show__input_percent.Text = Math.Round(percent, 2) + "％";

                // The result is computed even when an input is missing; the check below discards
                // it in that case.
                double targetHR = JalreZa.SPORTS.AEROBIC.percentTOgoalHR(HRquiet, age, percent);

                // Shows --- when either number failed to parse or the calculation yields NaN,
                // instead of a misleading figure.
                if (HRquiet == int.MinValue ||
                    age == int.MinValue ||
                    double.IsNaN(targetHR)
                    )
                {
                    tthis.show_targetHR.Text = "---";
                }
                else
                {
                    tthis.show_targetHR.Text = Math.Round(targetHR, 2).ToString();
                }
            }
        }
        private void input_HRquiet_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                function.show_targetHR(this);
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
        private async void input_age_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            try
            {
                // HRmax is computed even for the int.MinValue marker, but it is shown only when
                // the age parsed; otherwise the box is cleared.
                int age = JalreZa.GENERIC.INTEGER.strTOint(this.input_age.Text, int.MinValue);
                int HRmax = JalreZa.SPORTS.AEROBIC.HRmax(age);
                this.show_HRmax.Text = (age != int.MinValue) ? HRmax.ToString() : "";
                // The target rate is refreshed after HRmax so both displays reflect the new age.
                function.show_targetHR(this);
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
        private void input_percent_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                function.show_targetHR(this);
            }
            catch (Exception すべての例外)
            {
                messageErr("", すべての例外.Message);
            }
        }
    }
}
