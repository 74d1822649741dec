using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    public partial class answer : System.Windows.Controls.Page
    {
        public answer()
        {
            this.InitializeComponent();
            this.async();
        }

        private async void async()
        {
            this.percent_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.運動強度().str();
            this.HR_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.目標心拍数は次の通りです().str();
            double anseiHR = input.anseiHR;
            double age = (double)input.age;
            double percent;
            double goalHR;
            try
            {
                percent = 30.0;
                goalHR = JalreZa.SPORTS.AEROBIC.percentTOgoalHR((int)anseiHR, (int)age, percent);
                this.HR_30percent.Text = Math.Round(goalHR, 0).ToString() + JalreZa.GENERIC.STRING.LANGUAGE.拍().str();
            }
            catch
            {
                this.HR_30percent.Text = "？？？";
            }
            try
            {
                percent = 50.0;
                goalHR = JalreZa.SPORTS.AEROBIC.percentTOgoalHR((int)anseiHR, (int)age, percent);
                this.HR_50percent.Text = Math.Round(goalHR, 0).ToString() + JalreZa.GENERIC.STRING.LANGUAGE.拍().str();
            }
            catch
            {
                this.HR_50percent.Text = "？？？";
            }
            this.ExerciseIntensity_input_ValueChanged(null, null);
            IN_GENERIC.LANGUAGE.CouldNotString(IN_GENERIC.central(false));
        }

        private async void Back_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void Next_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void ExerciseIntensity_input_ValueChanged(
          object sender,
          System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            double anseiHR = input.anseiHR;
            double age = (double)input.age;
            try
            {
                double goalHR = JalreZa.SPORTS.AEROBIC.percentTOgoalHR((int)anseiHR, (int)age, this.ExerciseIntensity_input.Value);
                this.targetHR_answer.Text = Math.Round(goalHR, 0).ToString() + JalreZa.GENERIC.STRING.LANGUAGE.拍().str();
            }
            catch
            {
                this.targetHR_answer.Text = "？？？";
            }
        }

        private void HR_XXpercent_input_TextChanged(object sender, TextChangedEventArgs e)
        {
            double anseiHR = input.anseiHR;
            double age = (double)input.age;
            try
            {
                double percent = JalreZa.GENERIC.DOUBLE.strTOdbl(HR_XXpercent_input.Text, double.NaN);
                if (double.IsNaN(percent))
                {
                    this.HR_XXpercent.Text = "？？？";
                }
                else
                {
                    double goalHR = JalreZa.SPORTS.AEROBIC.percentTOgoalHR((int)anseiHR, (int)age, percent);
                    this.HR_XXpercent.Text = Math.Round(goalHR, 0).ToString() + JalreZa.GENERIC.STRING.LANGUAGE.拍().str();
                }
            }
            catch
            {
                this.HR_XXpercent.Text = "？？？";
            }
        }

        private void input_percent_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                this.HR_XXpercent_input.Text = ((int)input_percent.Value).ToString();
            }
            catch
            {
            }
        }

        private void gogoback_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }
    }
}
