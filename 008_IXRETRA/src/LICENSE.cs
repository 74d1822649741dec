/*
 * Opens a modal license-purchase window built from the caller's texts, codes, button label and
 * URL, waits for it to close, then returns the code the window left in a static field and clears
 * that field.
 */
using IXRETRA.xaml;

namespace IXRETRA
{
    /// <summary>
    /// .NET Framework 4.5以降
    /// </summary>
    public static class LICENSE
    {
        /// <summary>
        /// WPF版（Vector）
        /// </summary>
        public static class WPF
        {
            /// <summary>
            /// WPF版（Vector）
            /// ライセンスキー必要な機能をスタートしたときに、該当する説明をlabelに表示し、
            /// ライセンス購入はwebブラウザで外部リンクを開き、
            /// ライセンスキーを入力するとこのウインドウは閉じ、1回目のキーコードを返します。
            /// 元のウインドウ内では、入力されたキーの判定処理をして下さい。
            /// </summary>
            public static string ライセンスキー購入画面_Vector用_返り値は第２コード(string text, string free_1day, string _180days, string _365days, string _infdays, string code_free_1day, string code_180days, string code_365days, string code_infdays, string buttontext, string url, string text_2ndcode)
            {
                var window = new buylicensekey(text,
                    free_1day, _180days, _365days, _infdays,
                    code_free_1day, code_180days, code_365days, code_infdays,
                    buttontext, url, text_2ndcode);
                // ShowDialog blocks until the window closes, so the static result is read only
                // after input has finished.
                window.ShowDialog();
                var returnvalue = buylicensekey.クkekka_入力された第２コード;
                // Resetting the shared static field keeps this call's code from carrying over into
                // the next call.
                buylicensekey.クkekka_入力された第２コード = null;
                return returnvalue;
            }
        }

    }
}
