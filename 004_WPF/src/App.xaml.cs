using System.Windows;

namespace ライフゲーム_WPF_
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
    }
}
