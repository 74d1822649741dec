// STAND-IN: this file stands in for the AdsJumbo banner-ad control (assembly AdsJumboWinForm),
// which is not served here. An ad service is not rebuilt: BannerAds is a plain, empty WPF
// control that shows no ad and makes no network call. It exists so that the XAML of 004
// (MainWindow_page.xaml) and 006 (MainPage_menu.xaml and others) can place it as
// <ads:BannerAds x:Name="ad_adsjumbo" Grid.Row="..."/>; those pages set no property of their
// own on it and their code-behind calls nothing on it.

using System.Windows.Controls;

namespace AdsJumboWinForm
{
    /// <summary>The place of a banner ad; it stays empty.</summary>
    public class BannerAds : UserControl
    {
    }
}
