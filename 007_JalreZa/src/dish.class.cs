using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// A dish (its texts) and its ingredient list: each entry a food or a dish code with its
    /// amount range.
    /// </summary>
    public class dish
    {
        public string name;
        public string ryaku;
        public string recipe;
        public string zairyou;
        public string bikou;

        private List<bool> p_infood_isdish = new List<bool>();
        private List<int> p_infood_code = new List<int>();
        private List<double> p_infood_min = new List<double>();
        private List<double> p_infood_max = new List<double>();

        public void add_infood(bool isdish, int code, double min, double max)
        {
            this.p_infood_isdish.Add(isdish);
            this.p_infood_code.Add(code);
            this.p_infood_min.Add(min);
            this.p_infood_max.Add(max);
        }

        public int infoodCount() { return this.p_infood_code.Count; }

        public bool indexTOisdish(int index) { return this.p_infood_isdish[index]; }

        public int indexTOcode(int index) { return this.p_infood_code[index]; }

        /// <summary>
        /// The entry's min when ISmin is true, else its max.
        /// </summary>
        public double indexTOminmax(int index, bool ISmin)
        {
            return ISmin ? this.p_infood_min[index] : this.p_infood_max[index];
        }

        public bool[] infood_isdish() { return this.p_infood_isdish.ToArray(); }

        public int[] infood_code() { return this.p_infood_code.ToArray(); }

        public double[] infood_minmax(bool ISmin)
        {
            return ISmin ? this.p_infood_min.ToArray() : this.p_infood_max.ToArray();
        }
    }
}
