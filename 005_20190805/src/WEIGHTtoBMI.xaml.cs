/*
 * Page that computes BMI from a height in centimetres and a weight in kilograms. The constructor
 * fills the localized labels; any edit to either text box reruns toBMI, which parses both, asks
 * JalreZa.SPORTS.BMI for the value and shows it to one decimal, or ？？？ when either input cannot be
 * used.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public partial class WEIGHTtoBMI : Page {

        public WEIGHTtoBMI() {
            InitializeComponent();
            // Called after InitializeComponent, since it writes to the named elements.
            async();
        }

        private void async() {
            height_information.Text = new JalreZa.languagestring() {
                Japanese = "身長（cm）を入力してください",
                English = "Please enter your height(cm)",
                ChineseSimplified = "请输入身高（cm）",
                ChineseTraditional = "請輸入身高（cm）",
                Spain = "Por favor, introduzca la altura (cm)"
            }.str();
            weight_information.Text = new JalreZa.languagestring() {
                Japanese = "目標体重（kg）を入力してください",
                English = "Please enter your weight(kg)",
                ChineseSimplified = "请输入你的体重（kg）",
                ChineseTraditional = "請輸入你的體重（kg）",
                Spain = "Por favor ingrese su peso (kg)"
            }.str();
            bmi_information.Text = new JalreZa.languagestring() {
                Japanese = "上記の身長・体重の場合、ＢＭＩは次の通りとなります。",
                ChineseSimplified = "如果身高和体重如上，则BMI如下。",
                ChineseTraditional = "如果身高和體重如上，則BMI如下。",
                English = "In case of height / weight above, BMI is as follows.",
                Spain = "En el caso de altura / peso anterior, el IMC es el siguiente."
            }.str();
            // A disabled next button is hidden rather than shown greyed out.
            if (button_next.IsEnabled == false) {
                button_next.Visibility = Visibility.Hidden;
            }
        }
        private void toBMI() {
            // NaN fallbacks let text that cannot be parsed skip the calculation and show the
            // placeholder.
            double weight = JalreZa.GENERIC.DOUBLE.strTOdbl(weight_input.Text, double.NaN);
            double height = JalreZa.GENERIC.DOUBLE.strTOdbl(height_input.Text, double.NaN);

            double bmi = double.NaN;
            if ((double.IsNaN(weight) == false) && (double.IsNaN(height) == false)) {
                // Height comes first here, while the bmiTOweight call in BMItoWEIGHT passes the
                // BMI first and height second.
                bmi = JalreZa.SPORTS.BMI.weightTObmi(height, weight);
            }

            if (double.IsNaN(bmi)) {
                bmi_output.Text = "？？？";
            } else {
                // Rounded to one place, e.g. 22.49 shows as 22.5.
                bmi_output.Text = Math.Round(bmi, 1).ToString();
            }

        }

        private void height_input_TextChanged(object sender, TextChangedEventArgs e) {
            toBMI();
        }

        private void weight_input_TextChanged(object sender, TextChangedEventArgs e) {
            toBMI();
        }

        private void button_back_Click(object sender, RoutedEventArgs e) {
            this.NavigationService.GoBack();
        }
    }
}
