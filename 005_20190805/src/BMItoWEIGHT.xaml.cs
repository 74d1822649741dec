/*
 * Page that turns a height in centimetres and a target BMI into a target weight. The constructor
 * fills the localized labels, and every change to the height text or the BMI control reruns
 * toWEIGHT, which parses both inputs, asks JalreZa.SPORTS.BMI for the weight and shows it rounded
 * to one decimal, or ？？？ when an input cannot be used.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public partial class BMItoWEIGHT : Page {

        public BMItoWEIGHT() {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the named elements that call
            // creates.
            async();
        }

        private void async() {
            height_information.Text = new JalreZa.languagestring() {
                Japanese = "身長（cm）を入力してください",
                English = "Please enter your height(cm)",
                ChineseSimplified = "请输入身高（cm）",
                ChineseTraditional = "請輸入身高（cm）",
                Spain = "Por favor, introduzca la altura(cm)"
            }.str();
            bmi_information.Text = new JalreZa.languagestring() {
                Japanese = "目標ＢＭＩを入力してください",
                English = "Please enter your goal BMI.",
                ChineseSimplified = "请输入目标BMI",
                ChineseTraditional = "請輸入目標BMI|",
                Spain = "Por favor ingrese el [Índice de masa corporal] objetivo"
            }.str();
            weight_information.Text = new JalreZa.languagestring() {
                Japanese = "目標体重は次の通りです",
                English = "The target weight is as follows.",
                ChineseSimplified = "目标重量如下",
                ChineseTraditional = "目標重量如下",
                Spain = "El peso objetivo es el siguiente"
            }.str();
            // A disabled next button is hidden rather than shown greyed out.
            if (button_next.IsEnabled == false) {
                button_next.Visibility = Visibility.Hidden;
            }
        }

        private void toWEIGHT() {
            // NaN is the fallback, so height text that cannot be parsed flows through as NaN and
            // skips the calculation below.
            double height = JalreZa.GENERIC.DOUBLE.strTOdbl(height_input.Text, double.NaN);
            double BMI = bmi_input.Value;

            double weight = double.NaN;
            if (double.IsNaN(height) == false && double.IsNaN(BMI) == false) {
                weight = JalreZa.SPORTS.BMI.bmiTOweight(BMI, height);
            }
            // The value-change handler can fire while InitializeComponent is still building the
            // page, before weight_output exists; returning here also skips the label update below.
            if (weight_output == null) {
                return;
            }

            if (double.IsNaN(weight)) {
                weight_output.Text = "？？？";
            } else {
                // Rounded to one place, e.g. 63.46 becomes 63.5.
                weight_output.Text = Math.Round(weight, 1).ToString();
            }

            // Repeats the prompt with the current BMI appended in 00.0 form, so 9.8 shows as
            // (09.8) and 22.5 as (22.5).
            bmi_information.Text = new JalreZa.languagestring() {
                Japanese = "目標ＢＭＩを入力してください",
                English = "Please enter your goal BMI.",
                ChineseSimplified = "请输入目标BMI",
                ChineseTraditional = "請輸入目標BMI|",
                Spain = "Por favor ingrese el [Índice de masa corporal] objetivo"
            }.str() + "(" + BMI.ToString("00.0") + ")";
        }

        private void height_input_TextChanged(object sender, TextChangedEventArgs e) {
            toWEIGHT();
        }

        private void button_back_Click(object sender, RoutedEventArgs e) {
            this.NavigationService.GoBack();
        }

        private void Bmi_input_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e) {
            toWEIGHT();
        }
    }
}
