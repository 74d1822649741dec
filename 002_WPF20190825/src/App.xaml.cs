using System.Windows;

namespace エアロビ_メッツ_WPF__20190825__
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
