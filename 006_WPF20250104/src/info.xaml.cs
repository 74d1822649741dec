using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__
{
    public class info : System.Windows.Controls.Page, System.Windows.Markup.IComponentConnector
    {
        internal System.Windows.Controls.TextBlock info_label;

        internal System.Windows.Controls.Button click_next;

        private bool _contentLoaded;

        public info()
        {
            this.InitializeComponent();
            this.async();
        }

        private async void async()
        {
            this.info_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.有酸素運動_エアロビクス運動_は_運動強度が上がると心拍数が上がります_安静時心拍数と年齢を設定し_どれくらいの心拍数で運動するのが適切かを計算します().str();
            IN_GENERIC.LANGUAGE.CouldNotString(IN_GENERIC.central(false));
        }

        private void next_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MainWindow.function.navigate("input.xaml");
            }
            catch (System.Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        private async void Back_button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void goto_15A_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void click_next_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                MainWindow.function.navigate("input.xaml");
            }
            catch (System.Exception ex)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        public void InitializeComponent()
        {
            if (this._contentLoaded)
            {
                return;
            }
            this._contentLoaded = true;
            Uri resourceLocator = new Uri("/有酸素運動の目標心拍数（WPF）（20250104～）;component/info.xaml", UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocator);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    info_label = (TextBlock)target;
                    break;
                case 2:
                    click_next = (Button)target;
                    click_next.Click += click_next_Click;
                    break;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }
    }
}
