using System;

namespace JalreZa
{
    /// <summary>
    /// A range of doubles from min to max.
    /// </summary>
    public class minmaxdbl
    {
        const int MIN = 0;
        const int MAX = 1;

        public double min;
        public double max;

        /// <summary>
        /// Display form, e.g. "120.00～126.00kcal".
        /// </summary>
        public string minmax(int digits, string unit)
        {
            string format = "F" + digits.ToString();
            return this.min.ToString(format) + "～" + this.max.ToString(format) + unit;
        }

        /// <summary>
        /// A separator that occurs in neither value, followed by min and max joined by it.
        /// </summary>
        public string TextConvert_totext()
        {
            string[] HStexts = new string[] { this.min.ToString("R"), this.max.ToString("R") };
            string HSkugirimoji = GENERIC.STRING.notHASstring(String.Join("", HStexts)).ToString();
            return HSkugirimoji + String.Join(HSkugirimoji, HStexts);
        }

        public void TextConvert_fromtext(string HStext)
        {
            string[] HSarrytext = HStext.Substring(1).Split(HStext.Substring(0, 1).ToCharArray());
            this.min = GENERIC.DOUBLE.strTOdbl(HSarrytext[MIN], double.NaN);
            this.max = GENERIC.DOUBLE.strTOdbl(HSarrytext[MAX], double.NaN);
        }
    }

    /// <summary>
    /// A code (a food or a dish number) with its range.
    /// </summary>
    public class codeminmaxdbl
    {
        public int code;
        public double min;
        public double max;
    }

    /// <summary>
    /// A name with its range.
    /// </summary>
    public class nameminmaxdbl
    {
        public string name;
        public double min;
        public double max;
    }
}
