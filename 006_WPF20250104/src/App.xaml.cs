using System;
using System.Diagnostics;
using System.Windows;
using System.CodeDom.Compiler;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public class App : System.Windows.Application
    {
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        public void InitializeComponent() {
            base.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
        }
        [STAThread]        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        public static void Main() {
            var app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
