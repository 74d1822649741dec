namespace JalreZa
{
    /// <summary>
    /// double+string
    /// </summary>
    public class doubleANDstring
    {
        /// <summary>
        /// double
        /// </summary>
        public double ddouble;

        /// <summary>
        /// string
        /// </summary>
        public string sstring;
    }



    /// <summary>
    /// トランプクラス
    /// </summary>
    public class trump
    {

        /// <summary>
        /// ジョーカー
        /// </summary>
        private bool プisJoker;

        /// <summary>
        /// 格納番
        /// </summary>
        private int プnumber;

        /// <summary>
        /// スート
        /// </summary>
        private trump_suit プsuit;

        /// <summary>
        /// トランプクラスインスタンス作成
        /// 
        /// ジョーカー
        /// </summary>
        public trump()
        {
            // The number and suit keep their defaults. The getters return null while isJoker is
            // set.
            プisJoker = true; //ワイルドカードフラグを立てる
        }

        /// <summary>
        /// トランプクラスインスタンス作成
        /// </summary>
        /// <param name="number"></param>
        /// <param name="suit"></param>
        public trump(int number, trump_suit suit)
        {
            プisJoker = false;
            プnumber = number;
            プsuit = suit;
        }

        /// <summary>
        /// ジョーカーフラグ
        /// </summary>
        public bool isJoker
        {
            get
            {
                return プisJoker;
            }
            set
            {
                プisJoker = value;
            }
        }

        /// <summary>
        /// 番号
        /// </summary>
        public int? number
        {
            get
            {
                if (プisJoker)
                {
                    return null;
                }
                return プnumber;
            }
            set
            {
                // Assigning null throws InvalidOperationException from Value. Clearing isJoker
                // after the parameterless constructor shows number 0.
                プnumber = value.Value;
            }
        }

        /// <summary>
        /// スート
        /// </summary>
        public trump_suit? suit
        {
            get
            {
                if (プisJoker)
                {
                    return null;
                }
                return プsuit;
            }
            set
            {
                プsuit = value.Value;
            }
        }
    }


    /// <summary>
    /// decimal+stringのクラス
    /// </summary>
    public class decimalstring
    {
        /// <summary>
        /// decimal(string同時更新)
        /// </summary>
        public decimal dec
        {
            get
            {
                return プdec;
            }
            set
            {
                プdec = value;
                // The text is rebuilt from the decimal, so text assigned earlier gets the
                // decimal's own format.
                プstr = プdec.ToString();
            }
        }

        /// <summary>
        /// string(decimal連動更新)
        /// </summary>
        public string str
        {
            get
            {
                return プstr;
            }
            set
            {
                プstr = value;
                // Text that does not parse gives 0m, but the text is kept as it was given, so str
                // and dec can disagree.
                プdec = GENERIC.DECIMAL.strTOdec(プstr, 0m); //アクセス用の為、小数点変換時は0
            }
        }

        /// <summary>
        /// decimal(string同時更新)
        /// </summary>
        private decimal プdec;

        /// <summary>
        /// string(decimal連動更新)
        /// </summary>
        private string プstr;
    }
}
