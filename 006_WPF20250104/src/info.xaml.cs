using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    public partial class info : System.Windows.Controls.Page
    {
        public info()
        {
            this.InitializeComponent();
            this.async();
        }

        private async void async()
        {
            this.info_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.有酸素運動_エアロビクス運動_は_運動強度が上がると心拍数が上がります_安静時心拍数と年齢を設定し_どれくらいの心拍数で運動するのが適切かを計算します().str();
            IN_GENERIC.LANGUAGE.CouldNotString(IN_GENERIC.central(false));
        }

        private void next_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MainWindow.function.navigate("input.xaml");
            }
            catch (System.Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private async void Back_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void goto_15A_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void click_next_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MainWindow.function.navigate("input.xaml");
            }
            catch (System.Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }
    }
}
