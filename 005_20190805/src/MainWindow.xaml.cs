/*
 * Window shell derived from NavigationWindow; its constructor only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace 体脂肪率_ＢＭＩ計_逆算器_ＷＰＦ__20190805__ {
    public partial class MainWindow : NavigationWindow {
        public MainWindow() {
            InitializeComponent();
        }
    }
}
