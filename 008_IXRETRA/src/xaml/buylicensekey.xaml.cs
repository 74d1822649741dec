/*
 * A window that shows label texts and four codes given to its constructor, keeps those codes from
 * being edited, and opens the given URL from the buy button. On OK, it stores the typed second
 * code in a static field and closes. Each code box's TextChanged handler rewrites all four boxes
 * from the captured constructor arguments, so any edit is undone at once. The result field is
 * static: it is shared by every instance, stays null until an OK click, and holds the value from
 * the last one.
 */
using System.Windows;
using System.Windows.Controls;

using System.Diagnostics;//URL
using IXRETRA.xaml;

namespace IXRETRA.xaml
{
	/// <summary>
	/// buylicensekey.xaml の相互作用ロジック
	/// </summary>
	public partial class buylicensekey : Window
	{
		public const string LABEL="ライセンスキーを購入したい日数ごとに異なる下記の番号を、購入ページ内「利用者との連絡欄」からご連絡ください。";
		
		public const string LABEL_FREE_1day="無料（１日分）";
		public const string LABEL_180day="180日分";
		public const string LABEL_365day="365日分";
		public const string LABEL_infday="無期限";

		public const string LABEL_BUTTON="購入ページに移動";
		public const string LABEL_code2="第２コード";
		
		private static class function
		{
			/// <summary>
			/// Sets all four code boxes together; it is used both for the first display and to undo
			/// edits.
			/// </summary>
			public static void show_code(buylicensekey tthis, string  code_free_1day,string code_180days,string code_365days,string code_infdays)
			{
				tthis.show_free_ONEday.Text=code_free_1day;
				tthis.show_180days.Text=code_180days;
				tthis.show_365days.Text=code_365days;
				tthis.show_infdays.Text=code_infdays;
			}
		}
		
		public static string	クkekka_入力された第２コード;
		public buylicensekey(
			string  text,
			string  free_1day,
			string  _180days,
			string   _365days,
			string _infdays,
			string  code_free_1day,
			string code_180days,
			string code_365days,
			string code_infdays,
			string  buttontext,
			string  url,
			string  text_2ndcode)
		{
			this.InitializeComponent();


			this.label_text.Text=text;
			this.label_free_ONEday.Text=free_1day;
			this.label_180days.Text=_180days;
			this.label_365days.Text=_365days;
			this.label_infdays.Text=_infdays;
			this.show__click_buyWeb.Text=buttontext;
			this.label_第２コード.Text=text_2ndcode;


			/// initialize
			function.show_code(this, code_free_1day,code_180days,code_365days,code_infdays);

			/// コードが書き換えられたら元に戻す。
			this.show_180days.TextChanged+=(sender,e)=>
			{
				function.show_code(this, code_free_1day,code_180days,code_365days,code_infdays);
			};
			this.show_365days.TextChanged+=(sender,e)=>
			{
				function.show_code(this, code_free_1day,code_180days,code_365days,code_infdays);
			};

			this.show_free_ONEday.TextChanged+=(sender,e)=>
			{
				function.show_code(this, code_free_1day,code_180days,code_365days,code_infdays);
			};
			this.show_infdays.TextChanged+=(sender,e)=>
			{
				function.show_code(this, code_free_1day,code_180days,code_365days,code_infdays);
			};



			//────────────────
			this.click_buyWeb.Click+=delegate
			{
				// UseShellExecute true lets the shell open the URL with its associated handler,
				// since Process.Start cannot run a URL as an executable.
				System.Diagnostics.Process.Start(new ProcessStartInfo(url)
													   { UseShellExecute = true });
			};

		}

		private void click_ok_Click(object sender,RoutedEventArgs e)
		{
			クkekka_入力された第２コード=this.input_第２コード.Text.ToString();
			this.Close();
		}
	}
}
