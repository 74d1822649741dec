/*
 * Start page: fills a combo menu with two localized choices and navigates to the matching
 * calculator page when one is picked. On construction it also records the launch time in the
 * registry settings and, once enough time has passed since the previous launch, calls
 * UWP_induction with a store address. Picking an item after the licence end also calls Quiz before
 * navigating.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public partial class MainPage : Page {

        /// <summary>
        /// Hold the localized labels so the selection handler can compare the picked text with
        /// them.
        /// </summary>
        private string WEIGHTtoBMI;
        private string BMItoWEIGHT;

        public MainPage() {
            InitializeComponent();
            async();
        }

        private async void async() {
            select_menu.Items.Clear();
            // A blank first entry, whose empty text matches no page.
            select_menu.Items.Add("");
            WEIGHTtoBMI = new JalreZa.languagestring() {
                Japanese = "体重からＢＭＩ",
                ChineseSimplified = "从重量计算BMI",
                ChineseTraditional = "從重量計算BMI",
                English = "Weight to BMI",
                Spain = "Calcular el IMC en función del peso"
            }.str();
            select_menu.Items.Add(WEIGHTtoBMI);
            BMItoWEIGHT = new JalreZa.languagestring() {
                Japanese = "ＢＭＩから体重",
                ChineseSimplified = "从BMI计算目标体重",
                ChineseTraditional = "從BMI計算重量",
                English = "BMI to weight",
                Spain = "Calcular el peso objetivo basado en el IMC"
            }.str();
            select_menu.Items.Add(BMItoWEIGHT);

            // E_START is called only while the marker is absent, because && stops at the first
            // false operand.
            if ((IN_GENERIC.SETTING.containskey("E_START|oks,r;") == false) && (IXRETRA.WPF_GENERIC.BOOL.E_START())) {
                IN_GENERIC.SETTING.add("E_START|oks,r;", "E_START|oks,r;");
            }
            try {
                DateTime start_dt = DateTime.MinValue;
                try {
                    string start = IN_GENERIC.SETTING.item("起動日時|~Lwgnrglf;nzvle", "");
                    // If the stored yyyyMMddHHmmss text is missing or does not parse, start_dt
                    // stays at MinValue, the elapsed time is huge and the check below passes.
                    start_dt = JalreZa.GENERIC.DATETIME.eightnumberTOdatetime(start);
                } catch { }
                TimeSpan ts = (DateTime.Now - start_dt);

                try {
                    // The threshold is random between 100 and 5000 minutes; e.g. a draw of 0.5
                    // gives 2550 minutes, about 42.5 hours.
                    if (JalreZa.GENERIC.DOUBLE.random0to1() * 4900.0 + 100.0 <= ts.TotalMinutes) {
                        IXRETRA.WPF_GENERIC.VOID.UWP_induction(@"https://www.microsoft.com/store/productid/9PJQF2T5WVXS");
                    }
                } catch { }

                // Written after the check, so the next launch measures from this one.
                IN_GENERIC.SETTING.add("起動日時|~Lwgnrglf;nzvle", DateTime.Now.ToString("yyyyMMddHHmmss"));
            } catch { }
        }

        private void Select_menu_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            string selecttext = "";
            if ((select_menu != null) && (select_menu.SelectedIndex != -1)) {
                selecttext = select_menu.SelectedValue.ToString();
                // Resetting the index lets the same item be picked again; it raises this handler
                // once more with no selection, which then does nothing.
                select_menu.SelectedIndex = -1;
            }

            // Past the licence end, a real pick calls Quiz first; navigation still follows.
            if ((IN_GENERIC.Licence_finishday(0, false) < DateTime.Now) && (selecttext != null) && (selecttext.Equals("") == false)) {
                IXRETRA.WPF_GENERIC.VOID.Quiz();
            }

            if (selecttext.Equals(BMItoWEIGHT)) {
                this.NavigationService.Navigate(new Uri("BMItoWEIGHT.xaml", UriKind.Relative));

            } else if (selecttext.Equals(WEIGHTtoBMI)) {
                this.NavigationService.Navigate(new Uri("WEIGHTtoBMI.xaml", UriKind.Relative));
            }
        }
    }
}
