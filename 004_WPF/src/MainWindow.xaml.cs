/*
 * Hosts the start window: the constructor stores the window in a static field and loads
 * MainWindow_page.xaml into the frame named fframe. The nested static helper opens a relative XAML
 * page in a new 800x450 modal window.
 */
using System;
using System.IO.Compression;
using System.Security.RightsManagement;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Reflection.Emit;
using System.Windows.Automation.Peers;

using JalreZa;
using AdsJumboWinForm;
using IXRETRA;
using Microsoft.Win32;
using System.Security.Policy;

namespace ライフゲーム_WPF_
{
    public partial class MainWindow : Window
    {
        //【form1】
        public static Window クthis;

        public MainWindow()
        {
            InitializeComponent();

            async();
        }

        private void async()
        {
            // The page reads MainWindow.クthis when it offers a license purchase, so the window is
            // stored before the frame's Source is set.
            クthis = this;

            //【init】
            fframe.Source = new Uri("MainWindow_page.xaml", UriKind.Relative);
        }





        //【関数】
        public static class function
        {
            public static void navigate(string xaml)
            {
                Window w = new Window();
                // The title is the file name with ".xaml" removed, so "doing_2.xaml" gives
                // "doing_2".
                w.Title = xaml.Replace(".xaml", "");
                w.Height = 450.0;
                w.Width = 800.0;
                Frame f = new Frame();
                w.Content = f;
                f.Source = new Uri(xaml, UriKind.Relative);
                // ShowDialog blocks until the new window closes, so the caller waits here.
                w.ShowDialog();
            }
        }
    }
}
