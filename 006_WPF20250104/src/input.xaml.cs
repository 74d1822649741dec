using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__;

/// <summary>
/// input.xaml の相互作用ロジック
/// </summary>
public class input : Page, System.Windows.Markup.IComponentConnector
{
    public static double anseiHR;

    public static int age;

    internal TextBlock anseiHR_label;

    internal TextBox anseiHR_input;

    internal TextBlock age_label;

    internal TextBox age_input;

    internal System.Windows.Controls.Button click_next;

    internal AdsJumboWinForm.BannerAds ad_adsjumbo;

    private bool _contentLoaded;

    public input()
    {
        InitializeComponent();
        @async();
    }

    private async void async()
    {
        anseiHR_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.安静時心拍数を入力してください().str();
        age_label.Text = JalreZa.GENERIC.STRING.LANGUAGE.年齢().str();
        IN_GENERIC.LANGUAGE.CouldNotString(IN_GENERIC.central(false));
    }

    private async void Back_button_Click(object sender, System.Windows.RoutedEventArgs e)
    {
    }

    private async void Next_button_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            anseiHR = JalreZa.GENERIC.DOUBLE.strTOdbl(anseiHR_input.Text.ToString(), double.NaN);
            age = JalreZa.GENERIC.INTEGER.strTOint(age_input.Text.ToString(), int.MinValue);
            if (double.IsNaN(anseiHR) || age == int.MinValue)
            {
                IXRETRA.WPF_GENERIC.VOID.messageErr("", JalreZa.GENERIC.STRING.LANGUAGE.数値のみ入力できます().str(), true);
                return;
            }
            MainWindow.function.navigate("answer.xaml");
        }
        catch (Exception ex)
        {
            IXRETRA.WPF_GENERIC.VOID.messageErr("", ex.Message, false);
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("PresentationBuildTasks", "9.0.0.0")]
    public void InitializeComponent()
    {
        if (_contentLoaded)
        {
            return;
        }
        _contentLoaded = true;
        Uri resourceLocator = new Uri("/有酸素運動の目標心拍数（WPF）（20250104～）;component/input.xaml", UriKind.Relative);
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
                anseiHR_label = (TextBlock)target;
                break;
            case 2:
                anseiHR_input = (TextBox)target;
                break;
            case 3:
                age_label = (TextBlock)target;
                break;
            case 4:
                age_input = (TextBox)target;
                break;
            case 5:
                click_next = (System.Windows.Controls.Button)target;
                click_next.Click += new System.Windows.RoutedEventHandler(Next_button_Click);
                break;
            case 6:
                ad_adsjumbo = (AdsJumboWinForm.BannerAds)target;
                break;
            default:
                _contentLoaded = true;
                break;
        }
    }
}
