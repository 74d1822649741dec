using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    public class answer : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.TextBlock percent_label;

        internal System.Windows.Controls.TextBlock HR_label;

        internal System.Windows.Controls.TextBlock HR_30percent;

        internal System.Windows.Controls.TextBlock HR_50percent;

        internal System.Windows.Controls.Slider input_percent;

        internal System.Windows.Controls.TextBox HR_XXpercent_input;

        internal System.Windows.Controls.TextBlock HR_XXpercent;

        internal AdsJumboWinForm.BannerAds ad_adsjumbo;

        internal System.Windows.Controls.TextBlock ExerciseIntensity_label;

        internal System.Windows.Controls.Slider ExerciseIntensity_input;

        internal System.Windows.Controls.TextBlock targetHR_label;

        internal System.Windows.Controls.TextBlock targetHR_answer;

        private bool _contentLoaded;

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
        }

        private void HR_XXpercent_input_TextChanged(object sender, TextChangedEventArgs e)
        {
            double anseiHR = input.anseiHR;
            double age = (double)input.age;
            try
            {
                double percent = JalreZa.GENERIC.DOUBLE.strTOdbl(HR_XXpercent_input.Text.ToString(), double.NaN);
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

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            System.Uri resourceLocator = new System.Uri("/有酸素運動の目標心拍数（WPF）（20250104～）;component/answer.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    percent_label = (TextBlock)target;
                    break;
                case 2:
                    HR_label = (TextBlock)target;
                    break;
                case 3:
                    HR_30percent = (TextBlock)target;
                    break;
                case 4:
                    HR_50percent = (TextBlock)target;
                    break;
                case 5:
                    input_percent = (Slider)target;
                    input_percent.ValueChanged += input_percent_ValueChanged;
                    break;
                case 6:
                    HR_XXpercent_input = (TextBox)target;
                    HR_XXpercent_input.TextChanged += HR_XXpercent_input_TextChanged;
                    break;
                case 7:
                    HR_XXpercent = (TextBlock)target;
                    break;
                case 8:
                    ad_adsjumbo = (AdsJumboWinForm.BannerAds)target;
                    break;
                case 9:
                    ExerciseIntensity_label = (TextBlock)target;
                    break;
                case 10:
                    ExerciseIntensity_input = (Slider)target;
                    ExerciseIntensity_input.ValueChanged += ExerciseIntensity_input_ValueChanged;
                    break;
                case 11:
                    targetHR_label = (TextBlock)target;
                    break;
                case 12:
                    targetHR_answer = (TextBlock)target;
                    break;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }
    }
}
