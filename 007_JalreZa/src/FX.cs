namespace JalreZa
{
    public class fxposition
    {
        /// <summary>
        /// 返済した分
        /// </summary>
        public decimal pay;

        /// <summary>
        /// ポジションの数
        /// </summary>
        public uint count;

    }

    /// <summary>
    /// FXの計算式を格納するstatic class
    /// </summary>
    public static class FX
    {
        //引数は是非名前つき引数100%にしてくれ！絶対に分からなくなる！


        /// <summary>
        /// スプレッド（円）を算出する
        /// </summary>
        /// <param name="sell"></param>
        /// <param name="buy"></param>
        /// <returns></returns>
        public static decimal spread(decimal sell, decimal buy)
        {
            // The result is the buy price minus the sell price, so it is negative when sell is
            // higher than buy.
            return buy - sell;
        }

        /// <summary>
        /// ロット数から通貨数を取得
        /// </summary>
        /// <param name="onelot">1ロットの通貨数</param>
        /// <param name="lot">ロット数</param>
        /// <returns></returns>
        public static decimal LOTtoPAIR(decimal lot, decimal onelot)
        {
            // This computes the same product as ロット数から通貨数, but with the parameters in the other
            // order. Named arguments avoid mixing them up.
            return lot * onelot;
        }

        /// <summary>
        /// レバレッジから(円)の証拠金を算出する
        /// </summary>
        /// <param name="currencyLtoR">左通貨（外貨）を右通貨（円）に換金したときの円の数値</param>
        /// <param name="currencyCount">通貨の数</param>
        /// <param name="leverage">レバレッジ（1未満はエラー等）</param>
        /// <param name="err">エラー時返り値</param>
        /// <returns></returns>
        public static decimal 必要証拠金(decimal currencyLtoR, decimal currencyCount, decimal leverage, decimal err)
        {
            // Only zero is caught. A negative or fractional leverage still divides and gives a
            // result.
            if (leverage == 0)
            {
                return err;
            }
            else
            {
                return currencyLtoR * currencyCount / leverage;
            }
        }

        /// <summary>
        /// ロット数から通貨数を取得する
        /// </summary>
        /// <param name="onelot">1ロットの通貨数</param>
        /// <param name="lot">ロット数</param>
        /// <returns></returns>
        public static decimal ロット数から通貨数(decimal onelot, decimal lot)
        {
            return onelot * lot;
        }

    }


}
