/*
 * NavigationWindow that hosts the application's pages; its constructor only loads the layout
 * defined in XAML.
 */
using System.Windows;
using System.Windows.Navigation;

namespace エクセル纏_20201123__
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : NavigationWindow
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
