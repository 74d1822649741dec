/*
 * Start page that keeps first-run and last-launch data in the registry and offers a menu entry
 * leading to the weight page. On construction it stores an E_START marker once IXRETRA's E_START
 * returns true, and calls UWP_induction when the minutes since the stored launch time reach a
 * random threshold. Choosing the menu entry checks license_lastday before navigating.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace エアロビ_メッツ_WPF__20190825__
{
    public partial class MainPage : Page
    {

        //これ必要。デザイナから動かすと怒られる
        public MainPage()
        {
            InitializeComponent();

            async();
        }

        void async()
        {
            if (!(
                IN_GENERIC.SETTING.containskey("E_START|-!pqurisfz;2ni")
                )
                )
            {
                // The marker is written only when E_START returns true, so a false result means
                // the call is made again on the next start.
                if (IXRETRA.WPF_GENERIC.BOOL.E_START())
                {
                    IN_GENERIC.SETTING.add("E_START|-!pqurisfz;2ni",
                        "E_START|-!pqurisfz;2ni");
                }
            }


            #region 現場から

            try
            {
                //前回の起動日時
                DateTime lastdatetime = DateTime.MinValue;
                // Without a readable stored time, lastdatetime stays at DateTime.MinValue, so the
                // elapsed minutes exceed any threshold.
                try
                {
                    lastdatetime =
                        JalreZa.GENERIC.DATETIME.eightnumberTOdatetime(IN_GENERIC.SETTING.item("起動日時|POWIhdrtofgjti", ""));

                }
                catch
                {

                }

                // The threshold is random0to1() × 4900 + 100; a value of 0.5 gives 2550 minutes,
                // so UWP_induction runs when at least that long has passed since the stored
                // launch.
                try
                {
                    //超えている場合
                    if
                        (
                        JalreZa.GENERIC.DOUBLE.random0to1() * (5000 - 100)
                        + 100
                        <= (DateTime.Now - lastdatetime).TotalMinutes)
                    {
                        IXRETRA.WPF_GENERIC.VOID.UWP_induction("https://www.microsoft.com/store/productid/9NC7C25DR94C");
                    }
                }
                catch
                {

                }

                // The launch time is stored after the check, so the next start measures from this
                // one.
                IN_GENERIC.SETTING.add("起動日時|POWIhdrtofgjti", DateTime.Now.ToString("yyyyMMddHHmmss"));

            }
            catch
            {

            }
            #endregion 


            //開始位置の文章を削除
            select_menu.Items.Clear();


            //空の項目を追加
            select_menu.Items.Add("");

            // START holds the menu text that the selection handler compares against to decide on
            // navigation.
            START = "START";
            select_menu.Items.Add(START);
        }


        //＝＝＝＝＝＝＝＝＝＝＝ライセンスキー＝＝＝＝＝＝＝＝＝＝＝＝

        //ライセンスキーはコンテナに合っていれば使える
        private string LicensekeyContainer()
        {
            //コンテナが空だったら作る
            if (!
                (IN_GENERIC.SETTING.containskey("ライセンスキー用コンテナ|WNUHuxldher")
                )
                )
            {
                //記憶用のキー
                string str = IN_GENERIC.PCname(false) + IN_GENERIC.PCname(false);
                // The container is created once, from the hash of the PCname value joined to
                // itself; later calls return the stored value even if PCname changes.
                str = JalreZa.GENERIC.STRING.strTOhash512(str);

                IN_GENERIC.SETTING.add("ライセンスキー用コンテナ|WNUHuxldher", str);
            }

            return IN_GENERIC.SETTING.item("ライセンスキー用コンテナ|WNUHuxldher", "");
        }


        private string START = "";
        //////////////////////////////



        //////////////////////////////
        //　選択イベント
        //////////////////////////////
        private void Select_menu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            
            string text = "";
            if (select_menu.SelectedIndex != -1)
            {
                text = select_menu.SelectedValue.ToString();
            }


            // Quiz runs only when the stored last day is already past and a non-empty entry was
            // chosen; the emptiness check also keeps the reset below from triggering it.
            if
                (IN_GENERIC.license_lastday(0) < DateTime.Now
                && (text != null && !text.Equals(""))
                )
            {
                IXRETRA.WPF_GENERIC.VOID.Quiz();
            }


            // Resetting fires this handler again with SelectedIndex -1 and empty text, which
            // neither runs Quiz nor navigates, and lets the same entry be chosen again.
            select_menu.SelectedIndex = -1;






            if (text.Equals(START))
            {
                NavigationService.Navigate(new Uri("weight.xaml", UriKind.Relative));
            }


        }

    }
}
