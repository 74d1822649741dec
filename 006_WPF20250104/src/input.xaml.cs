using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Controls;

namespace 有酸素運動の目標心拍数_WPF__20250104__;

/// <summary>
/// input.xaml の相互作用ロジック
/// </summary>
public partial class input : Page
{
    public static double anseiHR;

    public static int age;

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
            anseiHR = JalreZa.GENERIC.DOUBLE.strTOdbl(anseiHR_input.Text, double.NaN);
            age = JalreZa.GENERIC.INTEGER.strTOint(age_input.Text, int.MinValue);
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
}
