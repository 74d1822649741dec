/*
 * Navigation window that hosts the app's pages; its constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace ウソ元号_WPF__20191013__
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
