using System.Windows;

namespace ウソ元号_WPF__20191013__
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
    }
}
