/*
 * Lists the given strings. OK stores the selected item in SelectedOption (null when none is
 * selected) and passes it to WPF_GENERIC.STRING.クstring_add, while Cancel passes ddefault instead
 * and leaves SelectedOption null.
 */
using System.Windows;
using System.Windows.Controls;
using IXRETRA.xaml;

namespace IXRETRA.xaml
{
	public partial class dialogbox_string_select : Window
	{
		public string SelectedOption { get; private set; }

		public dialogbox_string_select(string title,string[] arr,string ddefault)
		{
			InitializeComponent();
			OptionsList.ItemsSource=arr;
			label_text.Text=title;

			OkButton.Click+=(s,e)=>
			{
				SelectedOption=OptionsList.SelectedItem?.ToString();
				WPF_GENERIC.STRING.クstring_add(SelectedOption);
				DialogResult=true;
				Close();
			};

			CancelButton.Click+=(s,e)=>
			{
				WPF_GENERIC.STRING.クstring_add(ddefault);
				DialogResult=false;
				Close();
			};
		}
	}
}
