/*
 * Top-level navigation window that hosts the pages; it only loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Navigation;



using System.Windows.Threading;




namespace エアロビ_メッツ_WPF__20190825__
{
    public partial class MainWindow : NavigationWindow
    {


        //これ必要。デザイナから動かすと怒られる
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
