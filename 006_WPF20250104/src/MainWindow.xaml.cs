/*
 * Hosts the menu page in the main window's frame and opens other pages each in a new modal 800 by
 * 450 window, titled with the page path minus ".xaml", so "info.xaml" gives "info".
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IXRETRA;
using static 有酸素運動の目標心拍数_WPF__20250104__.IN_GENERIC;
using static IXRETRA.WPF_GENERIC.VOID;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        public static Window クthis = null!;
        public MainWindow()
        {
            this.InitializeComponent();
            this.async();
        }
        private void async()
        {
            クthis = this;
            this.fframe.Source = new Uri("MainPage_menu.xaml", UriKind.Relative);
        }
        public static class function
        {
            public static void navigate(string xaml)
            {
                Window window = new Window { Title = xaml.Replace(".xaml", "") };
                window.Height = 450;
                window.Width = 800;
                window.Content = new Frame { Source = new Uri(xaml, UriKind.Relative) };
                // ShowDialog blocks the caller until this window closes, so the menu's selection
                // handler waits here.
                window.ShowDialog();
            }
        }
    }
}
