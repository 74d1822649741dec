using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace JalreZa
{
    /// <summary>
    /// Holds the helper groups as nested classes and has no members of its own; the mutable static
    /// state below is COMMON's properties, STRING's list of untranslated texts and the assignable
    /// strings near the end of LANGUAGE.
    /// </summary>
    public static class GENERIC
    {
        public static class TIMESPAN
        {
            /// <summary>
            /// Counts down to two deadlines in order. While whenA has not passed, the result is the
            /// time left until whenA; once it has, the time left until whenB; after both, spanC is
            /// returned unchanged. With now at 10:00, whenA at 09:00 and whenB at 12:00 the result
            /// is 2 hours. Because whenA is tested first, a future whenA wins even when whenB comes
            /// sooner.
            /// </summary>
            public static TimeSpan whenAwhenB(DateTime whenA, DateTime whenB, TimeSpan spanC)
            {
                if (DateTime.Now <= whenA) return whenA - DateTime.Now;
                if (DateTime.Now <= whenB) return whenB - DateTime.Now;
                return spanC;
            }
        }
        public class DATETIME
        {

            //https://docs.microsoft.com/ja-jp/dotnet/standard/base-types/custom-date-and-time-format-strings?redirectedfrom=MSDN
            public static DateTime eightnumberTOdatetime(string HStext)
            {
                // Parts are added in the constructor's argument order, so lst[0] to lst[5] map
                // straight onto year, month, day, hour, minute and second.
                List<int> lst = new List<int>();
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring(0, "yyyy".Length), int.MinValue));
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyy".Length, "MM".Length), int.MinValue));
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMM".Length, "dd".Length), int.MinValue));
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMdd".Length, "hh".Length), int.MinValue));
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMddhh".Length, "mm".Length), int.MinValue));
                lst.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMddhhmm".Length, "ss".Length), int.MinValue));
                return new DateTime(lst[0], lst[1], lst[2], lst[3], lst[4], lst[5]);
            }


            /// <summary>
            /// Parses with DateTime.TryParse under the current culture and returns err whenever
            /// parsing fails, null text included; the catch is a further fallback for anything else
            /// that throws.
            /// </summary>
            public static DateTime strTOdate(string HStext, DateTime err)
            {


                try
                {
                    DateTime ret = err;
                    if (DateTime.TryParse(HStext, out ret) == false) return err;
                    return ret;
                }
                catch { return err; }

            }
        }
        public static class DECIMAL
        {

            /// <summary>
            /// Same pattern as strTOdate for decimals: current-culture decimal.TryParse, with err
            /// returned on failure or null. With err 0, "abc" yields 0, and "1.5" yields 1.5 under
            /// a culture that uses '.' as its decimal point.
            /// </summary>
            public static decimal strTOdec(string HStext, decimal err)
            {


                try
                {
                    decimal ret;
                    if (decimal.TryParse(HStext, out ret) == false) return err;
                    return ret;
                }
                catch { return err; }

            }
        }
        /// <summary>
        /// Process-wide settings held in static properties over private static fields. Every caller
        /// reads and writes the same values. Until something assigns them, the strings are null,
        /// the flag is false and the numbers are 0.
        /// </summary>
        public class COMMON
        {
            public static string zokusei
            {
                get { return p_zokusei; }
                set { p_zokusei = value; }
            }
            private static string p_zokusei;
            public static bool Fe_preseason
            {
                get { return p_Fe_preseason; }
                set { p_Fe_preseason = value; }
            }
            private static bool p_Fe_preseason;
            public static int age_noneINTMIN
            {
                get { return p_age; }
                set { p_age = value; }
            }
            private static int p_age;
            public static string kasan
            {
                get { return p_kasan; }
                set { p_kasan = value; }
            }
            private static string p_kasan;
            public static double weight
            {
                get { return p_weight; }
                set { p_weight = value; }
            }
            private static double p_weight;
            public static double bms
            {
                get { return p_bms; }
                set { p_bms = value; }
            }
            private static double p_bms;
            public static double bmsbase
            {
                get { return p_bmsbase; }
                set { p_bmsbase = value; }
            }
            private static double p_bmsbase;
            public static double kcal_min
            {
                get { return p_kcal_min; }
                set { p_kcal_min = value; }
            }
            private static double p_kcal_min;
            public static double kcal_max
            {
                get { return p_kcal_max; }
                set { p_kcal_max = value; }
            }
            private static double p_kcal_max;
        }

        /// <summary>
        /// Converts a Dictionary&lt;int,int&gt; to one line of text and back. The text is a
        /// delimiter character, the keys joined by ';', the same delimiter again, then the values
        /// joined by ';' in matching order. The delimiter is picked so that it occurs in neither
        /// list. For {1:10, 2:20} with delimiter X the text is X1;2X10;20, and textTOintint turns
        /// that back into the same pairs.
        /// </summary>
        public class dicANDtext
        {
            /// <summary>
            /// Indexes into the two parts that textTOintint gets by splitting on the delimiter:
            /// part 0 holds the keys, part 1 the values.
            /// </summary>
            const int KEY = 0;
            const int ATAI = 1;
            const string KUGIRI = ";";
            /// <summary>
            /// Returns "" for null. Keys are copied in the dictionary's enumeration order and each
            /// value is looked up by its key, so position i in both lists belongs to the same pair.
            /// An empty dictionary gives two empty lists, so the result is just the delimiter
            /// twice, which textTOintint reads back as an empty dictionary.
            /// </summary>
            public static string intintTOtext(Dictionary<int, int> HSdic)
            {
                if (HSdic == null) return "";
                int[] keyarr = new int[HSdic.Count];
                HSdic.Keys.CopyTo(keyarr, 0);
                int[] ataiarr = new int[keyarr.Length];
                for (int i = 0; i <= keyarr.Length - 1; i++) ataiarr[i] = HSdic[keyarr[i]];
                string keytext = string.Join(KUGIRI, keyarr);
                string atai = string.Join(KUGIRI, ataiarr);
                // notHASstring runs over both joined lists together, so the chosen character
                // occurs in neither and the later split cannot cut inside a number or a separator.
                // It may be any character absent from the text, even an unused digit.
                char hai = GENERIC.STRING.notHASstring(keytext + atai);
                return hai.ToString() + keytext + hai.ToString() + atai;
            }
            /// <summary>
            /// Reverses intintTOtext. Null or "" gives null, not an empty dictionary. The first
            /// character is taken as the delimiter, and the rest is split on it into the key list
            /// and the value list, each then split on ';'. Text without a second delimiter has no
            /// part 1, so tukure[ATAI] throws IndexOutOfRangeException; a value list shorter than
            /// the key list throws inside the loop.
            /// </summary>
            public static Dictionary<int, int> textTOintint(string HStext)
            {
                Dictionary<int, int> dic = null;
                if (HStext == null || HStext.Equals("")) return null;
                string hai = HStext.Substring(0, 1);
                string[] tukure = HStext.Substring(hai.Length).Split(new string[] { hai }, StringSplitOptions.None);
                string tukuretext_key = tukure[KEY];
                string tukuretext_atai = tukure[ATAI];
                string[] keyarr = tukuretext_key.Split(new string[] { KUGIRI }, StringSplitOptions.None);
                string[] ataiarr = tukuretext_atai.Split(new string[] { KUGIRI }, StringSplitOptions.None);
                int[] keyint = new int[keyarr.Length];
                int[] ataiint = new int[ataiarr.Length];
                // Runs once per key text. An entry that fails to parse becomes int.MinValue, so
                // "X1;aX5;6" maps 1 to 5 and int.MinValue to 6.
                for (int i = 0; i <= keyint.Length - 1; i++)
                {
                    keyint[i] = GENERIC.INTEGER.strTOint(keyarr[i], int.MinValue);
                    ataiint[i] = GENERIC.INTEGER.strTOint(ataiarr[i], int.MinValue);
                    // The dictionary is created on the first pass, so any input that reaches the
                    // loop returns a non-null dictionary even when every entry is skipped.
                    if (dic == null) dic = new Dictionary<int, int>();
                    // Skips the single empty entry that splitting an empty list produces; this is
                    // how the delimiter-only text from an empty dictionary comes back as an empty
                    // dictionary.
                    if (keyarr[i].Length == 0 && ataiarr[i].Length == 0) continue;
                    // A repeated key replaces its earlier value instead of making Add throw, so
                    // the last occurrence wins.
                    if (dic.ContainsKey(keyint[i])) dic.Remove(keyint[i]);
                    dic.Add(keyint[i], ataiint[i]);
                }
                return dic;
            }

        }

        /// <summary>
        /// Numeric helpers on doubles: a step-wise braking simulation, parsing, random numbers and
        /// basic population statistics.
        /// </summary>
        public class DOUBLE
        {
            /// <summary>
            /// Simulates braking from 速度kmh at a constant 減速度kmhs (km/h lost per second) in
            /// 0.1-second steps and finds the step at which the distance covered first reaches 距離m.
            /// It returns the speed in km/h at the step before that point when minTRUEmaxFALSE is
            /// true, and at that step otherwise. Negative or NaN speed or distance, or a distance
            /// that stops growing before the target is bracketed, gives NaN.
            /// </summary>
            public static double 減速後の速度(double 速度kmh, double 減速度kmhs, double 距離m, bool minTRUEmaxFALSE)
            {
                // NaN is the result for every rejected case below, including NaN inputs, which
                // fail the range tests.
                double ret = double.NaN;

                // Parallel histories with one entry per step: elapsed seconds, speed in km/h,
                // speed in m/s and distance covered in metres.
                List<double> 相対時刻s = new List<double>();
                List<double> 速度kmh_s = new List<double>();
                List<double> 速度m_s = new List<double>();
                List<double> 距離m_s = new List<double>();
                if (!(0 <= 速度kmh)) return ret;
                if (!(0 <= 距離m)) return ret;
                // Worked case: 36 km/h, 36 km/h/s, 0.1 m. Step 0 is t=0, 36 km/h = 10 m/s,
                // distance 0. Step 1 is t=0.1, 32.4 km/h = 9 m/s, distance (10+9)/2 x 0.1 = 0.95
                // m. Since 0 <= 0.1 <= 0.95 the loop stops, and the method returns 36 when
                // minTRUEmaxFALSE is true and 32.4 when it is false.
                while (true)
                {
                    // The step length fixes the resolution: the two speeds the method can return
                    // differ by 減速度kmhs x 0.1.
                    double dt = 0.1;
                    //時間をΔt秒進める
                    相対時刻s.Add(相対時刻s.Count == 0 ? 0 : 相対時刻s[相対時刻s.Count - 1] + dt);
                    //速度を減速度分だけ減速させる
                    速度kmh_s.Add(速度kmh_s.Count == 0 ? 速度kmh : 速度kmh_s[速度kmh_s.Count - 1] - (減速度kmhs * dt));
                    //単位をkm/hからm/sに変換
                    double 速度mps = 速度kmh_s[速度kmh_s.Count - 1];
                    // Dividing by 3.6 turns km/h into m/s, so 36 km/h becomes 10 m/s.
                    速度mps = 速度mps * 1000d / (3600d);
                    速度m_s.Add(速度mps);
                    //距離を算出
                    double 平均速度mps = (速度m_s[0] + 速度m_s[速度m_s.Count - 1]) / 2;
                    double dt2 = 相対時刻s[相対時刻s.Count - 1];
                    double 距離m2 = 平均速度mps * dt2;
                    距離m_s.Add(距離m2);
                    // Bracketing needs two distances, so the first step never ends the loop.
                    if (2 <= 距離m_s.Count)
                    {
                        // Both ends are inclusive: the loop ends as soon as the target lies
                        // between the previous and the newest distance.
                        if (距離m_s[距離m_s.Count - 1 - 1] <= 距離m && 距離m <= 距離m_s[距離m_s.Count - 1]) break;
                        // With positive deceleration the computed distance peaks when the speed
                        // reaches zero and then shrinks, so a target beyond that peak ends here
                        // with NaN. The same happens on the second step when both speed and
                        // deceleration are 0 and the target is above 0.
                        if (距離m_s[距離m_s.Count - 1] <= 距離m_s[距離m_s.Count - 1 - 1]) return ret;
                    }
                }
                // Index Count-2 is the step before the crossing, and Count-1 is the step that
                // reached or passed the target.
                if (minTRUEmaxFALSE == true) return 速度kmh_s[速度kmh_s.Count - 1 - 1];
                return 速度kmh_s[速度kmh_s.Count - 1];
            }
            /// <summary>
            /// Unwraps a nullable double, giving err when it holds no value.
            /// </summary>
            public static double hasvalue(double? HSobj, double err)
            {
                if (HSobj.HasValue == false) return err;
                return (double)HSobj;
            }
            /// <summary>
            /// Builds a number in [0,1] from four bytes of the system cryptographic generator. The
            /// bytes form an Int32, and its absolute value is divided by int.MaxValue, so
            /// 1073741824 maps to about 0.5 and int.MaxValue maps to exactly 1. Callers that turn
            /// the result into an index must allow for the value 1, as FaceDownString and
            /// notHASstring do.
            /// </summary>
            public static double random0to1()
            {
                byte[] randomBytes = new byte[4];
                RandomNumberGenerator rng = RandomNumberGenerator.Create();
                rng.GetBytes(randomBytes);
                return Math.Abs(BitConverter.ToInt32(randomBytes, 0)) / (double)int.MaxValue;
            }
            /// <summary>
            /// Double.TryParse writes 0 into ret when it fails, overwriting the err placed there
            /// first, so err has to be assigned again afterwards.
            /// </summary>
            public static double strTOdbl(string HStext, double err)
            {
                double ret = err;
                if (Double.TryParse(HStext, out ret) == false) ret = err;
                return ret;
            }
            /// <summary>
            /// Standard score on a mean-50, ten-points-per-deviation scale: for atai 70, average 60
            /// and stdiv 5 the result is (70-60) x 10 / 5 + 50 = 70. A stdiv of 0 yields an
            /// infinity, or NaN when atai equals average.
            /// </summary>
            public static double deviation(double atai, double average, double stdiv) { return (atai - average) * 10 / stdiv + 50; }
            /// <summary>
            /// Population standard deviation: the squared differences from the mean are summed and
            /// divided by the element count, not by count minus one. For {2,4,4,4,5,5,7,9} the mean
            /// is 5, the squares sum to 32, 32/8 = 4 and the result is 2. An empty array gives 0/0
            /// = NaN, and a null array throws.
            /// </summary>
            public static double stdev(double[] HSarr)
            {
                double average;//平均

                double sum = 0;
                for (int i = 0; i <= HSarr.Length - 1; i++) sum = sum + HSarr[i];
                average = sum / HSarr.Length;

                ///列と平均との差
                double[] minus = new double[HSarr.Length];
                for (int i = 0; i <= minus.Length - 1; i++) minus[i] = HSarr[i] - average;

                ///列と平均との差の二乗
                double[] twopower = new double[minus.Length];
                for (int i = 0; i <= minus.Length - 1; i++) twopower[i] = minus[i] * minus[i];

                double bunsilao = 0;
                for (int i = 0; i <= twopower.Length - 1; i++) bunsilao = bunsilao + twopower[i];

                double bunsi = bunsilao / twopower.Length;
                return Math.Sqrt(bunsi);
            }
            /// <summary>
            /// Population covariance: the mean of the products of paired deviations, divided by n.
            /// Null lists or lists of different lengths give NaN, and two empty lists reach 0/0 and
            /// also give NaN. For {1,2,3} and {2,4,6} the deviations are {-1,0,1} and {-2,0,2}, the
            /// products sum to 4 and the result is 4/3.
            /// </summary>
            public static double covariance(List<double> a1, List<double> a2)
            {
                if (a1 == null || a2 == null) return double.NaN;
                if (a1.Count != a2.Count) return double.NaN;
                double[] a1minusMEAN = new double[a1.Count];
                double[] a2minusMEAN = new double[a2.Count];
                for (int i = 0; i <= a1.Count - 1; i++)
                {
                    a1minusMEAN[i] = a1[i] - a1.Average();
                    a2minusMEAN[i] = a2[i] - a2.Average();
                }

                //共分散
                double kyouhunsann = 0;
                for (int a1index = 0; a1index <= a1minusMEAN.Length - 1; a1index++)
                {
                    // The deviation arrays already average to zero apart from rounding, so
                    // subtracting their averages again leaves the products as plain deviation
                    // products.
                    kyouhunsann = kyouhunsann + (a1minusMEAN[a1index] - a1minusMEAN.Average()) * (a2minusMEAN[a1index] - a2minusMEAN.Average());
                }

                kyouhunsann = kyouhunsann / a1minusMEAN.Length;

                return kyouhunsann;
            }
        }
        /// <summary>
        /// Integer helpers: greedy change-making, key and list conversions, primes, Collatz
        /// sequences and lookups in jagged tables.
        /// </summary>
        public class INTEGER
        {

            /// <summary>
            /// Splits total greedily into dictionary keys, like paying with coins: each round takes
            /// the largest key not above the amount still open, as many times as it fits, and
            /// repeats. Only the keys matter; the names are not used. If no key fits what is left,
            /// that leftover is appended as a last element that is not a key. With keys {5} and
            /// total 7 the result is {5, 2}; with keys {1, 2} and total 3 it is {2, 1}.
            /// </summary>
            public static int[] 組み合わせ(int total, Dictionary<int, string> dic_qTOname, int[] priority)
            {
                List<int> lstPriority = new List<int>();
                // A null priority array counts as empty.
                if (priority != null) lstPriority = priority.ToList();

                //辞書にない優先順位を除く
                for (int i = 0; i <= lstPriority.Count - 1; i++)
                {
                    // Drops entries not found among the keys, or every entry when the dictionary
                    // is null. i is stepped back after RemoveAt so the element that slid into slot
                    // i is still checked.
                    if (dic_qTOname == null || dic_qTOname.ContainsKey(lstPriority[i]) == false)
                    {
                        lstPriority.RemoveAt(i); i--;
                    }
                }

                // A null dictionary gives no keys, so the loop below finds nothing usable and
                // returns {total} on its first pass.
                int[] dickey = dic_qTOname == null ? new int[0] : dic_qTOname.Keys.ToArray();
                //辞書のキーを降順に並べる
                dickey = dickey.OrderBy(a => -a).ToArray();

                // Every key missing from the priority list is appended after the given entries,
                // largest first. The order only shapes the list: the search below takes the
                // maximum over all entries, so the priority order does not change which key is
                // chosen.
                for (int i = 0; i <= dickey.Length - 1; i++)
                {
                    if (lstPriority.Contains(dickey[i]) == false) lstPriority.Add(dickey[i]);
                }
                priority = lstPriority.ToArray();

                //返却値
                List<int> lst = new List<int>();

                // Each pass recomputes the open amount from the running sum, so the list itself is
                // the only state carried between passes.
                while (true)
                {
                    //残りの合計金額
                    int zannkatotal = total - lst.Sum();

                    //残りの合計金額で使える辞書の値の中の最大値
                    int maxvalue = int.MinValue;
                    // Picks the largest entry that does not exceed the open amount; duplicate
                    // entries are harmless because only the maximum is kept.
                    for (int i = 0; i <= priority.Length - 1; i++)
                    {
                        if (priority[i] <= zannkatotal)
                        {
                            if (maxvalue <= priority[i]) maxvalue = priority[i];
                        }
                    }

                    //辞書の値の中から、残りの合計金額で使える辞書の値が一つもないとき、残りの合計返却値に戻し、終了
                    if (maxvalue == int.MinValue)
                    {
                        // No key fits, for example when the open amount is smaller than every key
                        // or is 0. The leftover, which may be 0, is appended and the array
                        // returned, so a total of 0 with positive keys gives {0}.
                        lst.Add(zannkatotal);
                        return lst.ToArray();
                    }

                    //残りの合計金額を、残りの合計金額で使える辞書の値の最大値の値で割るとき、金額が足りないとき
                    //そのときの小数点以下を切り捨て、割る数と割られる数をかけた値を残りの合計金額から引き、
                    //残りの合計返却値に、小数点以下を切り捨てた結果と、
                    //残りの合計金額で使える辞書の値の中の最大値の値を入力
                    int[] adds = new int[zannkatotal / maxvalue];
                    // The array length is the integer quotient, which is how many copies of the
                    // chosen key fit. For an open amount of 130 and key 120 that is 1, leaving 10
                    // for the next pass.
                    for (int i = 0; i <= adds.Length - 1; i++) adds[i] = maxvalue;
                    lst.AddRange(adds.ToList());

                    // saAB is the amount still open after this pass; it equals the amount before
                    // the pass only if nothing was added.
                    int saAB = total - lst.Sum();
                    if (zannkatotal == saAB)
                    {
                        // Nothing was added, so the open amount is appended as the remainder and
                        // the method stops rather than repeating the same pass.
                        lst.Add(zannkatotal);
                        return lst.ToArray();
                    }
                    //無限ループ回避
                    if (saAB == 0) return lst.ToArray();
                }
            }
            /// <summary>
            /// Fixed set of stamp values keyed by value in yen, with display names that the split
            /// ignores. No priority is passed, so every key competes on size alone: 130 becomes
            /// {120, 10} and 1000 becomes {500, 500}.
            /// </summary>
            public static int[] 組み合わせ_郵便切手(int total)
            {
                Dictionary<int, string> dic_qTOname = new Dictionary<int, string>();
                dic_qTOname.Add(1, "1円切手");
                dic_qTOname.Add(2, "2円切手");
                dic_qTOname.Add(5, "5円切手");
                dic_qTOname.Add(10, "10円切手");
                dic_qTOname.Add(20, "20円切手");
                dic_qTOname.Add(50, "50円切手");
                dic_qTOname.Add(100, "100円切手");
                dic_qTOname.Add(140, "140円切手");
                dic_qTOname.Add(210, "210円切手");
                dic_qTOname.Add(500, "500円切手");
                dic_qTOname.Add(63, "63円切手");
                dic_qTOname.Add(84, "84円切手");
                dic_qTOname.Add(94, "94円切手");
                dic_qTOname.Add(120, "120円切手");
                dic_qTOname.Add(260, "260円切手");
                dic_qTOname.Add(320, "320円切手");
                return INTEGER.組み合わせ(total, dic_qTOname, null);
            }

            /// <summary>
            /// Keeps the first occurrence of each value, in original order; each Contains check
            /// scans the result built so far. A null list throws.
            /// </summary>
            public static List<int> distinct(List<int> HSobj)
            {
                List<int> ret = new List<int>();
                for (int i = 0; i <= HSobj.Count - 1; i++)
                {
                    if (ret.Contains(HSobj[i]) == false) ret.Add(HSobj[i]);
                }
                return ret;
            }

            /// <summary>
            /// Tracks both extremes in a single pass. An empty list leaves the seeds in place, so
            /// it returns int.MaxValue for the minimum and int.MinValue for the maximum; a null
            /// list throws.
            /// </summary>
            public static int listTOminmax(List<int> HSlist, bool minTRUEmaxFALSE)
            {
                int retmax = int.MinValue;
                int retmin = int.MaxValue;
                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    retmax = Math.Max(retmax, HSlist[i]);
                    retmin = Math.Min(retmin, HSlist[i]);
                }
                if (minTRUEmaxFALSE) return retmin;
                return retmax;
            }
            /// <summary>
            /// Copies the keys into a new list in the dictionary's enumeration order. This and the
            /// four overloads below differ only in the value type and never read the values.
            /// </summary>
            public static List<int> dickeyTOlist(Dictionary<int, Dictionary<string, string>> HSdic)
            {
                int[] jyusyokey = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<int> lst = new List<int>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<int> dickeyTOlist(Dictionary<int, List<int>> HSdic)
            {
                int[] jyusyokey = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<int> lst = new List<int>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<int> dickeyTOlist(Dictionary<int, Dictionary<int, int>> HSdic)
            {
                int[] jyusyokey = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<int> lst = new List<int>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<int> dickeyTOlist(Dictionary<int, string> HSdic)
            {
                int[] jyusyokey = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<int> lst = new List<int>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<int> dickeyTOlist(Dictionary<int, int> HSdic)
            {
                int[] jyusyokey = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<int> lst = new List<int>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }

            /// <summary>
            /// Linear search with ordinal string equality that returns the first matching index, or
            /// -1. A null element reached before a match throws NullReferenceException, while a
            /// null HStext simply never matches.
            /// </summary>
            public static int IndexOf(string[] HSarr, string HStext)
            {
                int ret = -1;
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (HSarr[i].Equals(HStext) == true) return i;
                }
                return ret;
            }
            /// <summary>
            /// Copies element by element into a new list; a null array throws.
            /// </summary>
            public static List<int> arrTOlist(int[] HSarr)
            {
                List<int> ret = new List<int>();
                for (int i = 0; i <= HSarr.Length - 1; i++) ret.Add(HSarr[i]);
                return ret;
            }
            /// <summary>
            /// Unwraps a nullable int with a fallback, the int twin of DOUBLE.hasvalue.
            /// </summary>
            public static int hasvalue(int? HSobj, int none)
            {
                if (HSobj.HasValue) return (int)HSobj;
                return none;
            }
            /// <summary>
            /// Counts occurrences per one-character string, so "abca" gives a:2, b:1, c:1.
            /// Characters outside the Basic Multilingual Plane count as two separate halves because
            /// Substring works on UTF-16 units. Null text gives an empty dictionary.
            /// </summary>
            public static Dictionary<string, int> mojiTOcount(string HStext)
            {
                Dictionary<string, int> cntarr = new Dictionary<string, int>();
                for (int i = 0; HStext != null && i <= HStext.Length - 1; i++)
                {
                    string moji = HStext.Substring(i, 1);
                    if (cntarr.ContainsKey(moji) == false) cntarr[moji] = 1; else cntarr[moji] = cntarr[moji] + 1;
                }
                return cntarr;
            }
            /// <summary>
            /// Int32.TryParse sets ret to 0 on failure, so err is put back. Every call to this
            /// method inside GENERIC passes int.MinValue as the marker for unparsable text.
            /// </summary>
            public static int strTOint(string HStext, int err)
            {
                int ret = err;
                if (Int32.TryParse(HStext, out ret) == false) ret = err;
                return ret;
            }

            /// <summary>
            /// Collects primes in order into a dictionary keyed from 1, so MAXnumber is the number
            /// of primes wanted, not an upper bound: MAXnumber 4 gives {1:2, 2:3, 3:5, 4:7}. The
            /// loop ends only once key MAXnumber exists, so MAXnumber must be at least 1.
            /// </summary>
            public static Dictionary<int, int> numberTOprime(int MAXnumber)
            {

                ///２、３、５、・・・
                Dictionary<int, int> ret = new Dictionary<int, int>();

                ///ローカル変数の準備
                int crntnumber;//現在の数字
                int hantainumber;//割る数
                int anotherprimenumber;//比べている素数

                ///現在の数字を２からセット
                crntnumber = 2;

                ///最大数が、リストでもらった数になるまで
                while (ret.ContainsKey(MAXnumber) == false)
                {

                    ///現在の数字が素数かどうかを判定するときに、
                    ///素数で１個でも割り切れれば素数じゃない。
                    ///１からはじめる

                    bool Is_sosuu = true;

                    // Trial division by every prime found so far, walking keys 1, 2, 3 and so on
                    // until a key is missing; the first exact divisor marks crntnumber as
                    // composite.
                    for (hantainumber = 1; ret.ContainsKey(hantainumber) == true; hantainumber++)
                    {
                        ///他の素数を取る
                        anotherprimenumber = ret[hantainumber];
                        if (crntnumber % anotherprimenumber == 0)
                        {
                            ///割り切れてしまえば、これ以上は調べない
                            Is_sosuu = false;
                            break;
                        }
                    }
                    // The new prime gets key Count+1, which keeps the keys contiguous so the
                    // divisor loop above can walk them.
                    if (Is_sosuu == true)
                    {

                        ///素数だったとき

                        ret.Add(ret.Count + 1, crntnumber);
                    }

                    ///現在の数字をインクリメント
                    crntnumber++;
                }
                return ret;
            }


            /// <summary>
            /// 入力された数の絶対値に１を足した数から始めたコラッツ数列が１になるまでの変換回数、または計算途中の最大値を返す
            /// </summary>
            public static int Collatz_problem(int HSnumber, bool STEPtrueMAXfalse)
            {
                int ret;


                // Worked case: HSnumber 2 starts at 3 and runs 3, 10, 5, 16, 8, 4, 2, 1, so the
                // step result is 7 and the maximum is 16. HSnumber 0 starts at 1, and because the
                // loop body runs before the test, it still goes 4, 2, 1, giving 3 steps and a
                // maximum of 4.
                int stepwork = 0;
                int maxnumberwork = HSnumber;
                int crntnumber = System.Math.Abs(HSnumber) + 1; // 数列の分子
                do
                {
                    // 偶数のとき２で割る
                    if (crntnumber % 2 == 0)
                        crntnumber /= 2;
                    // 奇数のとき３をかけて1を足す
                    else
                        crntnumber = crntnumber * 3 + 1;

                    ///計算途中の最大値を更新
                    maxnumberwork = System.Math.Max(maxnumberwork, crntnumber);

                    stepwork++; // ステップ数カウント
                } while (crntnumber != 1);
                if (STEPtrueMAXfalse) ret = stepwork;
                else ret = maxnumberwork;


                return ret;
            }

            /// <summary>
            /// 配列内の最小値または最大値を出力します
            /// </summary>
            /// <param name="arr">対象の配列</param>
            /// <param name="MINtrueMAXfalse">真:最小値 偽:最大値</param>
            public static int arrMINorMAX(int[] arr, bool MINtrueMAXfalse)
            {
                int ret;

                // The list constructor copies the elements, so sorting leaves the caller's array
                // untouched. An empty array makes the index below throw
                // ArgumentOutOfRangeException.
                List<int> lst = new List<int>(arr);
                lst.Sort();
                if (MINtrueMAXfalse == false) ret = lst[lst.Count - 1];
                else ret = lst[0];

                return ret;
            }


            /// <summary>
            /// 配列内にヒットした位置を返却
            /// 列もしくは行が重複しているとき、int.MinValue
            /// </summary>
            /// <param name="tateTRUEyokoFALSE">真のとき対象は行で、偽のとき対象は列</param>
            public static int jagTOrowORcolumn_notoneINTMIN(string[][] HSjag, int suuji, string HStext, bool tateTRUEyokoFALSE)
            {
                int ret = int.MinValue;

                // The loop has no condition of its own; the two checks below end it at the end of
                // the chosen line. In column mode, a row shorter than suuji+1 makes the index
                // throw.
                for (int i = 0; true; i++)
                {
                    //列（行）の言葉数を超えた
                    if (tateTRUEyokoFALSE == true && i > HSjag.Length - 1) break;
                    if (tateTRUEyokoFALSE == false && i > HSjag[suuji].Length - 1) break;
                    string hitsugisyu;
                    if (tateTRUEyokoFALSE == true)
                        hitsugisyu = HSjag[i][suuji];
                    else
                        hitsugisyu = HSjag[suuji][i];
                    // Null cells are skipped, so a null HStext never matches.
                    if (hitsugisyu != null && hitsugisyu.Equals(HStext) == true)
                    {
                        if (ret == int.MinValue)
                        {
                            ret = i;

                        }
                        //フィールドのセルの削除でキーが重複して追加されたとき
                        else
                        {
                            // A second hit makes the position ambiguous, so the result falls back
                            // to int.MinValue and the scan stops.
                            ret = int.MinValue;
                            break;
                        }
                    }
                }
                return ret;
            }


            /// <summary>
            ///  文字列Ａ中に文字列Ｂがいくつ含まれているかカウントする関数
            /// </summary>
            /// <param name="strA">カウント対象の文字列</param>
            /// <param name="strB">カウントする文字列</param>
            public static int CountOfStringAinB(string strA, string strB)
            {
                // 文字列Ａを作る際にstrBで分割した文字列Ａの長さ / 文字列Ｂの長さ
                return (strA.Length - strA.Replace(strB, "").Length) / strB.Length;
            }
            /// <summary>
            /// 配列にtextが何個含まれているか
            /// </summary>
            public static int howmany(List<string> arr, string text)
            {
                int ret = 0;
                for (int i = 0; arr != null && i <= arr.Count - 1; i++)
                {
                    if (arr[i].Equals(text) == true) ret = ret + 1;
                }
                return ret;
            }


        }
        /// <summary>
        /// String, array and file helpers, the AES and hash wrappers, and the LANGUAGE text table.
        /// </summary>
        public static class STRING
        {
            /// <summary>
            /// Texts that language_translation handed back unchanged; WPF_GENERIC writes them out.
            /// </summary>
            public static List<string> クlanguage_translation_CouldNotTranslate = new List<string>();
            /// <summary>
            /// Hands the translation on to LANGUAGE.language_translation. With a non-Japanese UI, a
            /// text to that language that comes back unchanged is added to
            /// クlanguage_translation_CouldNotTranslate.
            /// </summary>
            public static string language_translation(bool TOjapanese, string text)
            {
                string a = JalreZa.LANGUAGE.language_translation(TOjapanese, text, "");
                if (!TOjapanese && !JalreZa.LANGUAGE.isJapanese() && a != null && a.Equals(text))
                {
                    クlanguage_translation_CouldNotTranslate.Add(text);
                }
                return a;
            }
            /// <summary>
            /// Expands every formula and concatenates the atoms in order. The single-formula
            /// overload is called with null as its err value, so one invalid formula makes the
            /// whole result err instead of a partial list.
            /// </summary>
            public static string[] 化学式から原子(string[] HSarr, string[] err)
            {
                List<string> retlst = new List<string>();
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    string[] temp = 化学式から原子(HSarr[i], null);
                    if (temp == null) return err;
                    retlst.AddRange(temp.ToList());
                }
                return retlst.ToArray();
            }
            /// <summary>
            /// Turns a formula such as "Fe2O3" into one string per atom: {"Fe","Fe","O","O","O"}.
            /// Only letters and digits are accepted, so parentheses, charges or spaces make it
            /// return err. A symbol is an upper-case letter followed by lower-case letters, and its
            /// count is the digits that follow, defaulting to 1.
            /// </summary>
            public static string[] 化学式から原子(string HStext, string[] err)
            {
                char[] mojiarr = HStext.ToCharArray();
                // Validation pass: any character that is neither a letter nor a digit rejects the
                // whole text before parsing starts.
                for (int i = 0; i <= mojiarr.Length - 1; i++)
                {
                    if (char.IsUpper(mojiarr[i]) == false) if (char.IsLower(mojiarr[i]) == false) if (char.IsDigit(mojiarr[i]) == false) return err;
                }
                //元素記号(大文字＋小文字)を後の数だけ並べる
                List<string> retlst = new List<string>();
                string gensi = "";
                string su = "";
                // Runs one index past the end so the last symbol is flushed by the same branch
                // that flushes on each new capital.
                for (int i = 0; i <= mojiarr.Length; i++)
                {
                    // A capital, or the end of the text, closes the pending symbol, which is
                    // emitted su times, or once when no digits followed. "H2O" emits H twice when
                    // O arrives, then O once at the end.
                    if (i == mojiarr.Length || char.IsUpper(mojiarr[i]))
                    {
                        // A count that overflows int parses as int.MinValue, and a count of 0
                        // parses as 0. In both cases the symbol is emitted zero times, so "H0"
                        // gives an empty array.
                        int suint = string.IsNullOrEmpty(su) ? 1 : GENERIC.INTEGER.strTOint(su, int.MinValue);
                        // gensi is empty only before the first capital, which stops the very first
                        // flush from emitting anything.
                        while (gensi.Length > 0 && suint > 0)
                        {
                            retlst.Add(gensi);
                            suint--;
                        }
                        // The capital starts the next symbol and the count is cleared. Between
                        // capitals, a lower-case letter or digit before any capital returns err,
                        // as does a lower-case letter after digits, as in "H2e". Digits gather in
                        // su, and other lower-case letters extend the symbol.
                        if (i < mojiarr.Length) gensi = mojiarr[i].ToString();
                        su = "";
                    }
                    else if (gensi.Length == 0 || (char.IsLower(mojiarr[i]) && su.Length > 0)) return err;
                    else if (char.IsDigit(mojiarr[i])) su += mojiarr[i];
                    else gensi += mojiarr[i];
                }
                return retlst.ToArray();
            }
            /// <summary>
            /// Splits a reaction on '→', keeps the left side when leftTRUErightFALSE is true and
            /// the right side otherwise, and expands each '+'-separated term by its leading
            /// coefficient. "2H2+O2→2H2O" gives {"H2","H2","O2"} for the left and {"H2O","H2O"} for
            /// the right. A full-width '＋' counts as '+'. A text without '→' has no right side, so
            /// asking for it throws IndexOutOfRangeException.
            /// </summary>
            public static string[] 化学反応式から化学式(string HStext, bool leftTRUErightFALSE)
            {
                //https://teratail.com/questions/11966

                string[] hikisantotakari = HStext.Split("→".ToCharArray());
                string hikisan;
                if (leftTRUErightFALSE) hikisan = hikisantotakari[0]; else hikisan = hikisantotakari[1];
                string[] kagakusiki = hikisan.Replace("＋", "+").Split("+".ToCharArray());
                List<string> retlst = new List<string>();
                for (int i = 0; i <= kagakusiki.Length - 1; i++)
                {
                    string su = "";
                    string siki = "";
                    // Grows su one character at a time while it still parses as an integer. When
                    // an added character breaks the number, that character is moved back to the
                    // front of siki and the loop stops, so "2H2" ends with su "2" and siki "H2".
                    while (su.Length <= kagakusiki[i].Length)
                    {
                        su = kagakusiki[i].Substring(0, su.Length + 1);
                        siki = kagakusiki[i].Substring(su.Length);
                        if (GENERIC.INTEGER.strTOint(su, int.MinValue) == int.MinValue)
                        {
                            siki = su.Substring(su.Length - 1, 1) + siki;
                            su = su.Substring(0, su.Length - 1);
                            break;
                        }
                    }
                    // No leading digits leaves su empty and the count 1; a coefficient of 0 leaves
                    // the term out of the result.
                    int suint = GENERIC.INTEGER.strTOint(su, int.MinValue);
                    if (string.IsNullOrEmpty(su) == true) suint = 1;
                    while (suint != 0)
                    {
                        retlst.Add(siki);
                        suint--;
                    }
                }
                return retlst.ToArray();
            }



            /// <summary>
            /// 引数で渡された文字列の指定範囲内の文字をランダムで違う文字列へ変換し、変換された文字列を返却する
            /// </summary>
            /// <param name="HSstring"></param>
            /// <param name="HSpercent">文字が差し替えられる確率（％）</param>
            /// <param name="HSfasedownstring">HSstring中の文字が差し替えられるときに使われる文字列であり、この文字列の部分文字列にランダムアクセスして使われる</param>
            public static string FaceDownString(string HSstring, double HSpercent, string HSfasedownstring)
            {
                double[] nyouzyouselect = new double[HSstring.Length];
                // All draws are made up front, one per character, before the output is built.
                for (int i = 0; i <= nyouzyouselect.Length - 1; i++) nyouzyouselect[i] = Math.Abs(GENERIC.DOUBLE.random0to1() * 100);
                string ret = "";
                for (int i = 0; i <= HSstring.Length - 1; i++)
                {
                    if (nyouzyouselect[i] <= HSpercent)
                    {
                        // random0to1 can return exactly 1, which would index one past the end,
                        // hence the clamps below. An empty HSfasedownstring makes Substring throw
                        // as soon as any character is chosen for replacement.
                        int sentaku = (int)(GENERIC.DOUBLE.random0to1() * HSfasedownstring.Length);
                        if (sentaku == HSfasedownstring.Length) sentaku = sentaku - 1;
                        if (sentaku < 0) sentaku = 0;
                        ret = ret + HSfasedownstring.Substring(sentaku, 1);
                    }
                    else ret = ret + HSstring.Substring(i, 1);
                }
                return ret;
            }

            /// <summary>
            /// リストをシャッフルする
            /// </summary>
            /// <param name="HSobj"></param>
            /// <returns></returns>
            public static List<string> shuffle(List<string> HSobj)
            {
                Dictionary<string, string> shuffledic = new Dictionary<string, string>();//シャッフルするための辞書
                for (int i = 0; i <= HSobj.Count - 1; i++)
                {
                    while (true)
                    {
                        //キーを作る
                        string key = Guid.NewGuid().ToString();
                        //キーが重複するとき作り直し
                        if (shuffledic.ContainsKey(key) == true) continue;
                        //辞書に登録
                        shuffledic[key] = HSobj[i];

                        break;
                    }
                }
                //キーをリストに入れる
                List<string> shuffledickey = dickeyTOlist(shuffledic);
                //リストを整列する
                shuffledickey.Sort();
                List<string> ret = new List<string>();
                for (int i = 0; i <= shuffledickey.Count - 1; i++)
                {
                    //整列したキーの数だけ、辞書のキーに対応する値を戻り値に登録
                    ret.Add(shuffledic[shuffledickey[i]]);
                }
                return ret;
            }
            /// <summary>
            /// Concatenates the row arrays of arrA and then arrB into a new outer array. The rows
            /// are the same array objects, so editing a cell in the result also changes the input.
            /// Null arguments throw.
            /// </summary>
            public static string[][] Addjagarr(string[][] arrA, string[][] arrB)
            {

                List<string[]> addlst = new List<string[]>();
                for (int i = 0; i <= arrA.Length - 1; i++) addlst.Add(arrA[i]);
                for (int i = 0; i <= arrB.Length - 1; i++) addlst.Add(arrB[i]);

                return addlst.ToArray();
            }
            /// <summary>
            /// Concatenates two string arrays into a new one, arrA first; unlike arrjoint, null
            /// arguments throw.
            /// </summary>
            public static string[] Addarr(string[] arrA, string[] arrB)
            {

                List<string> addlst = new List<string>();
                for (int i = 0; i <= arrA.Length - 1; i++) addlst.Add(arrA[i]);
                for (int i = 0; i <= arrB.Length - 1; i++) addlst.Add(arrB[i]);

                return addlst.ToArray();
            }
            /// <summary>
            /// First-occurrence de-duplication that preserves order, the string counterpart of
            /// INTEGER.distinct.
            /// </summary>
            public static List<string> distinct(List<string> HSobj)
            {
                List<string> ret = new List<string>();
                for (int i = 0; i <= HSobj.Count - 1; i++)
                {
                    if (ret.Contains(HSobj[i]) == false) ret.Add(HSobj[i]);
                }
                return ret;
            }
            /// <summary>
            /// Path.GetExtension keeps the leading dot, so "a/b.txt" gives ".txt" and a name
            /// without a dot gives "".
            /// </summary>
            public static string extension(string path) { return Path.GetExtension(path); }
            /// <summary>
            /// Formats doubles with the current culture, then swaps that culture's decimal
            /// separator for point. The separator is found by formatting pi and taking its second
            /// character: under a culture that writes "3,14159..." it is ',', so 2.5 with point "."
            /// becomes "2.5". The swap is a plain Replace over the whole formatted string.
            /// </summary>
            public static string[] dblarrTOstrarr(double[] HSarr, string point)
            {
                string chumonnpoint = 3.141592653589793.ToString().Substring(1, 1);
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    ret[i] = HSarr[i].ToString();
                    ret[i] = ret[i].Replace(chumonnpoint, point);
                }
                return ret;
            }

            public static string[] intarrTOstrarr(int[] HSarr)
            {
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++) ret[i] = HSarr[i].ToString();
                return ret;
            }
            /// <summary>
            /// bool.ToString gives "True" or "False".
            /// </summary>
            public static string[] boolarrTOstrarr(bool[] HSarr)
            {
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++) ret[i] = HSarr[i].ToString();
                return ret;
            }


            /// <summary>
            /// Keys in enumeration order, as in the INTEGER overloads; the next three overloads
            /// differ only in value type.
            /// </summary>
            public static List<string> dickeyTOlist(Dictionary<string, int> HSdic)
            {
                string[] jyusyokey = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<string> lst = new List<string>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<string> dickeyTOlist(Dictionary<string, double> HSdic)
            {
                string[] jyusyokey = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<string> lst = new List<string>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<string> dickeyTOlist(Dictionary<string, List<string>> HSdic)
            {
                string[] jyusyokey = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<string> lst = new List<string>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }
            public static List<string> dickeyTOlist(Dictionary<string, string> HSdic)
            {
                string[] jyusyokey = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(jyusyokey, 0);
                List<string> lst = new List<string>();
                for (int i = 0; i <= jyusyokey.Length - 1; i++) lst.Add(jyusyokey[i]);
                return lst;
            }


            public static List<char> arrTOlist_char(char[] arr)
            {
                List<char> ret = new List<char>();
                for (int i = 0; i <= arr.Length - 1; i++) ret.Add(arr[i]);
                return ret;
            }
            /// <summary>
            /// 配列をリストに複製する
            /// </summary>
            public static List<string> arrTOlist(string[] HSarr)
            {
                List<string> ret = new List<string>();
                for (int i = 0; i <= HSarr.Length - 1; i++) ret.Add(HSarr[i]);
                return ret;
            }

            /// <summary>
            /// Returns a fixed Japanese licence text; each ★ in the literal marks a line break and
            /// is turned into CRLF before the text is returned.
            /// </summary>
            public static string EURA()
            {
                return @"ソフトウェア使用許諾契約書★作者（本ソフトウェアの製作者（団体である場合は当該団体）をいう。）は、お客様に、ダウンロードその他の手段により提供され、インストールされたソフトウェア（以下、「本ソフトウェア」といいます。）を使用する権利を下記の条件で許諾します。★第１条（著作権）　本ソフトウェアに関する著作権等の知的財産権は、製作者に帰属し又は第三者から正当なライセンスを得たものであり、本ソフトウェアは、日本およびその他の国の著作権法ならびに関連する条約によって保護されています。★第２条（権利の許諾）　お客様は、本契約の条項にしたがって本ソフトウェアを使用する非独占的な権利を本契約に基づき取得します。お客様は、お客様のＰＣに搭載されたＨＤＤその他の記憶装置に本ソフトウェアをインストールし、使用することができます。★２　お客様は、本ソフトウェアをバックアップまたは保存の目的において複製することができます。（複製後の本ソフトウェアではライセンスキーが使用できない、ライセンスが無効になることがあります）★３　本条に定めた権利は、ライセンスキーを本ソフトウェアに所定の方式で入力しない限り発生しないものとします。ただし、お客様が本契約に違反せず、かつ、本ソフトウェアがライセンスキーの入力を要求しない場合を除きます。★４　ライセンスキーが正常に動作しないなどの事態が発生したときは、作者が定める方式により作者が定める期間内にその旨を連絡し、作者の指示を受けるものとします。これによらない連絡は受け付けません。本ソフトウェアは、機能の一部を制限した状態（以下「かかる制限」という）にて動作することがあります。かかる制限は、ライセンスキーを取得・入力することによって、該ライセンスキーによって指定された期間だけ解除されます。ただし、本ソフトウェアがライセンスキー入力を受け付けない場合は、かかる制限を解除することはできません。かかる制限を解除するためのライセンスキーを作者が提供するにあたり、お客様に特定の行動を実行していただく場合があります。該特定の行動は、例えば、ライセンスキー使用料の支払い、本ソフトウェアが作成した情報を作者へ提供することなどが挙げられますが、これに限られません。ライセンスキーは有効期限があります。本ソフトウェアは、通信をすることがあります。該通信によって送受信される(本ソフトウェアによって作成され、お客様に対して、作者へ提供することを要求する情報を含む。以下同じ。)情報は、お客様のメールアドレスおよびその他のデータを平文または暗号化されたものであることがあります。ライセンスキーによって解除されたかかる制限を、作者は、お客様が本契約に違反した又はその疑いがあると作者が判断した場合は、いつでもかかる制限を施した状態に移行させる、あるいは、かかる制限が解除されているか否かにかかわらず、本ソフトウェアを起動させないための措置をとることができます。その場合、いかなる補償、返金もいたしません。★第３条（制限事項）　お客様は、いかなる方法によっても、本ソフトウェアの改変、リバースエンジニアリング、逆コンパイルまたは逆アセンブルをすることはできません。ただし、適法と認められる場合はこの限りではありません。★２　お客様は、本契約書に明示的に許諾されている場合を除いて、本ソフトウェアを全部または一部であるかを問わず、使用、複製することはできません。★３　お客様には本ソフトウェアを使用許諾する権利はなく、またお客様は本ソフトウェアを第三者に販売、貸与またはリースすることはできません。★４　お客様は、いかなる場合も本ソフトウェアを児童労働目的に使用してはならず、未成年者（営利を目的とする団体のうち、未成年者がいるすべての任意団体と、労働基準法（以下「労基法」という）が適用されない状態にあるか、労基法に違反する、あるいは別表１に掲げる状態にある未成年者がいる法人をふくむ。以下同じ）に有償で物品または労務を提供させる行為をしてはならないものとします。★５　前項かっこ書きに掲げる団体、当該団体の設立または運営に関与している者、当該団体の株式を保有する者、および、別表２、別表３に掲げる団体（当該団体の子会社など、当該団体によって直接的または間接的に支配を受けている者を含む）は、本ソフトウェアを使用してはなりません。★６　本ソフトウェアは、データの送受信（フォルダ・ファイルの作成や変更、削除を含む）を行うことがあります。お客様はこれに同意し、かつ、当該送受信により発生するいかなる費用も作者に請求しないものとします。★第４条（限定保証）　本ソフトウェアは、一切の保証なく、現状で提供されるものであり、作者はその商品性、特定用途への適合性をはじめ、明示的にも黙示的にも本ソフトウェアに関して一切保証しません。本ソフトウェアに関して発生するいかなる問題も、お客様の責任および費用負担により解決されるものとします。★第５条（責任の制限）　作者は、本契約その他いかなる場合においても、結果的、付随的あるいは懲罰的損害について、一切責任を負いません。お客様は、本ソフトウェアの使用に関連して第三者からお客様になされた請求に関連する損害、損失あるいは責任より作者を免責し、保証するものとします。第６条（契約期間）　本契約は、お客様が本ソフトウェアをダウンロードし、またはお客様のハードウェアにインストールされた日をもって発効し、次によって終了されない限り有効に存続するものとします。★２　お客様が本契約のいずれかの条項に違反したときは、作者は、お客様に対し何らの通知、催告を行うことなく直ちに本契約を終了させることができます。その場合、作者は、お客様の違反によって被った損害をお客様に請求することができます。なお、本契約が終了したときには、お客様は直ちにお客様のハードウェアに保存されている本ソフトウェアを破棄するものとします。★３　ライセンスキーによって第２条に定める権利がお客様に付与された場合は、当該ライセンスキーの有効期間の満了日の翌日以降に本ソフトウェアを使用することはできません（体験版として使用する場合を除く）。★４　お客様によって本契約に違反する行為があったまたは本ソフトウェア（ライセンスキーを含む）を不正な方法により利用したおそれがあると判断された場合、お客様のＰＣ構成によって決定される文字列をインターネット上に公開すること、ならびに本ソフトウェアの機能の一部又は全部を動作させない措置をとることがあります。なお、この場合、ライセンスの有効期間がまだあったとしても、その期間は無効となることがあります。返金もいたしません。★５　作者は、本ソフトウェアの使用に関して必要な指示をすることがあります。この指示に従わない場合、作者はそれ以降のサポートを行ないことがあります。その場合、使用許諾契約も解除されます。★第７条（輸出管理）　お客様は、本ソフトウェアあるいはそれに含まれる情報・技術を日本ならびにその他の関係国が出荷等を禁止ないし制限している国に出荷、移転または輸出しないことに同意します。★第８条（その他）　本契約は日本国法を準拠法とします。本契約に関連または起因する紛争は、さいたま地方裁判所を第一審の専属的合意管轄裁判所としてこれを解決するものとします。★別表１★満１５歳に達して最初の３月３１日を終了しない。午後１０時～午前５時の間における満１８歳未満の者の就労がある。日本国労基法第六十条第三項の規定により労働時間が延長された。★★東電（東京電力ホールディングス株式会社ならびにこれによって直接的または間接的に支配を受けている者をいう）、東海テレビ放送株式会社★別表３★株式会社幻冬舎、フットマーク株式会社、株式会社テレビ朝日、株式会社小学館、株式会社ＷＯＷＯＷ★★付則１　その他の禁止行為下記の行為は、当該行為が児童労働を助長するおそれがない場合を除き、してはならないものとします。★・お客様が児童労働横行国（ネパール、インド、パキスタン、タイ、フィリピン、カンボジア、中華人民共和国、日本国、ウズベキスタン、ブラジル、ガーナ、カメルーン、ナイジェリア、アンゴラ、シエラレオネ、アメリカ合衆国、イギリス、ボリビアをいう。以下同じ。）以外の国にて本ソフトウェアを使用する場合はすべての児童労働横行国、_児童労働横行国にて本ソフトウェアを使用する場合は当該国を除く児童労働横行国へ、それぞれ本ソフトウェアを出荷、移転または輸出する行為。_★・お客様は、営利を目的に下記に掲げる行為をしないものとします。★　・大韓民国においてスケートをさせる行為。★　・日本国においてヘリウムおよび同物質が混入する混合物を吸引させる行為。★★付則２　本使用許諾契約は、下記の条件を満たす場合、下記のように修正されます。★UWP(Universal Windows Platform)アプリである場合★・第２条の４から「該通信によって送受信される(本ソフトウェアによって作成され、お客様に対して、作者へ提供することを要求する情報を含む。以下同じ。)情報は、お客様のメールアドレスおよびその他のデータを平文または暗号化されたものであることがあります。」を削る。★"
.Replace("★", "\r\n")
;
            }
            /// <summary>
            /// Same first-occurrence de-duplication as distinct and ListArrDblDelete, preserving
            /// order.
            /// </summary>
            public static List<string> ToUnique(List<string> HSlist)
            {

                List<string> lst = new List<string>();
                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    if (lst.Contains(HSlist[i])) continue;
                    lst.Add(HSlist[i]);
                }
                return lst;
            }
            public static List<string> ListArrDblDelete(List<string> HSlist)
            {

                List<string> lst = new List<string>();
                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    string text = HSlist[i];
                    if (lst.Contains(text)) continue;
                    lst.Add(text);
                }
                return lst;
            }
            /// <summary>
            /// Lookup with a fallback. A missing key gives err; a null dictionary or null key makes
            /// the calls throw, and the catch turns that into err too.
            /// </summary>
            public static string trydic(Dictionary<string, string> dic, string key, string err)
            {

                try
                {
                    if (dic.ContainsKey(key)) return dic[key];
                    return err;
                }
                catch { return err; }
            }
            /// <summary>
            /// Int-keyed twin of the lookup above; here only a null dictionary can throw, and the
            /// catch turns it into err.
            /// </summary>
            public static string trydic(Dictionary<int, string> dic, int key, string err)
            {

                try
                {
                    if (dic.ContainsKey(key)) return dic[key];
                    return err;
                }
                catch { return err; }
            }
            /// <summary>
            /// Lists every file matching "*" in folder, plus all subfolders when getsubfolder is
            /// true, each entry carrying the folder path as given. A missing folder throws
            /// DirectoryNotFoundException, which is not caught.
            /// </summary>
            public static string[] filesINfolder(string folder, bool getsubfolder = false)
            {
                DirectoryInfo info = new DirectoryInfo(folder);
                string[] arr;
                if (getsubfolder == true)
                    arr = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
                else
                    arr = Directory.GetFiles(folder, "*", SearchOption.TopDirectoryOnly);
                return arr;
            }
            /// <summary>
            /// Computes the MD5 digest of the UTF-8 bytes and returns it as 32 lowercase hex
            /// characters without dashes. hash_512 and the password stretching in No0 call it
            /// repeatedly on its own output. Null text throws.
            /// </summary>
            public static string strTOhash512(string HStext)
            {
                var md5 = System.Security.Cryptography.MD5.Create();
                var bytes = System.Text.Encoding.UTF8.GetBytes(HStext);
                var hash = md5.ComputeHash(bytes);
                return BitConverter.ToString(hash).ToLower().Replace("-", "");
            }
            /// <summary>
            ///
            /// </summary>
            /// <param name="HSint">2の累乗数であること</param>
            public static string bytearrTO2powerN(byte[] HSarr, int HSint, char[] HSchararr, string err)
            {
                {
                    double rootkasu = Math.Sqrt(HSint);
                    int rootkasu_floor = (int)Math.Floor(rootkasu);
                    int rootkasu_ceiling = (int)Math.Ceiling(rootkasu);

                    //文字列一個の範囲に入っていない
                    if (HSint < rootkasu_floor * rootkasu_floor) return err;
                    if (rootkasu_ceiling * rootkasu_ceiling < HSint) return err;
                }
                //指定文字列の数で表現できない
                if (!(Math.Sqrt(HSint) <= HSchararr.Length)) return err;

                // Each byte becomes eight binary digits, most significant first, padded with
                // leading zeros. The pieces are joined in array order, so a 64-byte digest becomes
                // 512 bits.
                string[] byte2arr = new string[HSarr.Length];
                for (int i = 0; i <= byte2arr.Length - 1; i++)
                {
                    byte2arr[i] = Convert.ToString(HSarr[i], 2);
                    while (byte2arr[i].Length != Convert.ToString(255, 2).Length)
                    {
                        byte2arr[i] = "0" + byte2arr[i];
                    }
                }

                List<string> kasu2arr = new List<string>();
                int point = 0;
                // Finds point with 2^point == HSint, which is 11 for 2048 and 10 for 1024. An
                // HSint that is not a power of two returns err once 2^i passes it.
                for (int i = 0; true; i++)
                {
                    if (Math.Pow(2, i) == HSint)
                    {
                        point = i;
                        break;
                    }
                    if (HSint < Math.Pow(2, i) && HSint != Math.Pow(2, i)) return err;
                }

                string meig = string.Join("", byte2arr);
                // Adds zeros at the front until the bit count divides by point, then cuts the
                // string into point-bit groups. For 512 bits and point 11 that is 5 zeros, 517
                // bits and 47 groups; for point 10 it is 8 zeros, 520 bits and 52 groups.
                for (; meig.Length % point != 0;) meig = "0" + meig;
                for (int i = 0; true; i++)
                {
                    kasu2arr.Add(meig.Substring(i * point, point));
                    if (meig.Length <= (i * point) + point) break;
                }

                string[] retarr = new string[kasu2arr.Count];
                for (int i = 0; i <= retarr.Length - 1; i++)
                {
                    // Writes each group's value as two characters: the quotient and the remainder
                    // by the alphabet size. With 46 characters, the value 100 becomes HSchararr[2]
                    // then HSchararr[8], and the largest 11-bit value, 2047, needs index 44, still
                    // inside the alphabet. The result is twice as long as the number of groups: 94
                    // characters for 2048, 104 for 1024.
                    int p10 = Convert.ToInt32(kasu2arr[i], 2);


                    string a1, a2;
                    int temp1 = p10 / HSchararr.Length;
                    a1 = HSchararr[temp1].ToString();
                    int temp2 = p10 % HSchararr.Length;
                    a2 = HSchararr[temp2].ToString();
                    retarr[i] = a1 + a2;
                }
                return string.Join("", retarr);
            }
            /// <summary>
            /// Joins with kugiri; a null list throws.
            /// </summary>
            public static string listTOtext(List<string> HSobj, string kugiri)
            {
                string[] arr = HSobj.ToArray();
                return string.Join(kugiri, arr);
            }
            /// <summary>
            /// Returns the SHA-512 of the UTF-8 bytes as 128 lowercase hex characters, the same
            /// result as Hash.SHA512.
            /// </summary>
            public static string textTOhash(string HStext)
            {
                var sha512 = System.Security.Cryptography.SHA512.Create();
                var bytes = System.Text.Encoding.UTF8.GetBytes(HStext);
                var hash = sha512.ComputeHash(bytes);
                return BitConverter.ToString(hash).ToLower().Replace("-", "");
            }
            /// <summary>
            ///  
            /// </summary>
            /// <param name="titlerow">タイトル行</param>
            /// <param name="titlerowtext">タイトル文</param>
            /// <param name="keycolumn">キー列</param>
            /// <param name="keycolumntext">キー文</param>
            public static string jagarrTOrowandcolumn(string[][] HSarr, int titlerow, string titlerowtext, int keycolumn, string keycolumntext, string err)
            {

                string ret = err;
                try
                {
                    // Finds the unique row whose cell at index titlerow equals titlerowtext, then
                    // the unique column whose cell in row keycolumn equals keycolumntext, and
                    // returns the cell where that row and column cross. In the table
                    // {"key","price"}, {"apple","100"}, {"pear","80"}, titlerow 0 with "pear"
                    // finds row 2, keycolumn 0 with "price" finds column 1, and the result is
                    // "80".
                    int tatesuji = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(HSarr, titlerow, titlerowtext, true);
                    // Missing or duplicated labels give err, and any exception, such as one from a
                    // short row, also gives err through the catch below.
                    if (tatesuji == int.MinValue) return err;
                    int yokosuji = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(HSarr, keycolumn, keycolumntext, false);
                    if (yokosuji == int.MinValue) return err;
                    ret = HSarr[tatesuji][yokosuji];
                }
                catch (Exception)
                {
                    return err;
                }
                return ret;
            }
            /// <summary>
            /// Drops trailing null and empty entries: the result ends at the last non-empty
            /// element, so {"a","",null,"b","",""} becomes {"a","",null,"b"}, with gaps inside
            /// kept. mincount, floored at 0, is the length used only when no element is non-empty;
            /// any non-empty element replaces it in the loop, even with a smaller value.
            /// </summary>
            public static string[] arrcut(string[] HSarr, int mincount)
            {
                int max = Math.Max(mincount, 0);
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (HSarr[i] == null) continue;
                    if (HSarr[i].Equals("")) continue;
                    max = i + 1;
                }

                string[] ret = new string[max];
                for (int i = 0; i <= ret.Length - 1; i++) ret[i] = HSarr[i];
                return ret;
            }

            // 使用例：
            // ---暗号化する---
            // string atrest = EncryptString("This is an example.", "Password");
            // ---復号する---
            // string original = DecryptString(atrest, "Password");
            /// <summary>
            /// 文字列を暗号化する
            /// </summary>
            /// <param name="sourceString">暗号化する文字列</param>
            /// <param name="password">パスワードとして使用する文字列</param>
            /// <returns>暗号化された文字列</returns>
            public static string EncryptString(string sourceString, string password)
            {
                //Aesオブジェクトを作成
                System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key, iv;
                // Takes key and IV from the password through GenerateKeyFromPassword, sized by
                // this Aes object's KeySize and BlockSize in bits. Because the salt is fixed, the
                // same password always yields the same pair. A null password leaves key null, and
                // assigning null to aes.Key throws.
                GenerateKeyFromPassword(password, aes.KeySize, out key,
                    aes.BlockSize, out iv);
                // The returned Base64 is only the TransformFinalBlock output; it carries no key or
                // IV material, and DecryptString derives its key and IV again from the password
                // alone.
                aes.Key = key;
                aes.IV = iv;

                System.Security.Cryptography.RandomNumberGenerator rand =
                    System.Security.Cryptography.RandomNumberGenerator.Create();
                byte[] newIV = new byte[aes.IV.Length];
                rand.GetBytes(newIV);
                rand.Dispose();
                for (int i = 0; i <= aes.IV.Length - 1; i++) aes.IV[i] = newIV[i];

                //文字列をバイト型配列に変換する
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(sourceString);

                //対称暗号化オブジェクトを作成
                System.Security.Cryptography.ICryptoTransform encryptor =
                    aes.CreateEncryptor();

                //バイト型配列を暗号化する
                byte[] encBytes =
                    encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //リソースを解放する
                encryptor.Dispose();

                //バイト型配列を文字列に変換して返す
                return System.Convert.ToBase64String(encBytes);
            }
            /// <summary>
            /// Mirrors EncryptString: the same key and IV derivation, then Base64 decoding, AES
            /// decryption and UTF-8 decoding. Invalid Base64 throws FormatException, and a wrong
            /// password or damaged data usually ends in an exception from the padding check.
            /// Nothing is caught here, so callers such as No0 wrap the call in try/catch.
            /// </summary>
            public static string DecryptString(string sourceString, string password)
            {
                //Aesオブジェクトを作成
                System.Security.Cryptography.Aes aes =
                    System.Security.Cryptography.Aes.Create();

                //パスワードから共有キーと初期化ベクタを作成
                byte[] key, iv;
                GenerateKeyFromPassword(password, aes.KeySize, out key,
                    aes.BlockSize, out iv);
                aes.Key = key;
                aes.IV = iv;

                //文字列をバイト型配列に戻す
                byte[] strBytes = System.Convert.FromBase64String(sourceString);

                //対称暗号化オブジェクトを作成
                System.Security.Cryptography.ICryptoTransform decryptor =
                    aes.CreateDecryptor();

                //バイト型配列を復号する
                //復号に失敗すると例外CryptographicExceptionが発生
                byte[] decBytes =
                    decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
                //リソースを解放する
                decryptor.Dispose();

                //バイト型配列を文字列に戻して返す
                return System.Text.Encoding.UTF8.GetString(decBytes);
            }
            /// <summary>
            /// Derives key and IV with PBKDF2 through Rfc2898DeriveBytes, using 1000 iterations and
            /// a salt fixed in the code. Key bytes are taken first and the IV follows from the same
            /// stream, so for a 256-bit key and 128-bit block the key is bytes 0-31 and the IV
            /// bytes 32-47. Rfc2898DeriveBytes rejects salts shorter than 8 bytes.
            /// </summary>
            private static void GenerateKeyFromPassword(string password,
                int keySize, out byte[] key, int blockSize, out byte[] iv)
            {

                // A null password sets both outputs to null instead of throwing here; the failure
                // appears when the caller assigns them to the Aes object.
                if (password == null)
                {
                    key = null;
                    iv = null;
                    return;
                }

                //パスワードから共有キーと初期化ベクタを作成する
                //saltを決める
                byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
                //Rfc2898DeriveBytesオブジェクトを作成する
                System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                    new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
                // Set before the first GetBytes call, which is when the count takes effect.
                deriveBytes.IterationCount = 1000;
                //キーを作成する
                key = deriveBytes.GetBytes(keySize / 8);
                //初期化ベクタを作成する
                iv = deriveBytes.GetBytes(blockSize / 8);
            }


            /// <summary>
            /// Builds a string of two or more characters that occurs nowhere in HStext, using only
            /// characters the text already contains. Null or one-character text is replaced by
            /// "-;", for which the search returns "--". Candidates are drawn at random, with
            /// ryaku.Count tries per length starting at 2, and the length grows after each round. A
            /// candidate longer than the text cannot be a substring of it, so the search always
            /// ends.
            /// </summary>
            public static string notHAStext(string HStext)
            {
                if (HStext == null || HStext.Length <= 1) HStext = "-;";

                int sx;
                // Distinct characters of the text in first-seen order; candidates are made only
                // from these.
                List<string> ryaku = new List<string>();
                for (sx = 0; sx <= HStext.Length - 1; sx++)
                {
                    string tango = HStext.Substring(sx, 1);
                    if (ryaku.Contains(tango) == false) ryaku.Add(tango);
                }

                int moji_count;
                moji_count = 2;
                while (true)
                {
                    for (int i = 0; i <= ryaku.Count - 1; i++)
                    {
                        Random rng = new Random(DateTime.Now.Millisecond - DateTime.Now.Second);//時刻でランダム

                        string crnttext = "";
                        while (crnttext.Length != moji_count)
                        {
                            sx = rng.Next(0, ryaku.Count - 1);
                            crnttext = crnttext + ryaku[sx];
                        }
                        if (HStext.IndexOf(crnttext) == -1)
                        {
                            return crnttext;
                        }
                    }
                    moji_count++;
                }
            }
            /// <summary>
            /// HStextに含まれない文字を返す
            /// </summary>
            public static char notHASstring(string HStext)
            {
                string check;
                {
                    // Starts from a character picked at random from the text, or from a new GUID
                    // string when the text is null or empty. It then moves up through the
                    // character codes until it reaches one that is neither in the text nor a
                    // control character. For "abc", a pick of 'b' steps past 'c' and returns 'd'.
                    // With null or empty text only control characters are excluded, so the picked
                    // GUID character, a hex digit or '-', comes back as it is.
                    check = HStext;
                    if (check == null || check.Length == 0)
                        check = Guid.NewGuid().ToString();
                    int rndIndex;
                    {
                        // random0to1 can return exactly 1, which would give an index equal to the
                        // length; Math.Min pulls it back to the last character.
                        rndIndex = (int)(DOUBLE.random0to1() * (1.0 * check.Length));
                        rndIndex = Math.Min(rndIndex, check.Length - 1);
                        var rndChar = check.ToCharArray()[rndIndex];
                        var hai = rndChar;
                        while ((HStext != null && HStext.IndexOf(hai) != -1) || char.IsControl(hai))
                        {
                            hai++;
                            continue;
                        }
                        return hai;
                    }
                }
            }
            /// <summary>
            /// Splits HStext at every strB that is not inside a region opened and closed by strA,
            /// keeping strA itself in the pieces. For a,"b,c",d with strA the double quote and strB
            /// the comma, the result is a, "b,c" and d. Outside separators are first replaced by a
            /// character absent from the text, and the whole text is then split on that character.
            /// </summary>
            public static string[] textTOarrAB(string HStext, string strA, string strB)
            {
                int sx;
                char deliCh = notHASstring(HStext);
                string deliText = deliCh.ToString();

                string work = HStext;

                bool flag = false;//ＡBで挟まれていて、ＡＢの置き換えをしない領域かどうか
                // Each position is tested for strA before strB, and every strA found flips the
                // protected flag, so an unmatched opening strA protects the rest of the text. When
                // strB is longer than one character the replacement shortens work, and the scan
                // continues over the shortened text.
                for (sx = 0; sx <= work.Length - 1; sx++)
                {
                    //strAを見つけたら、置き換えない領域であることをフラグに立てる
                    if (sx + strA.Length <= work.Length && work.Substring(sx, strA.Length).Equals(strA) == true) flag = !flag;

                    //置き換えない領域でないとき
                    if (sx + strB.Length <= work.Length && work.Substring(sx, strB.Length).Equals(strB) == true && flag == false)
                    {

                        ///strBを差し替え
                        work = work.Substring(0, sx) + deliText + work.Substring(sx + strB.Length);
                    }




                }
                // StringSplitOptions.None keeps empty pieces, so leading, trailing or adjacent
                // separators produce empty strings.
                return work.Split(new string[] { deliText }, StringSplitOptions.None);

            }
            /// <param name="KUGIRI">,</param>
            public static string[][] textTOjagarr(string HStext, string KUGIRI)
            {
                string[][] ret = null;
                // Rows end only at CRLF, so text using bare LF stays one row, and a trailing CRLF
                // yields a last row holding a single empty cell. Cells are split on KUGIRI with no
                // quoting, so a separator inside a value splits it.
                string[] tatesuji = HStext.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                ret = new string[tatesuji.Length][];
                for (int i = 0; i <= tatesuji.Length - 1; i++)
                {
                    ret[i] = tatesuji[i].Split(new string[] { KUGIRI }, StringSplitOptions.None);
                }
                return ret;
            }
            /// <summary>
            /// 引数の結合
            /// </summary>
            public static string[] arrjoint(string[] arrA, string[] arrB)
            {
                // Null arguments count as empty, so arrjoint(null, null) returns an empty array;
                // arrA's elements come first.
                if (arrA == null) arrA = new string[0];
                if (arrB == null) arrB = new string[0];
                string[] ret = new string[arrA.Length + arrB.Length];
                int crnt;

                for (crnt = 0; crnt <= arrA.Length - 1; crnt++) ret[crnt] = arrA[crnt];
                for (crnt = 0; crnt <= arrB.Length - 1; crnt++) ret[arrA.Length + crnt] = arrB[crnt];

                return ret;
            }
            /// <summary>
            /// Removes duplicates by using the strings as dictionary keys and returning the key
            /// collection. A null element makes ContainsKey throw ArgumentNullException.
            /// </summary>
            public static string[] arrdbldelete(string[] arrA)
            {
                string[] ret;

                int crnt;
                Dictionary<string, int> lst = new Dictionary<string, int>();
                for (crnt = 0; crnt <= arrA.Length - 1; crnt++)
                {
                    if (lst.ContainsKey(arrA[crnt]) == false) lst.Add(arrA[crnt], 0);
                }
                ret = new string[lst.Keys.Count];
                lst.Keys.CopyTo(ret, 0);

                return ret;
            }
            /// <summary>
            /// Returns the elements that differ from HSdeletetext, in order. Null elements are
            /// first rewritten to "" inside the caller's own array, and a null HSdeletetext counts
            /// as "". With null or "" as HSdeletetext, both nulls and empty strings are removed,
            /// and afterwards the input array holds no nulls.
            /// </summary>
            public static string[] arrstringdelete(string[] arrA, string HSdeletetext)
            {
                string[] ret;

                int del = 0;
                Dictionary<int, string> templist = new Dictionary<int, string>();
                for (del = 0; del <= arrA.Length - 1; del++)
                {
                    if (HSdeletetext == null) HSdeletetext = "";
                    if (arrA[del] == null) arrA[del] = "";
                    if (arrA[del].Equals(HSdeletetext) == false) templist.Add(templist.Count, arrA[del]);
                }
                ret = new string[templist.Count];
                // templist keys run 0, 1, 2 and so on in insertion order, so walking them until a
                // key is missing copies the kept elements in their original order.
                for (del = 0; templist.ContainsKey(del); del++)
                {
                    ret[del] = templist[del];
                }
                return ret;
            }
            //圧縮システム
            public static string GrammetCompression_Reverse(string HStext)
            {
                // Undoes GrammarCompression. The first character is the substitute, the next two
                // are the pair it replaced, and in the remainder every substitute is expanded back
                // into the pair, so "yabyyyx" becomes "abababx". This relies on the substitute
                // never occurring in the original text, which notHASstring guarantees when
                // compressing.
                string hai = HStext.Substring(0, 1);
                string moto = HStext.Substring(1, 2);
                return HStext.Substring((hai + moto).Length).Replace(hai, moto);
            }
            /// <summary>
            /// Replaces the most frequent two-character pair with one character not found in the
            /// text, and puts that character and the pair in front so GrammetCompression_Reverse
            /// can restore the text. Pairs are counted only at even offsets 0, 2, 4 and so on, but
            /// the replacement hits every occurrence. For "abababx" the pair "ab" counts 3, and
            /// with 'y' as the chosen character the output is "yabyyyx". The output is shorter than
            /// the input only when the pair occurs more than three times.
            /// </summary>
            public static string GrammarCompression(string HStext)
            {
                Dictionary<string, int> cntdic = new Dictionary<string, int>();
                for (int i = 0; i <= HStext.Length - 1; i += 2)
                {
                    string pair;
                    try
                    {
                        pair = HStext.Substring(i, 2);
                        // Substring throws when only one character is left, so an odd final
                        // character ends the count through the catch.
                        if (pair.Length != 2) break;
                    }
                    catch { break; }
                    if (cntdic.ContainsKey(pair) == false) cntdic[pair] = 1; else cntdic[pair] = cntdic[pair] + 1;
                }
                //最も多く出現する２文字
                string saihin = "";
                string[] keyarr = new string[cntdic.Count];
                cntdic.Keys.CopyTo(keyarr, 0);
                int maxcount = 0;
                // The strict < keeps, among pairs tied at the top count, the first one in key
                // enumeration order.
                for (int i = 0; i <= keyarr.Length - 1; i++)
                {
                    if (maxcount < cntdic[keyarr[i]])
                    {
                        saihin = keyarr[i];
                        maxcount = cntdic[keyarr[i]];
                    }
                }
                // The substitute comes from notHASstring, so it does not occur in the input, and
                // every occurrence in the output stands for the pair.
                string hai = notHASstring(HStext).ToString();
                return hai + saihin + HStext.Replace(saihin, hai);
            }
            /// <summary>
            /// Builds a notice in five languages around appname.str(), writes it into obj's
            /// language fields and returns obj.str() of the filled object.
            /// </summary>
            public static string AnnounseTheTransition(languagestring obj)
            {
                languagestring appname = obj;
                obj.Japanese = "本ソフトウェアは、新作アプリ「" + appname.str() + "」の配布開始に伴い、アップデートを終了いたします。本ソフトウェアの機能は新作アプリに含まれておりますので、お早めに新作アプリをダウンロードしてください\r\n上記サイトのダウンロードサイトを開きますか？";
                obj.English = "This software will no longer be updated with the start of distribution of the new application “" + appname.str() + "”. The functions of this software are included in the new application, so please download the new application as soon as possible.";
                obj.ChineseSimplified = "随着新应用程序“ " + appname.str() + "”开始分发，该软件将不再更新。该软件的功能包含在新应用程序中，因此请尽快下载新应用程序。";
                obj.ChineseTraditional = "隨著新應用程序“ " + appname.str() + "”開始分發，該軟件將不再更新。該軟件的功能包含在新應用程序中，因此請盡快下載新應用程序。";
                obj.Spain = "Este software ya no se actualizará con el inicio de la distribución de la nueva aplicación “" + appname.str() + "”. Las funciones de este software están incluidas en la nueva aplicación, así que descargue la nueva aplicación lo antes posible.";
                return obj.str();
            }
            /// <summary>
            /// UI text table. The const fields are fixed Japanese strings, plus a few parenthesised
            /// English labels. Each method returns a new languagestring with one text per language,
            /// in some cases with its arguments spliced in, so callers can change the returned
            /// object without affecting other calls.
            /// </summary>
            public static class LANGUAGE
            {
                public const string 作成しますか = "作成しますか？";
                public const string パーセントエネルギーによる算出結果 = "％による算出結果";
                public const string 脂肪と炭水化物 = "脂肪と炭水化物";
                public const string 残り時間およそ = "残り時間およそ";
                public const string 下記の通り保存します = "下記の通り保存します";
                public const string 適切な値が入力されていません = "適切な値が入力されていません";
                public const string gあたり = "gあたり";
                public const string 区切り = "区切り";
                public const string 広告を再生して続行しますか = "広告を再生して続行しますか？";
                public const string 日常食混合たんぱく質の利用効率 = "日常食混合たんぱく質の利用効率";
                public const string 加算 = "加算";
                public const string 体験版のため期限に達しました = "体験版のため期限に達しました";
                public const string ダミーデータを作成しますか = "ダミーデータを作成しますか？";
                public const string 食材と食材の比較 = "食材と食材の比較";
                public const string 体験版として続行 = "体験版として続行";
                public const string 上書登録 = "上書登録";
                public const string 続行しますか = "続行しますか";
                public const string 保存先を選択してください = "保存先を選択してください";
                public const string 新規登録 = "新規登録";
                public const string 複数のレコードに同一のデータを保存しようとしました = "複数のレコードに同一のデータを保存しようとしました";
                public const string ライセンスキーが違います = "ライセンスキーが違います";
                public const string 上記URLからライセンスキーを入手して下記の欄に入力を上記時刻までに行ってください = "上記URLからライセンスキーを入手して、下記の欄に入力を、上記時刻までに行ってください";
                public const string ワンタイムパスワードを発行できません = "ワンタイムパスワードを発行できません";
                public const string この行はありません = "この行はありません";
                public const string 広告を再生したことによる機能制限の解除期間が終了しました = "広告を再生したことによる機能制限の解除期間が終了しました";
                public const string 上記コードは下記のアプリをダウンロード起動して表示される画面に入力して使います = "上記コードは、下記のアプリをダウンロード・起動して表示される画面に入力して使います。";
                public const string 広告を再生したため機能制限を解除しております = "広告を再生したため機能制限を解除しております";
                public const string 復号に失敗しました = "復号に失敗しました";
                public const string パスワードを入力してください = "パスワードを入力してください";
                public const string 無期限 = "無期限";
                public const string 閉じる = "閉じる";
                public const string アプリを閉じる = "アプリを閉じる";
                public const string ライセンスキーを購入して続行 = "ライセンスキーを購入して続行";
                public const string 体験版製品版は終了 = "体験版および製品版の有効期限は終了しました";
                public const string ファイル名を指定してください = "ファイル名を指定してください";
                public const string 広告を表示して続行 = "広告を表示して続行";
                public const string 暗号文とみなして復号しますか = "暗号文とみなして復号しますか？";
                public const string bicycling = "(bicycling)";
                public const string conditioning_exercise = "(conditioning exercise)";
                public const string dancing = "(dancing)";
                public const string fishing_and_hunting = "(fishing and hunting)";
                public const string home_activities = "(home activities)";
                public const string home_repair = "(home repair)";
                public const string inactivity_quiet_light = "(inactivity quiet/light)";
                public const string lawn_and_garden = "(lawn and garden)";
                public const string miscellaneous = "(miscellaneous)";
                public const string music_playing = "(music playing)";
                public const string occupation = "(occupation)";
                public const string religious_activities = "(religious activities)";
                public const string running = "(running)";
                public const string self_care = "(self care)";
                public const string sexual_ctivity = "(sexual activity)";
                public const string sports = "(sports)";
                public const string transportation = "(transportation)";
                public const string volunteer_activities = "(volunteer activities)";
                public const string walking = "(walking)";
                public const string winter_activities = "(winter activities)";
                public const string サッサと楽に手すりや壁につかまらずに昇れる = "サッサと楽に，手すりや壁につかまらずに昇れる";
                public const string _1から2回程度 = "1～2回程度";
                public const string _10から20秒程度 = "10～20秒程度";
                public const string _10kg程度 = "10kg程度";
                public const string _10分以上 = "10分以上";
                public const string _1時間以上 = "1時間以上";
                public const string _20から40分程度 = "20～40分程度";
                public const string _3から4回以上 = "3～4回以上";
                public const string _3から5分程度 = "3～5分程度";
                public const string _30cm程度 = "30cm程度";
                public const string _30秒以上 = "30秒以上";
                public const string _5から10分程度 = "5～10分程度";
                public const string _50cm程度 = "50cm程度";
                public const string _5kg程度 = "5kg程度";
                public const string caution_慎重な検討を要する = "caution:慎重な検討を要する";
                public const string caution_慎重な検討を要する_Ｑ１と５と６の回答に注意されたい = "caution:慎重な検討を要する。Ｑ１・５・６の回答に注意されたい。";
                public const string caution_慎重な検討を要するメタボリックシンドローム = "caution:慎重な検討を要する\uFEFFメタボリックシンドローム";
                public const string caution_被測定者の状態により慎重な検討を要する = "caution:被測定者の状態により、慎重な検討を要する。";
                public const string この年齢ではこの質問に答える必要はありません_答えるべき質問がありません_ = "この年齢では、この質問に答える必要はありません（答えるべき質問がありません）";
                public const string シャツの前ボタンを掛けたり外したりできますか = "シャツの前ボタンを，掛けたり外したりできますか";
                public const string ただいま体験版として動作しております = "ただいま体験版として動作しております\uFEFF";
                public const string できない = "できない";
                public const string どれくらいの重さの荷物なら10m運べますか = "どれくらいの重さの荷物なら，10m運べますか";
                public const string どれくらいの幅の溝だったらとび越えられますか = "どれくらいの幅の溝だったら，とび越えられますか";
                public const string バスや電車に乗ったとき立っていられますか = "バスや電車に乗ったとき，立っていられますか";
                public const string メタボリックシンドローム = "メタボリックシンドローム";
                public const string メタボリックシンドローム有酸素運動の目標心拍数 = "メタボリックシンドローム\uFEFF有酸素運動の目標心拍数";
                public const string ゆっくりなら手すりや壁につかまらずに昇れる = "ゆっくりなら，手すりや壁につかまらずに昇れる";
                public const string 何かにつかまれば立ったままできる = "何かにつかまれば立ったままできる";
                public const string 何にもつかまらないで立ったままできる = "何にもつかまらないで立ったままできる";
                public const string 階段をどのようにして昇りますか = "階段をどのようにして昇りますか";
                public const string 休まないでどれくらい走れますか = "休まないで，どれくらい走れますか";
                public const string 休まないでどれくらい歩けますか = "休まないで，どれくらい歩けますか";
                public const string 距離_単位 = "距離・単位";
                public const string 仰向けに寝た姿勢から手を使わないで上体だけを起こせますか = "仰向けに寝た姿勢から，手を使わないで，上体だけを起こせますか";
                public const string 座らないとできない = "座らないとできない";
                public const string 採用する記録 = "採用する記録";
                public const string 手すりや壁につかまらないと昇れない = "手すりや壁につかまらないと昇れない";
                public const string 手を使わずに立ち上がれる = "手を使わずに立ち上がれる";
                public const string 手を床についてなら立ち上がれる = "手を床についてなら立ち上がれる";
                public const string 種目名 = "種目名";
                public const string 重い布団でも楽にできる = "重い布団でも楽にできる";
                public const string 慎重な検討を要するＱ１と５と６の回答に注意されたい = "慎重な検討を要する。Ｑ１・５・６の回答に注意されたい。";
                public const string 新体力テスト = "新体力テスト";
                public const string 正座の姿勢からどのようにして立ち上がれますか = "正座の姿勢からどのようにして，立ち上がれますか";
                public const string 走れない = "走れない";
                public const string 注意事項 = "注意事項";
                public const string 吊革や手すりにつかまれば立っていられる = "吊革や手すりにつかまれば立っていられる";
                public const string 日常生活活動テスト = "日常生活活動テスト";
                public const string 入力欄 = "入力欄";
                public const string 発車や停車の時以外は何にもつかまらずに立っていられる = "発車や停車の時以外は何にもつかまらずに立っていられる";
                public const string 被測定者の状態により慎重な検討を要する = "被測定者の状態により、慎重な検討を要する。";
                public const string 布団の上げ下ろしができますか = "布団の上げ下ろしができますか";
                public const string 片手でもできる = "片手でもできる";
                public const string 毛布や軽い布団ならできる = "毛布や軽い布団ならできる";
                public const string 目を開けて片足で何秒くらい立っていられますか = "目を開けて片足で，何秒くらい立っていられますか";
                public const string 有酸素運動のメニュー作成 = "有酸素運動のメニュー作成";
                public const string 有酸素運動の目標心拍数 = "有酸素運動の目標心拍数";
                public const string 立ったままでズボンやスカートがはけますか = "立ったままで，ズボンやスカートがはけますか";
                public const string 立っていられない = "立っていられない";
                public const string 両手でゆっくりとならできる = "両手でゆっくりとならできる";
                public const string 両手で素早くできる = "両手で素早くできる";
                public const string BMIの計算と逆算 = "BMIの計算と逆算";
                public const string 痩せすぎ = "痩せすぎ";
                public const string 痩せぎみ = "痩せぎみ";
                public const string 普通体重 = "普通体重";
                public const string 過体重_前肥満 = "過体重（前肥満）";
                public const string 肥満_１度 = "肥満（１度）";
                public const string 肥満_２度 = "肥満（２度）";
                public const string 肥満_３度 = "肥満（３度）";
                public const string 有酸素運動 = "有酸素運動";
                public const string 妊婦および授乳婦のエネルギー付加量 = "妊婦および授乳婦のエネルギー付加量";
                public const string 小児のエネルギー蓄積量 = "小児のエネルギー蓄積量";
                public const string たんぱく質蓄積量_小児 = " たんぱく質蓄積量（小児）";
                public const string 維持必要量の授乳婦における付加量 = "維持必要量の授乳婦における付加量";
                public const string 基本情報 = "基本情報";
                public const string 栄養成分を表示 = "栄養成分を表示";
                public const string 食事摂取基準が記録されているファイルを選択してください = "食事摂取基準が記録されているファイルを選択してください";
                public const string パスワードが違います = "パスワードが違います";
                public const string 上記の通り書き込みますか = "上記の通り書き込みますか？";
                public const string 運動 = "運動";
                public const string 同じ時間安静にしたときの消費カロリー = "同じ時間安静にしたときの消費カロリー";
                public const string 比較 = "比較";
                public const string 広告の表示終了後再度クリックしてください = "広告の表示終了後再度クリックしてください";
                public const string 広告を再生しますか = "広告を再生しますか？";
                public const string 有料ライセンスを購入すると広告を再生することなく機能制限を解除します = "有料ライセンスを購入すると広告を再生することなく機能制限を解除します";
                public const string この広告は現在再生することができません = "この広告は現在再生することができません";
                public const string 広告を再生することにより一定時間本アプリは有料版ライセンス購入時と同じ動作をします = "広告を再生することにより、一定時間、本アプリは有料版ライセンス購入時と同じ動作をします";
                public const string 広告を再生したため一定時間本アプリは有料版ライセンス購入時と同じ動作をしています_残り時間は下記の通り = "広告を再生したため、一定時間本アプリは有料版ライセンス購入時と同じ動作をしています。残り時間は下記の通り";
                public const string ライセンスあり = "ライセンスあり";
                public const string パスワードが一致しません = "パスワードが一致しません";
                public const string 選択されていません = "選択されていません";
                public const string 保存されているデータと入力されているデータが異なります_続行しますか = "保存されているデータと入力されているデータが異なります。続行しますか？";
                public const string 中止しました = "中止しました";
                public const string 番号が特定できませんでした = "番号が特定できませんでした";
                public const string データがありません = "データがありません";
                public const string 損切り = "損切り";
                public const string トレール幅 = "トレール幅";
                public const string 利食い = "利食い";
                public const string スプレッド = "スプレッド";
                public const string 失敗しました = "失敗しました";
                public const string 目標 = "目標";
                public const string 保存結果は下記の通りです = "保存結果は下記の通りです";
                public const string 広告を再生して続行します_メニューは広告の再生が終わるまで使用できません = "広告を再生して続行します。メニューは広告の再生が終わるまで使用できません。";
                public const string 広告を再生するとX日間有効の無料版ライセンスが無料で入手できます = "Ad:広告を再生すると、X日間有効の無料版ライセンスが無料で入手できます";
                public const string 無料版ライセンスを入手できます = "Free license:無料版ライセンスを入手できます。";
                public const string 有料版ライセンスを購入できます無料版ライセンスを入手し期待通りに動作することを確認してから購入してください = "Paid license:有料版ライセンスを購入できます。無料版ライセンスを入手し、期待通りに動作することを確認してから購入してください";
                public static languagestring 本ソフトウェアは新作アプリの配布開始に伴いアップデートを終了いたします_本ソフトウェアの機能は新作アプリに含まれておりますのでお早めに新作アプリをダウンロードしてください()
                {
                    return new languagestring()
                    {
                        Japanese = "本ソフトウェアは、新作アプリの配布開始に伴い、アップデートを終了いたします。本ソフトウェアの機能は新作アプリに含まれておりますので、お早めに新作アプリをダウンロードしてください",
                        English = "Updates for this software will end with the start of distribution of new apps. The functions of this software are included in the new app, so please download the new app as soon as possible.",
                        ChineseSimplified = "该软件的更新将随着新应用程序的分发开始而结束。 该软件的功能已包含在新版App中，请尽快下载新版App。",
                        ChineseTraditional = "該軟件的更新將隨著新應用程序的分發開始而結束。 該軟件的功能已包含在新版App中，請盡快下載新版App。",
                        Spain = "Las actualizaciones de este software finalizarán con el inicio de la distribución de nuevas aplicaciones. Las funciones de este software están incluidas en la nueva aplicación, así que descargue la nueva aplicación lo antes posible."
                    };
                }
                /// <summary>
                /// One of the few entries that also sets portuguese and polski.
                /// </summary>
                public static languagestring 製品版を購入しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "製品版を購入しますか？",
                        English = "Do you want to buy the Product version?",
                        ChineseSimplified = "您要购买产品版本吗？",
                        ChineseTraditional = "您要購買產品版本嗎？",
                        Spain = "¿Quieres comprar la versión del producto?",
                        portuguese = "Quer comprar a versão do produto?",
                        polski = "Chcesz kupić wersję produktu? "
                    };
                }
                /// <summary>
                /// Builds two halves of a phrase for five languages: the lead-in such as "When 1Lot
                /// =" in ret, and uunit followed by closing punctuation in ret_atai. The flag picks
                /// which half is returned; the other half is discarded.
                /// </summary>
                public static languagestring いちLotがxxのとき(string uunit, bool leftTRUErightFALSE)
                {
                    languagestring ret = new languagestring();
                    languagestring ret_atai = new languagestring();
                    ret.Japanese = "１Ｌｏｔ＝";
                    ret_atai.Japanese = uunit + "のとき、";
                    ret.English = "When 1Lot =";
                    ret_atai.English = uunit + ",";
                    ret.ChineseTraditional = "當1手 = ";
                    ret_atai.ChineseTraditional = uunit + "、";
                    ret.ChineseSimplified = "当1手 = ";
                    ret_atai.ChineseSimplified = uunit + "、";
                    ret.Spain = "Cuando 1 lote =";
                    ret_atai.Spain = uunit + ",";
                    if (leftTRUErightFALSE) return ret;
                    return ret_atai;
                }
                /// <summary>
                /// Also fills portuguese, which most entries leave unset.
                /// </summary>
                public static languagestring 体験版では広告をロードします_広告の再生が完了したとき_メニューの使用ができるようになります()
                {
                    return new languagestring() { Japanese = "体験版では、広告をロードします。広告の再生が完了したとき、メニューの使用ができるようになります。", English = "The trial version loads the ad. The menu will be available when the ad finishes playing.", ChineseSimplified = "试用版会加载广告。广告播放完毕后，该菜单将可用。", ChineseTraditional = "試用版會加載廣告。廣告播放完畢後，該菜單將可用。", Spain = "La versión de prueba carga el anuncio.El menú estará disponible cuando el anuncio termine de reproducirse.", portuguese = "A versão de teste carrega o anúncio. O menu estará disponível quando o anúncio terminar de ser reproduzido." };
                }
                public static languagestring 本ソフトウェアは体験版です解除コード購入時上記の文字列を利用者連絡欄に入力しライセンスキーは下記の欄に入力してください()
                {
                    return new languagestring() { Japanese = "本ソフトウェアは体験版です。解除コード購入時、上記の文字列を「A」（利用者連絡欄）に入力し、ライセンスキーは下記の欄に入力してください。", English = "This software is a trial version.When purchasing the unlock code, enter the above character string in「利用者連絡欄」 (user contact field) and enter the license key in the field below.", ChineseSimplified = "该软件是试用版。购买解锁码时，请在「利用者連絡欄」（用户联系字段）中输入上述字符串，然后在下面的字段中输入许可证密钥。", ChineseTraditional = "該軟件是試用版。購買解鎖碼時，請在「利用者連絡欄」（用戶聯繫字段）中輸入上述字符串，然後在下面的字段中輸入許可證密鑰。", Spain = "Este software es una versión de prueba.Cuando compre el código de desbloqueo, ingrese la cadena de caracteres anterior en 「A」 (campo de contacto del usuario) e ingrese la clave de licencia en el campo a continuación." };
                }
                public static languagestring 本ソフトウェアの解除コード入力は上記の日時まで可能ですただし上記の日時以降は新しい体験版ソフトウェアを無料で入手してください()
                {
                    return new languagestring() { Japanese = "本ソフトウェアの解除コード入力は、上記の日時まで可能です。ただし、上記の日時以降は、新しい体験版ソフトウェアを無料で入手してください。", English = "You can enter the unlock code for this software until the above date and time. However, after the above date and time, please get the new trial software for free.", ChineseSimplified = "您可以输入软件的解锁代码，直到上述日期和时间为止。但是，在上述日期和时间之后，请免费获得新的试用版软件。", ChineseTraditional = "您可以輸入軟件的解鎖代碼，直到上述日期和時間為止。但是，在上述日期和時間之後，請免費獲得新的試用版軟件。", Spain = "Puede ingresar el código de desbloqueo de este software hasta la fecha y hora anteriores. Sin embargo, después de la fecha y hora anteriores, obtenga el nuevo software de prueba de forma gratuita." };
                }
                /// <summary>
                /// chumon is a single double-quote character, written as a doubled quote inside a
                /// verbatim literal; it replaces each ☆ in the English and Spanish texts.
                /// </summary>
                public static languagestring 新体力テスト免責()
                {
                    string chumon = @"""";
                    return new languagestring()
                    {
                        Japanese = @"本ソフトウェアは、だん性の方々に女性より長い距離を走らせる及び歩かせる事をあおるかのような表現がありますが、だん性の方々を差別する意図はツボッシーにはありません。この表現は、日本国文部科学省が作成した「新体力テスト」によって定められた距離に準拠するものです。日本国文部科学省に、だん性の方々を差別する意図があるか否かは、ツボッシーでは把握しておりません。日本国文部科学省までお問い合せください。",
                        English = @"This software has the expression as if it were As if ☆Encourage walking/ running longer distances than women because they are men☆.However, Solridor has no intention of discriminating against men.This expression complies with the distance specified by the ☆new physical fitness test☆ created by the Japanese Ministry of Education, Culture, Sports, Science and Technology.We do not know whether the Ministry of Education, Culture, Sports, Science and Technology of Japan intends to discriminate against men.Please contact the Japanese Ministry of Education, Culture, Sports, Science and Technology."
                        .Replace("☆", chumon),
                        ChineseSimplified = @"该软件的表达方式好像是“鼓励，因为她们是男人，所以走路 / 跑步的距离要比女士长”。但是，Solridor无意歧视男人。此表达式符合日本教育，文化，体育，科学和技术省制定的“新体能测验”指定的距离。我们不知道日本教育，文化，体育，科学和技术部是否打算歧视男人。请联系日本教育，文化，体育，科学和技术部。",
                        ChineseTraditional = @"該軟件的表達方式好像是“鼓勵，因為她們是男人，所以走路 / 跑步的距離要比女士長”。但是，Solridor無意歧視男人。此表達式符合日本教育，文化，體育，科學和技術省制定的“新體能測驗”指定的距離。我們不知道日本教育，文化，體育，科學和技術部是否打算歧視男人。請聯繫日本教育，文化，體育和科學技術省。",
                        Spain = @"Este software tiene la expresión como si fuera Como si ☆Anímate a caminar / correr distancias más largas que las mujeres porque son hombres☆.Sin embargo, Solridor no tiene la intención de discriminar a los hombres.Esta expresión cumple con la distancia especificada por el ☆nuevo examen de aptitud física☆ creado por el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón.No sabemos si el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón tiene la intención de discriminar a los hombres.Póngase en contacto con el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón."
                        .Replace("☆", chumon)
                    };
                }
                public static languagestring ダイエット()
                {
                    return new languagestring()
                    {
                        Japanese = "ダイエット",
                        English = "Diet",
                        ChineseSimplified = "饮食",
                        ChineseTraditional = "飲食",
                        Spain = "dieta"
                    };
                }
                public static languagestring クラシックモード()
                {
                    return new languagestring()
                    {
                        Japanese = "クラシックモード",
                        English = "Classic Mode",
                        ChineseSimplified = "经典模式",
                        ChineseTraditional = "經典模式",
                        Spain = "Modo clásico",
                    };
                }
                public static languagestring 転記()
                {
                    return new languagestring()
                    {
                        Japanese = "転記",
                        English = "copy",
                        ChineseSimplified = "过帐",
                        ChineseTraditional = "過帳",
                        Spain = "Publicar"
                    };
                }
                public static languagestring 安静時消費カロリーを含める()
                {
                    return new languagestring()
                    {
                        Japanese = "安静時消費カロリーを含める",
                        English = "Includes calories burned at rest",
                        ChineseSimplified = "包括休息时燃烧的卡路里",
                        ChineseTraditional = "包括休息時燃燒的卡路里",
                        Spain = "Incluye calorías quemadas en reposo",
                    };
                }




                public static languagestring 安静時消費カロリーを含めない()
                {
                    return new languagestring()
                    {
                        Japanese = "安静時消費カロリーを含めない",
                        English = "Not Includes calories burned at rest",
                        ChineseSimplified = "不包括休息时燃烧的卡路里",
                        ChineseTraditional = "不包括休息時燃燒的卡路里",
                        Spain = "No incluye las calorías quemadas en reposo.",
                    };
                }
                public static languagestring 目標消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "目標消費カロリー",
                        English = "Target calorie consumption",
                        ChineseSimplified = "目标卡路里消耗",
                        ChineseTraditional = "目標卡路里消耗",
                        Spain = "Consumo de calorías objetivo",
                    };
                }
                public static languagestring 目標消費カロリーとの割合()
                {
                    return new languagestring()
                    {
                        Japanese = "目標消費カロリーとの割合",
                        English = "Ratio with target calorie consumption",
                        ChineseSimplified = "与目标卡路里消耗量的比率",
                        ChineseTraditional = "與目標卡路里消耗量的比率",
                        Spain = "Relación con el consumo de calorías objetivo",
                    };
                }
                public static languagestring 一時間あたり消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "１時間あたり消費カロリー",
                        English = "Calories burned per hour",
                        Spain = "Calorías quemadas por hora",
                        ChineseSimplified = "每小时消耗的卡路里",
                        ChineseTraditional = "每小時消耗的卡路里",
                    };
                }
                public static languagestring 安静時消費カロリー()
                {
                    return new languagestring()
                    {
                        English = "Calories burned at rest",
                        Japanese = "安静時消費カロリー",
                        ChineseTraditional = "休息時消耗的卡路里",
                        ChineseSimplified = "休息时消耗的卡路里",
                        Spain = "Calorías quemadas en reposo"
                    };
                }

                public static languagestring 広告を視聴しないで続行()
                {
                    return new languagestring()
                    {
                        Japanese = "広告を視聴しないで続行",
                        English = "Continue without watching ads",
                        ChineseSimplified = "继续观看广告",
                        ChineseTraditional = "繼續觀看廣告",
                        Spain = "Continuar sin mirar anuncios",
                    };
                }
                public static languagestring 推定平均必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "推定平均必要量",
                        English = "Estimated average requirement",
                        ChineseSimplified = "估计平均需求",
                        ChineseTraditional = "估計平均需求",
                        Spain = "Requisito promedio estimado",
                    };
                }
                public static languagestring 新しいAを追加する場合は何も選択しないで文字列を入力してください(string A)
                {
                    return new languagestring()
                    {
                        Japanese = "新しい" + A + "を追加する場合は何も選択しないで文字列を入力してください",
                        English = "If you want to add a new " + A + ", do not select anything and enter the string",
                        ChineseSimplified = "如果要添加新" + A + "，请不要选择任何内容并输入字符串",
                        ChineseTraditional = "如果要添加新" + A + "，請不要選擇任何內容並輸入字符串",
                        Spain = "Si desea agregar una nueva " + A + ", no seleccione nada e ingrese la cadena"
                    };
                }
                public static languagestring 使用する値を選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "使用する値を選択してください",
                        English = "Please select a value to use",
                        ChineseSimplified = "请选择一个要使用的值",
                        ChineseTraditional = "請選擇一個要使用的值",
                        Spain = "Seleccione un valor para usar",
                    };
                }
                public static languagestring 胎児の成長_体重増加_のための１日当たり必要量であるため現在の体重を乗算しない()
                {
                    return new languagestring()
                    {
                        Japanese = "胎児の成長（体重増加）のための１日当たり必要量であるため、現在の体重を乗算しない",
                        English = "No multiply current weight, as this is the amount needed (per day) for fetal growth (weight gain)",
                        ChineseSimplified = "不增加当前体重，因为这是胎儿成长（体重增加）所需的（每天）数量",
                        ChineseTraditional = "不增加當前體重，因為這是胎兒成長（體重增加）所需的（每天）數量",
                        Spain = "No multiplique el peso actual, ya que esta es la cantidad necesaria (por día) para el crecimiento fetal (aumento de peso)",
                    };
                }
                public static languagestring AをBで割ったため現在の体重を乗算しない(string A, string B)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = A + "を" + B + "で割ったものであるため、現在の体重を乗算しない";
                    ret.English = "Because it is " + A + " divided by " + B + ". Do not multiply current weight.";
                    ret.ChineseSimplified = "因为它是" + A + "除以" + B + "　不要乘以当前重量";
                    ret.ChineseTraditional = "因為它是" + A + "除以" + B + "　不要乘以當前重量";
                    ret.Spain = "Porque es " + A + " dividido por " + B + ". No multiplique el peso actual";
                    return ret;
                }
                public static languagestring 新生組織蓄積量()
                {
                    return new languagestring()
                    {
                        Japanese = "新生組織蓄積量",
                        English = "New tissue accumulation",
                        ChineseSimplified = "新组织堆积",
                        ChineseTraditional = "新組織堆積",
                        Spain = "Nueva acumulación de tejido",
                    };
                }
                public static languagestring 良質な動物性たんぱく質におけるたんぱく質維持必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "良質な動物性たんぱく質におけるたんぱく質維持必要量",
                        English = "Protein maintenance requirements for high quality animal proteins.",
                        ChineseSimplified = "高质量动物蛋白的蛋白质维护要求。",
                        ChineseTraditional = "高質量動物蛋白的蛋白質維護要求。",
                        Spain = "Requisitos de mantenimiento de proteínas para proteínas animales de alta calidad.",
                    };
                }
                public static languagestring 体重がどれだけ増えたか_体重増加量_によって増えるため現在の体重を乗算しない(string label_weightplus)
                {
                    return new languagestring()
                    {
                        Japanese = "体重がどれだけ増えたか" + label_weightplus + "によって増えるため現在の体重を乗算しない",
                        English = "This value is not multiplied by the current weight, because it increases depending on how much the weight has increased(" + label_weightplus + ").",
                        ChineseSimplified = "该值不会乘以当前重量，因为它会根据重量增加的多少而增加（" + label_weightplus + "）。",
                        ChineseTraditional = "該值不會乘以當前重量，因為它會根據重量增加的多少而增加（" + label_weightplus + "）。",
                        Spain = "Este valor no se multiplica por el peso actual, ya que aumenta dependiendo de cuánto haya aumentado el peso (" + label_weightplus + ").",
                    };
                }
                public static languagestring Aをたんぱく質とみなして下記の計算をする(string A)
                {
                    return new languagestring()
                    {
                        Japanese = A + "をたんぱく質とみなして、下記の計算をする",
                        English = "Consider " + A + " as protein and perform the following calculation",
                        ChineseSimplified = "将" + A + "视为蛋白质并执行以下计算",
                        ChineseTraditional = "將" + A + "視為蛋白質並執行以下計算",
                        Spain = "Considere " + A + " como proteína y realice el siguiente cálculo",
                    };
                }
                public static languagestring パーセントエネルギー()
                {
                    return new languagestring()
                    {
                        Japanese = "％エネルギー",
                        English = "Percent energy",
                        ChineseSimplified = "能量百分比",
                        ChineseTraditional = "能量百分比",
                        Spain = "Porcentaje de energía",
                    };
                }
                public static languagestring この栄養素の１ｇあたりカロリーは()
                {
                    return new languagestring()
                    {
                        Japanese = "この栄養素の１ｇあたりカロリーは、",
                        English = "Calories per gram of this nutrient are",
                        ChineseSimplified = "每克营养素的热量为",
                        ChineseTraditional = "每克營養素的熱量為",
                        Spain = "Las calorías por gramo de este nutriente son",
                    };

                }
                public static languagestring このレシピの栄養素を下記の人物の食事摂取基準と比べることができます()
                {
                    return new languagestring()
                    {
                        Japanese = "このレシピの栄養素を下記の人物の食事摂取基準と比べることができます",
                        English = "You can compare the nutrients in this recipe to the following dietary intake criteria for person.",
                        ChineseSimplified = "您可以将此食谱中的营养与以下人的饮食摄入标准进行比较。",
                        ChineseTraditional = "您可以將此食譜中的營養與以下人的飲食攝入標准進行比較。",
                        Spain = "Puede comparar los nutrientes en esta receta con los siguientes criterios de ingesta dietética por persona.",
                    };
                }
                public static languagestring 本ソフトウェアは体験版_体験版では広告を視聴かライセンス購入_視聴を中断した場合は_ソフトウェア終了()
                {
                    return new languagestring()
                    {
                        Japanese = "本ソフトウェアは、体験版です。体験版では、広告を視聴していただくか、ライセンスを購入していただきます（広告の視聴を中断した場合は、本ソフトウェアが終了します）。",
                        English = "This software is a trial version. In the trial version, you will have to watch the advertisement or purchase a license (If you stop watching the advertisement, the software will end).",
                        ChineseSimplified = "该软件是试用版。在试用版中，您将必须观看广告或购买许可证（如果停止观看广告，则软件将终止）。",
                        ChineseTraditional = "該軟件是試用版。在試用版中，您將必須觀看廣告或購買許可證（如果停止觀看廣告，則軟件將終止）。",
                        Spain = "Este software es una versión de prueba. En la versión de prueba, tendrá que ver el anuncio o comprar una licencia (si deja de ver el anuncio, el software finalizará).",
                    };
                }
                public static languagestring 上書き保存しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "上書き保存しますか？",
                        English = "Do you want to overwrite the file and save it?",
                        ChineseSimplified = "您要覆盖并保存文件吗？",
                        ChineseTraditional = "您要覆蓋並保存文件嗎？",
                        Spain = "¿Desea sobrescribir el archivo y guardarlo?",
                    };
                }
                public static languagestring 新規保存しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "新規保存しますか？",
                        English = "Do you want to save a new data?",
                        ChineseSimplified = "您要保存新数据吗？",
                        ChineseTraditional = "您要保存新數據嗎？",
                        Spain = "¿Quieres guardar una nueva información ? ",
                    };

                }
                public static languagestring 更新()
                {
                    return new languagestring()
                    {
                        Japanese = "更新",
                        English = "update",
                        ChineseSimplified = "更新",
                        ChineseTraditional = "更新",
                        Spain = "actualizar",
                    };
                }
                public static languagestring 平均()
                {
                    return new languagestring()
                    {
                        Japanese = "平均",
                        English = "average",
                        Spain = "promedio",
                        ChineseSimplified = "平均",
                        ChineseTraditional = "平均",
                    };
                }
                public static languagestring 最小値()
                {
                    return new languagestring()
                    {
                        Japanese = "最小値",
                        English = "minimum value",
                        Spain = "valor mínimo",
                        ChineseSimplified = "最小值",
                        ChineseTraditional = "最小值",
                    };
                }
                public static languagestring 最大値()
                {
                    return new languagestring()
                    {
                        Japanese = "最大値",
                        English = "Maximum value",
                        Spain = "Valor máximo",
                        ChineseSimplified = "最大值",
                        ChineseTraditional = "最大值",
                    };
                }
                public static languagestring 分散()
                {
                    return new languagestring()
                    {
                        Japanese = "分散",
                        English = "dispersion",
                        Spain = "dispersion",
                        ChineseSimplified = "分散",
                        ChineseTraditional = "分散",
                    };
                }
                public static languagestring 標準偏差()
                {
                    return new languagestring()
                    {
                        Japanese = "標準偏差",
                        English = "standard deviation",
                        Spain = "desviación estándar",
                        ChineseSimplified = "标准偏差",
                        ChineseTraditional = "標準偏差",
                    };
                }

                public static languagestring 歪度()
                {
                    return new languagestring()
                    {
                        Japanese = "歪度",
                        English = "skewness",
                        Spain = "asimetría",
                        ChineseSimplified = "偏度",
                        ChineseTraditional = "偏度",
                    };
                }
                public static languagestring 尖度()
                {
                    return new languagestring()
                    {
                        Japanese = "尖度",
                        English = "kurtosis",
                        Spain = "curtosis",
                        ChineseSimplified = "峰度",
                        ChineseTraditional = "峰度",
                    };
                }
                public static languagestring 測定開始()
                {
                    return new languagestring()
                    {
                        Japanese = "測定開始",
                        English = "Start measuring",
                        ChineseSimplified = "开始测量",
                        ChineseTraditional = "開始測量",
                        Spain = "Empezar a medir"
                    };
                }
                public static languagestring この食品の栄養素を表示()
                {
                    return new languagestring()
                    {
                        English = "Show nutrients in this food",
                        Japanese = "この食品の栄養素を表示",
                        ChineseSimplified = "在这种食物中显示营养",
                        ChineseTraditional = "在這種食物中顯示營養",
                        Spain = "Mostrar nutrientes en este alimento",
                    };
                }

                public static languagestring この料理の栄養素を表示()
                {
                    return new languagestring()
                    {
                        English = "Show nutrients in this dish",
                        Japanese = "この料理の栄養素を表示",
                        ChineseSimplified = "在这道菜中显示营养",
                        ChineseTraditional = "在這道菜中顯示營養",
                        Spain = "Mostrar nutrientes en este plato",
                    };
                }
                public static languagestring 変更()
                {
                    return new languagestring()
                    {
                        Japanese = "変更",
                        English = "Change",
                        ChineseSimplified = "更改",
                        ChineseTraditional = "更改",
                        Spain = "Cambio"
                    };
                }
                public static languagestring 入力終了()
                {
                    return new languagestring()
                    {
                        Japanese = "入力終了",
                        English = "End of input",
                        ChineseSimplified = "输入结束",
                        ChineseTraditional = "輸入結束",
                        Spain = "Fin de la entrada"
                    };
                }
                public static languagestring 身体活動によるカロリー消費を考慮する場合()
                {
                    return new languagestring()
                    {
                        Japanese = "身体活動によるカロリー消費を考慮する場合",
                        English = "Considering calorie consumption due to physical activity",
                        ChineseSimplified = "考虑因体力活动而消耗的卡路里",
                        ChineseTraditional = "考慮因體力活動而消耗的卡路里",
                        Spain = "Considerando el consumo de calorías debido a la actividad física",
                    };
                }
                public static languagestring 充足率()
                {
                    return new languagestring()
                    {
                        Japanese = "充足率",
                        English = "Adequacy",
                        Spain = "Adecuación",
                        ChineseSimplified = "充足",
                        ChineseTraditional = "充足",
                    };
                }
                public static languagestring AとBを比較する(string A, string B)
                {
                    return new languagestring()
                    {
                        Japanese = A + "と" + B + "を比較する",
                        English = "Comparing" + A + " and " + B,
                        Spain = "Comparación de " + A + " y " + B,
                        ChineseSimplified = "比较 " + A + " 和  " + B,
                        ChineseTraditional = "比較 " + A + " 和  " + B,
                    };
                }
                public static languagestring 選択された料理や食品の情報を表示する()
                {
                    return new languagestring()
                    {
                        Japanese = "選択された料理や食品の情報を表示する",
                        English = "View information about selected dishes and foods",
                        ChineseSimplified = "查看有关所选菜肴和食物的信息",
                        ChineseTraditional = "查看有關所選菜肴和食物的資訊",
                        Spain = "Ver información sobre platos y alimentos seleccionados",
                    };
                }
                public static languagestring 栄養素()
                {
                    return new languagestring()
                    {
                        Japanese = "栄養素",
                        English = "Nutrients",
                        ChineseSimplified = "营养",
                        ChineseTraditional = "營養",
                        Spain = "Nutrientes",
                    };
                }
                public static languagestring 体験版では文字列に非表示の文字があります()
                {
                    return new languagestring()
                    {
                        Japanese = "体験版では、文字列に非表示の文字があります",
                        English = "In the trial version, there are hidden characters in the string.",
                        ChineseSimplified = "在试用版中，字符串中包含隐藏的字符。",
                        ChineseTraditional = "在試用版中，字符串中包含隱藏的字符。",
                        Spain = "En la versión de prueba, hay caracteres ocultos en la cadena.",
                    };
                }
                public static languagestring 本ソフトウェアは体験版です()
                {
                    return new languagestring()
                    {
                        Japanese = "本ソフトウェアは体験版です。",
                        English = "This software is a trial version.",
                        ChineseSimplified = "该软件是试用版。",
                        ChineseTraditional = "該軟件是試用版。",
                        Spain = "Este software es una versión de prueba."
                    };
                }
                /// <summary>
                /// Formats when with the current culture, so "MMMM" names the month in that
                /// culture's language, not necessarily Spanish or English. ret.English and
                /// ret.Spain are set before the Japanese field, which is why the Japanese text can
                /// append both on separate lines.
                /// </summary>
                public static languagestring Aまで無料で使えます(DateTime when)
                {
                    languagestring ret = new languagestring();
                    ret.ChineseSimplified = when.ToString("yyyy年MM月dd日 HH:mm") + "之前免费使用";
                    ret.ChineseTraditional = when.ToString("yyyy年MM月dd日 HH:mm") + "之前可免費使用";
                    ret.English = "Can be used for free until " + when.ToString("HH:mm") + " on " + when.ToString("MMMM d,yyyy");
                    ret.Spain = "Se puede usar de forma gratuita hasta las " + when.ToString("HH:mm") + " del " + when.ToString("dd") + " de " + when.ToString("MMMM") + " de " + when.ToString("yyyy");
                    ret.Japanese = when.ToString("yyyy年MM月dd日 HH:mm") + "まで無料で使えます\r\n" + ret.English + "\r\n" + ret.Spain;
                    return ret;
                }
                public static languagestring 広告を視聴して続行()
                {
                    return new languagestring()
                    {
                        Japanese = "広告を視聴して続行",
                        English = "Watch ad and continue",
                        ChineseSimplified = "观看广告并继续",
                        ChineseTraditional = "觀看廣告並繼續",
                        Spain = "Ver anuncio y continuar",
                    };
                }
                public static languagestring 割合の合計が１００パーセントを超えました()
                {
                    return new languagestring()
                    {
                        Japanese = "割合の合計が１００％を超えました。",
                        English = "The total percentage exceeded 100%.",
                        ChineseSimplified = "总百分比超过 100%。",
                        ChineseTraditional = "總百分比超過 100%。",
                        Spain = "El porcentaje total superó el 100%.",
                    };
                }
                public static languagestring 正解率()
                {
                    return new languagestring()
                    {
                        Japanese = "正解率",
                        English = "Percentage of correct answers",
                        ChineseSimplified = "正确答案的百分比",
                        ChineseTraditional = "正確答案的百分比",
                        Spain = "Porcentaje de respuestas correctas",
                    };
                }
                public static languagestring 記録をリセットしてＣＳＶファイルに転記する()
                {
                    return new languagestring()
                    {
                        Japanese = "記録をリセットしてＣＳＶファイルに転記する",
                        English = "Reset the record and write to a CSV file",
                        ChineseSimplified = "重置记录并写入 CSV 文件",
                        ChineseTraditional = "重置記錄並寫入 CSV 檔",
                        Spain = "Restablecer el registro y escribir en un archivo CSV",
                    };
                }
                public static languagestring これまでの成績()
                {
                    return new languagestring()
                    {
                        Japanese = "これまでの成績",
                        English = "Results to date",
                        ChineseSimplified = "迄今的结果",
                        ChineseTraditional = "迄今的結果",
                        Spain = "Resultados hasta la fecha",
                    };
                }
                public static languagestring 詳細設定()
                {
                    return new languagestring()
                    {
                        Japanese = "詳細設定",
                        English = "Advanced Setting",
                        ChineseSimplified = "高级设置",
                        ChineseTraditional = "高級設置",
                        Spain = "Configuración avanzada"
                    };
                }
                public static languagestring ファイルを開く()
                {
                    return new languagestring()
                    {
                        Japanese = "ファイルを開く",
                        English = "Open File",
                        ChineseSimplified = "打开文件",
                        ChineseTraditional = "打開文件",
                        Spain = "Abrir documento",
                    };
                }
                public static languagestring ファイルを作成()
                {
                    return new languagestring()
                    {
                        Japanese = "ファイルを作成",
                        English = "Create File",
                        ChineseSimplified = "建立档案",
                        ChineseTraditional = "打開文件",
                        Spain = "Crea un archivo"
                    };
                }
                public static languagestring 酒量()
                {
                    return new languagestring()
                    {
                        Japanese = "酒量",
                        English = "Amount of alcoholic beverages",
                        ChineseSimplified = "酒精饮料的数量",
                        ChineseTraditional = "酒精飲料的數量",
                        Spain = "Cantidad de bebidas alcohólicas",
                    };
                }
                public static languagestring 体積()
                {
                    return new languagestring()
                    {
                        Japanese = "体積",
                        English = "Volume",
                        ChineseSimplified = "体积",
                        ChineseTraditional = "體積",
                        Spain = "Volumen"
                    };
                }
                public static languagestring 合計()
                {
                    return new languagestring()
                    {
                        Japanese = "合計",
                        English = "Total",
                        ChineseSimplified = "总",
                        ChineseTraditional = "總",
                        Spain = "總",
                    };
                }
                public static languagestring アルコール()
                {
                    return new languagestring()
                    {
                        Japanese = "アルコール",
                        English = "Alcohol",
                        ChineseSimplified = "酒精",
                        ChineseTraditional = "酒精",
                        Spain = "alcohol"
                    };
                }
                public static languagestring アルコールの割合()
                {
                    return new languagestring()
                    {
                        Japanese = "アルコールの割合",
                        English = "Percentage of alcohol",
                        ChineseSimplified = "酒精百分比",
                        ChineseTraditional = "酒精百分比",
                        Spain = "Porcentaje de alcohol"
                    };
                }
                public static languagestring 種類及び名称()
                {
                    return new languagestring()
                    {
                        Japanese = "種類および名称",
                        English = "Type and name",
                        ChineseSimplified = "类型和名称",
                        ChineseTraditional = "類型和名稱",
                        Spain = "Tipo y nombre"
                    };
                }
                public static languagestring カロリービンゴ説明(string kcal)
                {
                    return new languagestring()
                    {
                        Japanese = "本物のビンゴゲームではくじ引きによって埋めるセルが決まりますが、ここでは、各セルに書かれた身体活動を終えるごとにセルを埋めます。縦・横・斜めいずれか一列そろったとき、" + kcal.ToString() + "kcalが消費されます。",
                        English = "In a real bingo game, lottery determines which cells to fill, but here you fill in the cells each time you finish the physical activity written in each cell. When a row is aligned vertically, horizontally, or diagonally, " + kcal.ToString() + "kcal is consumed.",
                        ChineseSimplified = "在真正的宾果游戏中，抽签决定要填充哪些单元格，但每次完成每个单元格中写入的体力活动时，您都会填充单元格。当行垂直、水平或对角对齐时，将消耗 " + kcal.ToString() + "kcal。",
                        ChineseTraditional = "在真正的賓果遊戲中，抽籤決定要填充哪些儲存格，但每次完成每個儲存格中寫入的體力活動時，您都會填充儲存格。當行垂直、水準或對角對齊時，將消耗 " + kcal.ToString() + "kcal。",
                        Spain = "En un juego de bingo real, la lotería determina qué celdas llenar, pero aquí llenas las celdas cada vez que terminas la actividad física escrita en cada celda. Cuando una fila se alinea vertical, horizontal o diagonalmente, se consume " + kcal.ToString() + "kcal.",
                    };
                }
                public static languagestring スクリーンショット説明()
                {
                    return new languagestring()
                    {
                        Japanese = "この画面は、「Ctrl」＋「Print Screen」を押下することでスクリーンショットを作成することができます。",
                        English = "You can create screenshots from this screen. By pressing 「Ctrl」＋「Print Screen」.",
                        ChineseSimplified = "您可以在此屏幕创建屏幕截图。按 「Ctrl」＋「Print Screen」。",
                        ChineseTraditional = "您可以在此螢幕創建螢幕截圖。按 「Ctrl」＋「Print Screen」。",
                        Spain = "Puede crear capturas de pantalla desde esta pantalla. Presionando los caracteres 「Ctrl」＋「Print Screen」."
                    };
                }
                public static languagestring ビンゴを作成()
                {
                    return new languagestring()
                    {
                        Japanese = "ビンゴを作成",
                        English = "Create Bingo",
                        ChineseSimplified = "创建宾果",
                        ChineseTraditional = "創建賓果",
                        Spain = "Crear Bingo",
                    };
                }
                public static languagestring 広告を見てビンゴを作成()
                {
                    return new languagestring()
                    {
                        Japanese = "広告を見てビンゴを作成",
                        English = "Look at the ads and create bingo",
                        ChineseSimplified = "查看广告并创建宾果",
                        ChineseTraditional = "查看廣告並創建賓果",
                        Spain = "Mira los anuncios y crea bingo",
                    };
                }
                public static languagestring 広告を再生する準備が整っていないため再生を中止します()
                {

                    return new languagestring()
                    {
                        Japanese = "広告を再生する準備が整っていないため再生を中止します。",
                        English = "Stop playing because the ad is not ready to play.",
                        ChineseSimplified = "停止播放，因为广告尚未准备好播放",
                        ChineseTraditional = "停止播放，因為廣告尚未準備好播放",
                        Spain = "Deja de jugar porque el anuncio no está listo para jugar.",
                    };
                }
                public static languagestring 変更されたAの数量に基づいて再計算(string A)
                {
                    return new languagestring()
                    {
                        English = "Recalculate based on the quantity of " + A + " changed",
                        Japanese = "変更された" + A + "の数量に基づいて再計算",
                        ChineseSimplified = "根据更改的 " + A + " 数量重新计算",
                        ChineseTraditional = "根據更改的 " + A + " 數量重新計算",
                        Spain = "Recalcular en función de la cantidad de " + A + " modificada"
                    };
                }
                public static languagestring 上記の合計()
                {
                    return new languagestring()
                    {
                        Japanese = "上記の合計",
                        English = "Total above",
                        ChineseSimplified = "以上共计",
                        ChineseTraditional = "以上共計",
                        Spain = "Total por encima",
                    };
                }
                public static languagestring 食事摂取基準()
                {
                    return new languagestring()
                    {
                        Japanese="食事摂取基準",
                        English= "Dietary intake standards",
                        ChineseSimplified = "膳食摄入量标准",
                        ChineseTraditional = "膳食攝入量標準",
                        Spain = "Normas de ingesta dietética"
                    };
                }
                public static languagestring 計算に使う数値を選んでください()
                {
                    return new languagestring()
                    {
                        Japanese = "計算に使う数値を選んでください",
                        English = "Select the value you want to use for the calculation.",
                        ChineseSimplified = "选择要用于计算的值。",
                        ChineseTraditional = "選擇要用於計算的值。",
                        Spain = "Seleccione el valor que desea utilizar para el cálculo.",
                    };
                }
                public static languagestring 未入力項目あり()
                {
                    return new languagestring()
                    {
                        Japanese = "未入力項目があります",
                        English = "There are unfilled items",
                        ChineseSimplified = "有未填项目",
                        ChineseTraditional = "有未填項目",
                        Spain = "Hay artículos sin llenar",
                    };
                }
                public static languagestring 動画広告再生の場合有_再生後体験版使用可能()
                {
                    return new languagestring()
                    {
                        Japanese = "これ以降、動画広告が再生される場合があります。その場合、最後まで再生を完了すると、体験版が使用可能となります。",
                        English = "From then on, video ads may play. In that case, once the playback is complete, the trial version can be used.",
                        ChineseSimplified = "从那时起，视频广告可能会播放。 在这种情况下，一旦播放完成，便可以使用试用版。",
                        ChineseTraditional = "從那時起，視頻廣告可能會播放。 在這種情況下，一旦播放完成，便可以使用試用版。",
                        Spain = "A partir de entonces, los anuncios de video pueden reproducirse. En ese caso, una vez que se complete la reproducción, se puede usar la versión de prueba."
                    };
                }
                public static languagestring 削除したい料理を選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "削除したい料理を選択してください",
                        English = "Please select a dish to remove.",
                        ChineseSimplified = "请选择要删除的菜",
                        ChineseTraditional = "請選擇要刪除的菜",
                        Spain = "Por favor seleccione un plato para eliminar.",
                    };
                }
                public static languagestring エネルギー蓄積量_小児_を加算しない()
                {
                    return new languagestring()
                    {
                        Japanese = "エネルギー蓄積量（小児）を加算しない",
                        English = "Do not add energy accumulation (child)",
                        ChineseSimplified = "不要添加能量积累（子）",
                        ChineseTraditional = "不要添加能量積累（子）",
                        Spain = "No agregue acumulación de energía (niño)",
                    };
                }
                public static languagestring エネルギー付加量_妊娠_を加算しない()
                {
                    return new languagestring()
                    {
                        Japanese = "エネルギー付加量（妊娠）を加算しない",
                        English = "Do not add energy addition (pregnancy)",
                        ChineseSimplified = "不增加能量增加量（怀孕）",
                        ChineseTraditional = "不增加能量增加量（懷孕）",
                        Spain = "No añadir adición de energía (embarazo)",
                    };
                }
                public static languagestring 推定エネルギー必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "推定エネルギー必要量",
                        English = "Estimated energy requirements",
                        ChineseSimplified = "估计能源需求",
                        ChineseTraditional = "估計能源需求",
                        Spain = "Necesidades energéticas estimadas",
                    };
                }
                public static languagestring 複数入力する場合は改行()
                {
                    return new languagestring()
                    {
                        English = "Line breaks when multiple inputs.",
                        Japanese = "複数入力する場合は改行",
                        ChineseSimplified = "多个输入时的换行",
                        ChineseTraditional = "多個輸入時的換行",
                        Spain = "Saltos de línea cuando varias entradas",
                    };
                }
                public static languagestring 料理または食品の名前を入力してください()
                {
                    return new languagestring()
                    {
                        English = "Enter the name of the dish or food.",
                        ChineseTraditional = "輸入菜或食物的名稱。",
                        ChineseSimplified = "输入菜或食物的名称。",
                        Spain = "Introduzca el nombre del plato o la comida.",
                        Japanese = "料理または食品の名前を入力してください"
                    };
                }
                public static languagestring Aを選択してください(string A)
                {
                    return new languagestring()
                    {
                        ChineseTraditional = "請選擇 " + A,
                        ChineseSimplified = "请选择 " + A,
                        English = "Please select " + A,
                        Spain = "Please select " + A,
                        Japanese = A + "を選択してください",
                    };
                }
                public static languagestring 新規登録ではここをクリック()
                {
                    return new languagestring()
                    {
                        English = "Click here for new registration",
                        Spain = "Haga clic aquí para obtener un nuevo registro",
                        ChineseSimplified = "单击此处查看新注册",
                        ChineseTraditional = "按一下此處查看新註冊",
                        Japanese = "新規登録ではここをクリック"
                    };
                }
                public static languagestring たんぱく質利用効率()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質利用効率",
                        ChineseTraditional = "蛋白質效率",
                        ChineseSimplified = "蛋白质效率",
                        English = "Protein efficiency",
                        Spain = "Eficiencia proteica",
                    };
                }
                public static languagestring たんぱく質必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質必要量",
                        English = "Protein required quantity",
                        ChineseSimplified = "蛋白质所需数量",
                        ChineseTraditional = "蛋白質所需數量",
                        Spain = "Proteína requerida cantidad",
                    };
                }
                public static languagestring たんぱく質維持必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質維持必要量",
                        English = "Amount of protein maintenance required",
                        Spain = "Cantidad de mantenimiento de proteínas necesaria",
                        ChineseSimplified = "所需蛋白质维持量",
                        ChineseTraditional = "所需蛋白質維持量",
                    };
                }
                public static languagestring たんぱく質蓄積効率()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質蓄積効率",
                        English = "Protein accumulation efficiency",
                        ChineseSimplified = "蛋白质积累效率",
                        ChineseTraditional = "蛋白質積累效率",
                        Spain = "Eficiencia de acumulación de proteínas",
                    };
                }
                public static languagestring 体重増加量()
                {
                    return new languagestring()
                    {
                        Japanese = "体重増加量",
                        English = "Weight Gain",
                        Spain = "Aumento de peso",
                        ChineseSimplified = "体重增加",
                        ChineseTraditional = "體重增加",
                    };
                }
                public static languagestring たんぱく質蓄積量()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質蓄積量",
                        English = "Protein accumulation",
                        Spain = "Acumulación de proteínas",
                        ChineseSimplified = "蛋白质积累",
                        ChineseTraditional = "蛋白質積累",
                    };
                }
                public static languagestring 体たんぱく質()
                {
                    return new languagestring()
                    {
                        Japanese = "体たんぱく質",
                        English = "Body Protein",
                        ChineseTraditional = "身體蛋白",
                        ChineseSimplified = "身体蛋白",
                        Spain = "Proteína corporal",
                    };
                }

                public static languagestring たんぱく質()
                {
                    return new languagestring()
                    {
                        Japanese = "たんぱく質",
                        English = "Protein",
                        ChineseSimplified = "蛋白",
                        ChineseTraditional = "蛋白",
                        Spain = "Proteína",
                    };
                }
                public static languagestring 脂質()
                {
                    return new languagestring()
                    {
                        Japanese = "脂質",
                        English = "Fat",
                        ChineseSimplified = "脂肪",
                        ChineseTraditional = "脂肪",
                        Spain = "Grasa",
                    };
                }
                public static languagestring 炭水化物()
                {
                    return new languagestring()
                    {
                        Japanese = "炭水化物",
                        English = "Carbohydrate",
                        ChineseSimplified = "碳水化合物",
                        ChineseTraditional = "碳水化合物",
                        Spain = "Carbohidratos",
                    };
                }
                public static languagestring 基礎代謝基準値()
                {
                    return new languagestring()
                    {
                        Japanese = "基礎代謝基準値",
                        English = "Basal metabolic reference value",
                        ChineseSimplified = "基础代谢参考值",
                        ChineseTraditional = "基礎代謝參考值",
                        Spain = "Valor de referencia metabólico basal",
                    };
                }
                public static languagestring 基礎代謝量()
                {
                    return new languagestring()
                    {
                        Japanese = "基礎代謝量",
                        English = "Basal metabolism",
                        ChineseSimplified = "基础代谢",
                        ChineseTraditional = "基礎代謝",
                        Spain = "Metabolismo basal",
                    };
                }
                public static languagestring 身体活動レベル()
                {
                    return new languagestring()
                    {
                        Japanese = "身体活動レベル",
                        English = "physical activity level（PAL）",
                        ChineseSimplified = "体力活动水平",
                        ChineseTraditional = "體力活動水準",
                        Spain = "nivel de actividad física (PAL)",
                    };
                }
                public static languagestring エネルギー蓄積量()
                {
                    return new languagestring()
                    {
                        Japanese = "エネルギー蓄積量",
                        English = "Energy accumulation",
                        Spain = "Acumulación de energía",
                        ChineseSimplified = "能量积累",
                        ChineseTraditional = "能量積累",
                    };
                }
                public static languagestring エネルギー付加量()
                {
                    return new languagestring()
                    {
                        Japanese = "エネルギー付加量",
                        English = "Energy addition",
                        ChineseSimplified = "能量增加",
                        ChineseTraditional = "能量增加",
                        Spain = "Adición de energía",
                    };
                }

                public static languagestring 栄養面()
                {
                    return new languagestring()
                    {
                        Japanese = "栄養面",
                        English = "About Nutrition",
                        ChineseSimplified = "关于营养",
                        ChineseTraditional = "關於營養",
                        Spain = "Acerca de la nutrición",
                    };
                }
                public static languagestring 食事面()
                {
                    return new languagestring()
                    {
                        Japanese = "食事面",
                        English = "About Meal",
                        ChineseSimplified = "关于餐",
                        ChineseTraditional = "關於餐",
                        Spain = "Sobre comida",
                    };
                }
                public static languagestring 運動面()
                {
                    return new languagestring()
                    {
                        Japanese = "運動面",
                        English = "About Exercise",
                        ChineseSimplified = "关于运动",
                        ChineseTraditional = "關於運動",
                        Spain = "Sobre ejercicio",
                    };
                }
                public static languagestring 指定した消費カロリーXが安静時の消費カロリーY以下になっています_Yを超える値を指定してください(double X, double Y)
                {
                    languagestring ret = new languagestring();
                    ret.English = "The specified calorie consumption(" + X.ToString() + ") is less than the calorie consumption(" + Y.ToString() + ") at rest. Specify a value that exceeds " + Y.ToString() + ".";
                    ret.Japanese = "指定した消費カロリー（" + X.ToString() + "）が、安静時の消費カロリー（" + Y.ToString() + "）以下になっています。" + Y.ToString() + "を超える値を指定してください。";
                    ret.ChineseSimplified = "指定的卡路里消耗量（" + X.ToString() + "）小于静止时的卡路里消耗量（" + Y.ToString() + "）。指定超过" + Y.ToString() + "的值。";
                    ret.ChineseTraditional = "指定的卡路里消耗量（" + X.ToString() + "）小於靜止時的卡路里消耗量（" + Y.ToString() + "）。指定超過" + Y.ToString() + "的值。";
                    ret.Spain = "El consumo de calorías especificado(" + X.ToString() + ") es menor que el consumo de calorías(" + Y.ToString() + ") en reposo. Especifique un valor que exceda " + Y.ToString() + ".";
                    return ret;
                }
                public static languagestring 一時間当たりの消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "１時間当たりの消費カロリー",
                        English = "Calories burned per hour",
                        ChineseSimplified = "每小时消耗的卡路里",
                        ChineseTraditional = "每小時消耗的卡路里",
                        Spain = "Calorías quemadas por hora",
                    };
                }
                public static languagestring そのカロリーを消費するために使う時間を指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "そのカロリーを消費するために使う時間を指定してください。",
                        English = "Specify the amount of time you want to use to burn the calories.",
                        ChineseTraditional = "指定要用於燃燒卡路里的時間量。",
                        ChineseSimplified = "指定要用于燃烧卡路里的时间量。",
                        Spain = "Especifique la cantidad de tiempo que desea utilizar para quemar las calorías."
                    };
                }
                public static languagestring 消費したいカロリーはいくつですか()
                {
                    return new languagestring()
                    {
                        Japanese = "消費したいカロリーはいくつですか？",
                        English = "How many calories do you want to burn?",
                        ChineseSimplified = "你想燃烧多少卡路里？",
                        ChineseTraditional = "你想燃燒多少卡路里？",
                        Spain = "¿Cuántas calorías quieres quemar?",
                    };
                }
                public static languagestring メッツ数()
                {
                    return new languagestring()
                    {
                        Japanese = "メッツ数(Mets)",
                        English = "Mets(Metabolic Equivalent of Task/METabolic equivalents)",
                        ChineseSimplified = "Mets(任务的代谢等效项/METabolic 等效项)",
                        ChineseTraditional = "Mets(任務的代謝等效項/METabolic 等效項)",
                        Spain = "Mets(Equivalente metabólico de la tarea/Equivalentes METábólicos)",
                    };
                }
                public static languagestring BMI_ボディマス指数()
                {
                    return new languagestring()
                    {
                        Japanese = "BMI(ボディマス指数)",
                        English = "BMI(Body Mass Index)",
                        ChineseSimplified = "BMI(身体质量指数)",
                        ChineseTraditional = "BMI(身體品質指數)",
                        Spain = "BMI(Indice de Masa Corporal)",
                    };
                }

                public static languagestring 予期しないエラー()
                {
                    return new languagestring()
                    {
                        Japanese="予期しないエラー",
                        ChineseSimplified= "意外错误",
                        ChineseTraditional= "意外錯誤",
                        English="Unexpected error",
                        Spain="Error inesperado",
                    };
                }
                /// <summary>
                /// Unlike the const fields above, these are assignable static fields, so a change
                /// made anywhere is seen by every later reader.
                /// </summary>
                public static string 有料版ライセンスがないため広告を再生します = "有料版ライセンスがないため広告を再生します";
                public static string ライセンスが無料版であるため広告を再生します = "ライセンスが無料版であるため広告を再生します";
                public static string 有料版ライセンスがないときはX分ごとにY分間操作不可の時間になります_Y分間お待ちください = "有料版ライセンスがないときは、X分ごとに、Y分間操作不可の時間になります。Y分間お待ちください。";
                public static string ライセンスがないときはX分ごとにY分間操作不可の時間になります_Y分間お待ちください = "ライセンスがないときは、X分ごとに、Y分間操作不可の時間になります。Y分間お待ちください。";
                public static string 有料版ライセンスがないためX分ごとにY分間操作不可となる時間があります = "有料版ライセンスがないため、X分ごとに、Y分間操作不可となる時間があります。";
                public static string 無料版ライセンスのため広告の再生を少な目にしております_有料版ライセンスでは広告の再生およびこのメッセージの表示をいたしません = "無料版ライセンスのため、広告の再生を少な目にしております（有料版ライセンスでは、広告の再生およびこのメッセージの表示をいたしません）";
                public static string 有料版ライセンスを確認しました_続行します = "有料版ライセンスを確認しました。続行します。";
                public static string 無料版ライセンスを確認しました = "無料版ライセンスを確認しました。";
                public static string ライセンスを確認できませんでした = "ライセンスを確認できませんでした。";
                public static string ライセンスなしで続行_広告再生あり_ = "ライセンスなしで続行(広告再生あり)";
                public static string ライセンスなしで続行 = "ライセンスなしで続行";
                public static string 無料版ライセンスを取得 = "無料版ライセンスを取得";
                public static string 有料版ライセンスを購入 = "有料版ライセンスを購入";
                public static string 続行 = "続行";
                public static languagestring 体験版の有効期間が終了しました_広告を視聴することで現在からX分間延長することができます_広告を視聴しますか(int minutes)
                {
                    return new languagestring()
                    {
                        Japanese = "体験版の有効期間が終了しました。広告を視聴することで、現在から" + minutes.ToString() + "分間延長することができます。広告を視聴しますか？",
                        ChineseTraditional = "試用版已過期。 通過觀看廣告，您可以延長當前的" + minutes.ToString() + "分鐘。 你想看廣告嗎？",
                        ChineseSimplified = "试用版已过期。 通过观看广告，您可以延长当前的" + minutes.ToString() + "分钟。 你想看广告吗？",
                        English = "The trial version has expired. By watching the ad, you can extend the trial period by " + minutes.ToString() + " minutes from the present. Do you want to watch ads?",
                        Spain = "La versión de prueba ha caducado. Al ver el anuncio, puede extender el período de prueba en " + minutes.ToString() + " minutos a partir de ahora. ¿Quieres ver anuncios?"
                    };
                }
                /// <summary>
                /// Also fills portuguese.
                /// </summary>
                public static languagestring 体験版の有効期間が終了しました()
                {
                    return new languagestring()
                    {
                        Japanese = "体験版の有効期間が終了しました。",
                        ChineseTraditional = "試用版已過期。",
                        ChineseSimplified = "试用版已过期。",
                        English = "The trial version has expired. ",
                        Spain = "La versión de prueba ha caducado. ",
                        portuguese = "A versão de teste expirou.",
                    };
                }
                /// <summary>
                /// Renders the span as days.hours:minutes with two-digit parts, then turns the '.'
                /// into "days ", so 2 days 3 hours 5 minutes reads "02days 03:05" and seconds are
                /// dropped. Also fills portuguese.
                /// </summary>
                public static languagestring 本品は体験版です残り時間X(TimeSpan HSspan)
                {
                    string ret = HSspan.ToString(@"dd\.hh\:mm");
                    ret = ret.Replace(".", "days ");
                    return new languagestring()
                    {
                        Japanese = "本品は体験版です。残り時間：\r\n" + ret,
                        ChineseTraditional = "該產品是試用版。 剩餘時間：\r\n" + ret,
                        ChineseSimplified = "该产品是试用版。 剩余时间：\r\n" + ret,
                        English = "This product is a trial version. remaining time:\r\n" + ret,
                        Spain = "Este producto es una versión de prueba. Tiempo restante:\r\n" + ret,
                        portuguese = "Este produto é uma versão de teste. Tempo restante:\r\n" + ret
                    };
                }
                /// <summary>
                /// The custom format keeps 年, 月 and 日 as literal text inside parentheses, and the
                /// Replace calls turn them into YEAR, MONTH and DAY. Every language therefore shows
                /// four digits, (YEAR), two digits, (MONTH), two digits, (DAY), then the 24-hour
                /// time with seconds.
                /// </summary>
                public static languagestring ライセンスキーの有効期限はXまでです(DateTime HSdays)
                {
                    return new languagestring()
                    {
                        Japanese = "ライセンスキーの有効期限は" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "までです",
                        English = "License key is valid until " + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY"),
                        ChineseSimplified = "许可证密钥在" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "之前有效",
                        ChineseTraditional = "許可證密鑰在" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "之前有效",
                        Spain = "La clave de licencia es válida hasta " + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY"),
                    };
                }
                public static languagestring 毎日の記録はファイルとして保存することができます_上のいずれかを選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "毎日の記録はファイルとして保存することができます。上のいずれかを選択してください。",
                        Spain = "Los registros diarios se pueden guardar como archivos. Por favor seleccione uno de los anteriores.",
                        ChineseSimplified = "每日记录可以保存为文件。 请选择以上其中一项。",
                        ChineseTraditional = "每日記錄可以保存為文件。 請選擇以上其中一項。",
                        English = "Daily records can be saved as files. Please select one of the above.",
                    };
                }
                public static languagestring 新しいファイルを作成する()
                {
                    return new languagestring()
                    {
                        Japanese = "新しいファイルを作成する",
                        Spain = "Crear un nuevo archivo",
                        ChineseTraditional = "創建一個新文件",
                        ChineseSimplified = "创建一个新文件",
                        English = "Create a new file",
                    };
                }
                public static languagestring すでに作成されたファイルを開く()
                {
                    return new languagestring()
                    {
                        Japanese = "すでに作成されたファイルを開く",
                        English = "Open a previously created file",
                        ChineseSimplified = "打开以前创建的文件",
                        ChineseTraditional = "打開以前創建的文件",
                        Spain = "Abre un archivo creado previamente",
                    };
                }
                public static languagestring 左記の日付に実行した身体活動()
                {
                    return new languagestring()
                    {
                        Japanese = "左記の日付に実行した身体活動",
                        English = "左側の日付に実行された身体活動",
                        ChineseSimplified = "在左侧日期进行的身体活动",
                        ChineseTraditional = "在左側日期進行的身體活動",
                        Spain = "Actividad física realizada en la fecha de la izquierda."
                    };
                }
                public static languagestring これまでの記録()
                {
                    return new languagestring()
                    {
                        Japanese = "これまでの記録",
                        English = "Past records",
                        Spain = "これまでの記録",
                        ChineseSimplified = "过去的记录",
                        ChineseTraditional = "過去的記錄",
                    };
                }
                public static languagestring 体脂肪率()
                {
                    return new languagestring()
                    {
                        Japanese = "体脂肪率（％）",
                        ChineseSimplified = "体脂百分比（％）",
                        ChineseTraditional = "體脂百分比（％）",
                        English = "body fat percentage(%)",
                        Spain = "Porcentaje de grasa corporal (%)",
                    };
                }
                public static languagestring 体重()
                {
                    return new languagestring()
                    {
                        Japanese = "体重（kg）",
                        ChineseSimplified = "重量（kg）",
                        ChineseTraditional = "重量（kg）",
                        English = "Weight (kg)",
                        Spain = "Peso (kg)",
                    };
                }
                public static languagestring 身長()
                {
                    return new languagestring()
                    {
                        Japanese = "身長（cm）",
                        ChineseSimplified = "高度（cm）",
                        ChineseTraditional = "高度（cm）",
                        English = "Height (cm)",
                        Spain = "Altura (cm)",
                    };
                }
                public static languagestring ウエスト周囲径()
                {
                    // The parameterless form returns the long label that includes the measuring
                    // hint.
                    return ウエスト周囲径(true);
                }
                public static languagestring ウエスト周囲径(bool HasInfo)
                {
                    languagestring ret = new languagestring();
                    if (HasInfo)
                    {
                        ret.Japanese = "ウエスト周囲径（cm）（へその高さで計る腰回り）";
                        ret.English = "Waist circumference （cm）(around waist measured at the height of the navel)";
                        ret.Spain = "Circunferencia de la cintura（cm） (alrededor de la cintura medida a la altura del ombligo)";
                        ret.ChineseSimplified = "腰围（cm）（在肚脐高度测量的腰围）";
                        ret.ChineseTraditional = "腰圍（cm）（在肚臍高度測量的腰圍）";
                    }
                    else
                    {
                        ret.Japanese = "ウエスト周囲径（cm）";
                        ret.English = "Waist circumference （cm）";
                        ret.Spain = "Circunferencia de la cintura（cm）";
                        ret.ChineseSimplified = "腰围（cm）";
                        ret.ChineseTraditional = "腰圍（cm）";
                    }
                    return ret;
                }
                public static languagestring 製品版を購入する()
                {
                    return new languagestring()
                    {
                        Japanese = "製品版を購入する",
                        Spain = "Compra la versión completa",
                        English = "Buy the full version",
                        ChineseSimplified = "购买完整版",
                        ChineseTraditional = "購買完整版",
                    };
                }
                /// <summary>
                /// A null span gives the plain product-version text. Otherwise the whole days left
                /// are appended, truncated toward zero, so 2.9 days shows as 2.
                /// </summary>
                public static languagestring 本品は製品版です_あとx(TimeSpan? HSspan)
                {
                    languagestring ret = new languagestring();
                    if (HSspan.HasValue == false || HSspan == null)
                    {
                        ret.Japanese = "本品は製品版です";
                        ret.ChineseTraditional = "此產品是產品版本";
                        ret.ChineseSimplified = "此产品是产品版本";
                        ret.English = "This product is a product version";
                        ret.Spain = "Este producto es una versión del producto";
                    }
                    else
                    {
                        ret.Japanese = "本品は製品版です(あと" + ((int)HSspan?.TotalDays).ToString() + "日)";
                        ret.ChineseTraditional = "此產品是產品版本（" + ((int)HSspan?.TotalDays).ToString() + "天后）";
                        ret.ChineseSimplified = "此产品是产品版本（" + ((int)HSspan?.TotalDays).ToString() + "天后）";
                        ret.English = "This product is a product version (after " + ((int)HSspan?.TotalDays).ToString() + " days)";
                        ret.Spain = "Este producto es una versión del producto (después de " + ((int)HSspan?.TotalDays).ToString() + " días)";
                    }
                    return ret;
                }
                public static languagestring 広告の視聴を完了しないとこの機能は使用できません()
                {
                    return new languagestring()
                    {
                        Japanese = "広告の視聴を完了しないとこの機能は使用できません",
                        English = "You can not use this feature until you finish viewing your ad.",
                        ChineseSimplified = "在您完成广告查看之前，您无法使用此功能",
                        ChineseTraditional = "在您完成廣告查看之前，您無法使用此功能",
                        Spain = "No puede utilizar esta función hasta que termine de ver su anuncio.",
                    };
                }
                public static languagestring このバージョンでは本機能を使用できません_機能停止()
                {
                    return new languagestring()
                    {
                        Japanese = "このバージョンでは本機能を使用できません。本機能はメンテナンスのため一時的に停止しております。",
                        ChineseSimplified = "此功能无法在此版本中使用。此功能暂时中止以进行维护。",
                        ChineseTraditional = "此功能無法在此版本中使用。此功能暫時中止以進行維護。",
                        English = "This feature is not available in this release. This feature is temporarily suspended for maintenance.",
                        Spain = "Esta característica no está disponible en esta versión. Esta característica está temporalmente suspendida por mantenimiento."
                    };
                }
                public static languagestring 追加削除(bool addTRUEdeleteFALSE)
                {
                    languagestring ret = new languagestring();
                    if (addTRUEdeleteFALSE)
                    {
                        ret.Japanese = "追加";
                        ret.English = "Add";
                        ret.ChineseSimplified = "加法";
                        ret.ChineseTraditional = "加法";
                        ret.Spain = "Adición";
                    }
                    else
                    {
                        ret.Japanese = "削除";
                        ret.English = "Delete";
                        ret.ChineseSimplified = "删除";
                        ret.ChineseTraditional = "刪除";
                        ret.Spain = "Eliminar";
                    }
                    return ret;
                }
                public static languagestring 一個のファイルに纏める対象のファイルを指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "１個のファイルに纏める対象のファイルを指定してください",
                        English = "Please specify the file to be combined into one file",
                        ChineseSimplified = "请指定要合并到一个文件中的文件",
                        ChineseTraditional = "請指定要合併到一個文件中的文件",
                        Spain = "Por favor, especifique los archivos que se fusionarán en un solo archivo",
                    };
                }
                public static languagestring 材料()
                {
                    return new languagestring()
                    {
                        Japanese = "材料",
                        Spain = "Material",
                        English = "material",
                        ChineseSimplified = "材料",
                        ChineseTraditional = "材料",
                    };
                }
                public static languagestring レシピ()
                {
                    return new languagestring()
                    {
                        Japanese = "レシピ",
                        English = "Recipe",
                        ChineseSimplified = "食谱",
                        ChineseTraditional = "食譜",
                        Spain = "receta",
                    };
                }
                public static languagestring 備考()
                {
                    return new languagestring()
                    {
                        Japanese = "備考",
                        Spain = "Observaciones",
                        English = "Remarks",
                        ChineseSimplified = "备注",
                        ChineseTraditional = "備註",
                    };
                }
                public static languagestring 略称()
                {
                    return new languagestring()
                    {
                        Japanese = "略称",
                        Spain = "Nombre cort",
                        ChineseTraditional = "簡稱",
                        ChineseSimplified = "简称",
                        English = "abbreviation",
                    };
                }
                public static languagestring 料理名()
                {
                    return new languagestring()
                    {
                        Japanese = "料理名",
                        ChineseSimplified = "库克名字",
                        ChineseTraditional = "庫克名字",
                        English = "Dish name",
                        Spain = "Nombre de cocinero",
                    };
                }
                public static languagestring その他の情報を入力してください()
                {
                    return new languagestring()
                    {
                        Japanese = "その他の情報を入力してください。",
                        Spain = "Por favor ingrese otra información.",
                        ChineseSimplified = "请输入其他信息。",
                        ChineseTraditional = "請輸入其他信息。",
                        English = "Please enter other information.",
                    };
                }
                public static languagestring Aに含まれる栄養素は次の通りです(string A)
                {
                    return new languagestring()
                    {
                        Japanese = A + "に含まれる栄養素は次の通りです。",
                        ChineseSimplified = A + "中含有的营养素如下。",
                        ChineseTraditional = A + "中含有的營養素如下",
                        English = "The nutrients contained in " + A + " are as follows.",
                        Spain = "Los nutrientes contenidos en " + A + " son los siguientes",
                    };
                }
                public static languagestring minからmaxあたりの栄養素量を表示します_右記の栄養素を選択してください(string min, string max)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = min + "～" + max + "あたりの栄養素量を表示します。右記の栄養素を選択してください。";
                    ret.English = "\r\nWe display the amount of nutrients per " + min + "～" + max + ".Please select the nutrients on the right";
                    ret.Spain = "Se mostrará la cantidad de nutrientes por " + min + "～" + max + ". Por favor seleccione el nutriente correcto de la derecha";
                    ret.ChineseSimplified = "将显示每" + min + "～" + max + "的营养素量。请从右侧选择合适的营养素";
                    ret.ChineseTraditional = "將顯示每" + min + "～" + max + "克的營養素量。請從右側選擇合適的營養素。";
                    return ret;
                }
                public static languagestring 食品の使用g数を決定します()
                {
                    return new languagestring()
                    {
                        Japanese = "食品の使用g数を決定します。",
                        English = "Decide the number of g to use food.",
                        Spain = "Determina la cantidad de g de alimentos a utilizar.",
                        ChineseSimplified = "确定要使用的食物g数。",
                        ChineseTraditional = "確定要使用的食物數量g。",
                    };
                }
                public static languagestring 上記Aを削除しますか(string Atext)
                {
                    return new languagestring()
                    {
                        Japanese = "上記" + Atext + "を削除しますか？",
                        English = "Delete the above " + Atext + "?",
                        Spain = "Eliminar la anterior " + Atext + "?",
                        ChineseSimplified = "上記の" + Atext + "を削除しますか？",
                        ChineseTraditional = "刪除上面的" + Atext + "？",
                    };
                }
                /// <summary>
                /// A null or empty A discards the texts built above and returns the variant without
                /// the parenthesised name.
                /// </summary>
                public static languagestring 所定ソフト_A_の起動に失敗しました(string A)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = "所定ソフト（" + A + "）の起動に失敗しました";
                    ret.ChineseTraditional = "無法激活指定的軟件（" + A + "）";
                    ret.ChineseSimplified = "无法激活指定的软件（" + A + "）";
                    ret.English = "Unable to activate specified software (" + A + ")";
                    ret.Spain = "No se puede activar el software especificado (" + A + ")";
                    if (A == null || A.Equals("")) ret = new languagestring()
                    {
                        Japanese = "所定ソフトの起動に失敗しました",
                        ChineseTraditional = "無法激活指定的軟件",
                        ChineseSimplified = "无法激活指定的软件",
                        English = "Unable to activate specified software",
                        Spain = "No se puede activar el software especificado",
                    };
                    return ret;
                }
                public static languagestring 選択された内容は下記の通りです()
                {
                    return new languagestring()
                    {
                        Japanese = "選択された内容は、下記の通りです。",
                        English = "The selected content is as follows.",
                        Spain = "El contenido seleccionado es el siguiente.",
                        ChineseSimplified = "所选内容如下。",
                        ChineseTraditional = "所選內容如下。",
                    };
                }
                public static languagestring 下に表示された料理と食品から使用するものを選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "下に表示された料理と食品から、使用するものを選択してください。",
                        English = "Please select what to use from the dishes and foods shown below.",
                        Spain = "Por favor, seleccione el que desea usar de los platos y alimentos que se muestran a continuación.",
                        ChineseSimplified = "请从以下菜肴或食物中选择一种。",
                        ChineseTraditional = "請從以下菜餚或食物中選擇一種。",
                    };
                }
                public static languagestring 使用する食品_又は料理_の名前をA欄に入力します()
                {
                    return new languagestring()
                    {
                        Japanese = "使用する食品(又は料理)の名前をA欄に入力します。",
                        Spain = "Ingrese el nombre de la comida (o plato) a usar en la columna A.",
                        English = "Enter the name of the food (or dish) to use in the A column.",
                        ChineseSimplified = "输入要在A栏中使用的食物（或菜肴）的名称。",
                        ChineseTraditional = "輸入要在A欄中使用的食物（或菜餚）的名稱。",
                    };
                }
                public static languagestring この料理は上記の料理に使われている料理ですので削除できません()
                {
                    return new languagestring()
                    {
                        Japanese = "この料理は上記の料理に使われている料理ですので削除できません",
                        English = "This dish is used in the above dish and cannot be deleted.",
                        ChineseSimplified = "此菜式已用于上述菜式，不能删除",
                        ChineseTraditional = "此菜式已用於上述菜式，不能刪除",
                        Spain = "Este plato se usa en el plato anterior y no se puede eliminar",
                    };
                }
                public static languagestring 完了しました()
                {
                    return new languagestring()
                    {
                        Japanese = "完了しました",
                        English = "Has completed",
                        ChineseSimplified = "它已经完成",
                        ChineseTraditional = "它已經完成",
                        Spain = "Completado",
                    };
                }
                public static languagestring 保存に失敗しました()
                {
                    return new languagestring()
                    {
                        Japanese = "保存に失敗しました。",
                        English = "Saving failed.",
                        ChineseSimplified = "保存失败。",
                        ChineseTraditional = "保存失敗。",
                        Spain = "El ahorro ha fallado.",
                    };
                }
                public static languagestring 保存()
                {
                    return new languagestring()
                    {
                        Japanese = "保存",
                        English = "Save",
                        Spain = "Guardar",
                        ChineseSimplified = "存储",
                        ChineseTraditional = "存儲",
                    };
                }
                public static languagestring 複数入力する場合は改行して入力してください()
                {
                    return new languagestring()
                    {
                        Japanese = "複数入力する場合は、改行して入力してください。",
                        Spain = "Para ingresar más de una, ingrese una nueva línea.",
                        English = "To enter more than one, please enter a new line.",
                        ChineseSimplified = "要输入多个，请输入新行。",
                        ChineseTraditional = "要輸入多個，請輸入新行。",
                    };
                }
                public static languagestring 読み込みに失敗しました()
                {
                    return new languagestring()
                    {
                        Japanese = "読み込みに失敗しました。",
                        English = "Failed to read.",
                        ChineseSimplified = "读书失败了。",
                        ChineseTraditional = "讀書失敗了。",
                        Spain = "Falló la lectura.",
                    };
                }
                public static languagestring 変更入力の場合は変更したい料理を下記から選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "変更入力の場合は、変更したい料理を下記から選択してください。",
                        English = "In case of change input, please select the dish you want to change from the following.",
                        ChineseSimplified = "如果有更改输入，请从以下选择要更改的菜肴。",
                        ChineseTraditional = "如果有更改輸入，請從以下選擇要更改的菜餚。",
                        Spain = "En caso de cambio de entrada, seleccione el plato que desea cambiar de los siguientes.",
                    };
                }
                public static languagestring 新規入力の場合は下のチェックボックスをクリックしてください()
                {
                    return new languagestring()
                    {
                        Japanese = "新規入力の場合は、下のチェックボックスをクリックしてください。",
                        English = "In the case of new input, please click the check box below.",
                        ChineseTraditional = "如果是新輸入，請單擊下面的複選框。",
                        ChineseSimplified = "如果是新输入，请单击下面的复选框。",
                        Spain = "Si se trata de una nueva entrada, haga clic en la casilla de verificación a continuación.",
                    };
                }
                public static languagestring 料理に使う食品を指定してください_料理名の入力も可能です()
                {
                    return new languagestring()
                    {
                        Japanese = "料理に使う食品を指定してください（料理名の入力も可能です）。",
                        English = "Please specify food to use for cooking (It is also possible to enter the name of dish ).",
                        Spain = "Especifique los alimentos que se utilizarán para cocinar (también es posible ingresar el nombre del plato).",
                        ChineseSimplified = "请指定用于烹饪的食物（也可以输入烹饪名称）。",
                        ChineseTraditional = "請指定用於烹飪的食物（也可以輸入烹飪名稱）。",
                    };
                }
                public static languagestring 拍()
                {
                    return new languagestring()
                    {
                        Japanese = "拍",
                        Spain = "latidos",
                        ChineseTraditional = "節拍",
                        ChineseSimplified = "节拍",
                        English = "beats",
                    };
                }
                public static languagestring 目標心拍数は次の通りです()
                {
                    return new languagestring()
                    {
                        Japanese = "目標心拍数は次の通りです。",
                        English = "The target heart rate is as follows.",
                        Spain = "La frecuencia cardíaca objetivo es la siguiente",
                        ChineseSimplified = "目标心率如下。",
                        ChineseTraditional = "目標心率如下。",
                    };
                }
                public static languagestring 運動強度()
                {
                    return new languagestring()
                    {
                        Japanese = "運動強度",
                        English = "exercise intensity (%)",
                        Spain = "Intensidad de ejercicio",
                        ChineseSimplified = "运动强度",
                        ChineseTraditional = "運動強度",
                    };
                }
                public static languagestring 運動強度を指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "運動強度を指定してください（％）",
                        English = "Please specify exercise intensity (%)",
                        Spain = "Por favor, especifique la intensidad del ejercicio (%)",
                        ChineseSimplified = "请说明运动强度（％）",
                        ChineseTraditional = "請說明運動強度（％）",
                    };
                }
                public static languagestring 有酸素運動_エアロビクス運動_は_運動強度が上がると心拍数が上がります_安静時心拍数と年齢を設定し_どれくらいの心拍数で運動するのが適切かを計算します()
                {
                    return new languagestring()
                    {
                        Spain = "El ejercicio aeróbico(ejercicio aeróbico) aumenta su ritmo cardíaco a medida que aumenta la intensidad del ejercicio.Establezca la frecuencia cardíaca en reposo y la edad y calcule la frecuencia cardíaca adecuada para hacer ejercicio.",
                        English = "Aerobic exercise (aerobic exercise) increases your heart rate as exercise intensity rises.Set resting heart rate and age and calculate how much heart rate it is appropriate to exercise.",
                        ChineseSimplified = "随着运动强度的增加，有氧运动会增加您的心率。设置静息心率和年龄，并计算适合运动的心率。",
                        ChineseTraditional = " 隨著運動強度的增加，有氧運動會增加您的心率。設置靜息心率和年齡，併計算適合運動的心率。",
                        Japanese = "有酸素運動(エアロビクス運動)は、運動強度が上がると心拍数が上がります。安静時心拍数と年齢を設定し、どれくらいの心拍数で運動するのが適切かを計算します。",
                    };
                }
                public static languagestring 安静時心拍数を入力してください()
                {
                    return new languagestring()
                    {
                        ChineseSimplified = "请输入静息心率（节拍）",
                        ChineseTraditional = "請輸入靜息心率（節拍）",
                        English = "Please enter resting heart rate (beat)",
                        Spain = "Por favor ingrese la frecuencia cardíaca en reposo (latido)",
                        Japanese = "安静時心拍数（拍）を入力してください",
                    };
                }
                public static languagestring 活発な運動()
                {
                    return new languagestring()
                    {
                        Japanese = "活発な運動",
                        Spain = "Ejercicio activo",
                        English = "Active exercise",
                        ChineseSimplified = "积极锻炼",
                        ChineseTraditional = "積極鍛煉",
                    };
                }
                public static languagestring エクササイズ数()
                {
                    return new languagestring()
                    {
                        Japanese = "エクササイズ数",
                        ChineseSimplified = "演习",
                        ChineseTraditional = "演習",
                        English = "exercise",
                        Spain = "Ejercicio",
                    };
                }
                /// <summary>
                /// Returns the same texts as あてはまるものを選択してください.
                /// </summary>
                public static languagestring あてはまるものを入力してください()
                {
                    return あてはまるものを選択してください();
                }
                public static languagestring 運動時間()
                {
                    return new languagestring()
                    {
                        Japanese = "運動時間",
                        English = "Exercise time",
                        ChineseSimplified = "运动时间",
                        ChineseTraditional = "運動時間",
                        Spain = "Tiempo de ejercicio",
                    };
                }
                public static languagestring 運動の種類()
                {
                    return new languagestring()
                    {
                        Japanese = "運動の種類",
                        ChineseSimplified = "运动类型",
                        ChineseTraditional = "運動類型",
                        English = "type of exercise",
                        Spain = "Tipos de ejercicio",
                    };
                }
                public static languagestring カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "カロリー",
                        English = "Calories",
                        ChineseSimplified = "卡路里",
                        ChineseTraditional = "卡路里",
                        Spain = "Calorías",
                    };
                }
                public static languagestring 日付()
                {
                    return new languagestring()
                    {
                        Japanese = "日付",
                        Spain = "Fecha",
                        English = "date",
                        ChineseSimplified = "日期",
                        ChineseTraditional = "日期",
                    };
                }

                public static languagestring 運動時間から選ぶ()
                {
                    return new languagestring()
                    {
                        Japanese = "運動時間から選ぶ",
                        English = "Select from exercise time",
                        ChineseSimplified = "从锻炼时间中选择",
                        ChineseTraditional = "從鍛煉時間中選擇",
                        Spain = "Seleccione de tiempo de ejercicio",
                    };
                }

                public static languagestring 消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "消費カロリー",
                        English = "Calorie consumption",
                        ChineseSimplified = "卡路里消耗量",
                        ChineseTraditional = "卡路里消耗量",
                        Spain = "Consumo de calorías",
                    };
                }
                public static languagestring 消費カロリーから選ぶ()
                {
                    return new languagestring()
                    {
                        Japanese = "消費カロリーから選ぶ",
                        English = "Choose from calories burned",
                        ChineseSimplified = "选择燃烧的卡路里",
                        ChineseTraditional = "選擇燃燒的卡路里",
                        Spain = "Elija entre las calorías quemadas",
                    };
                }
                public static languagestring 運動の種類から選ぶ()
                {
                    return new languagestring()
                    {
                        Japanese = "運動の種類から選ぶ",
                        ChineseSimplified = "从运动类型中选择",
                        ChineseTraditional = "從運動類型中選擇",
                        English = "Select from the type of exercise",
                        Spain = "Seleccione del tipo de ejercicio",
                    };
                }
                public static languagestring 数値のみ入力できます()
                {
                    return new languagestring()
                    {
                        Japanese = "数値のみ入力できます",
                        ChineseSimplified = "只能输入数字",
                        ChineseTraditional = "只能輸入數字",
                        English = "Only numbers can be entered.",
                        Spain = "Solo se pueden ingresar números.",
                    };
                }
                public static languagestring 時間_分_()
                {
                    return new languagestring()
                    {
                        Japanese = "時間（分）",
                        ChineseSimplified = "时间（分钟）",
                        ChineseTraditional = "時間（分鐘）",
                        English = "time(minutes).",
                        Spain = "Horas (minutos)",
                    };
                }
                public static languagestring 運動時間_分()
                {
                    return new languagestring()
                    {
                        Japanese = "運動時間（分）",
                        ChineseSimplified = "运动时间（分钟）",
                        ChineseTraditional = "運動時間（分鐘）",
                        English = "Exercise time (minutes)",
                        Spain = "Tiempo de ejercicio (minutos)",
                    };
                }

                public static languagestring 運動時間_分_を指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "運動時間（分）を指定してください",
                        ChineseSimplified = "请说明锻炼的时间（分钟）",
                        ChineseTraditional = "請說明鍛煉的時間（分鐘）",
                        English = "Please specify exercise time.",
                        Spain = "Por favor especifique el tiempo de ejercicio.",
                    };
                }
                public static languagestring 消費カロリーを指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "消費カロリーを指定してください",
                        ChineseSimplified = "请输入您的卡路里消耗",
                        ChineseTraditional = "請輸入您的卡路里消耗",
                        English = "Please enter your calorie expenditure.",
                        Spain = "Por favor ingrese su gasto de calorías.",
                    };
                }
                public static languagestring 次へ前へ(bool nextTRUEbackFALSE)
                {
                    languagestring ret = new languagestring();
                    if (nextTRUEbackFALSE)
                    {
                        ret.Japanese = "次へ";
                        ret.English = "next";
                        ret.ChineseSimplified = "下一个";
                        ret.ChineseTraditional = "下一個";
                        ret.Spain = "Siguiente";
                    }
                    else
                    {
                        ret.Japanese = "前へ";
                        ret.English = "Forward";
                        ret.ChineseSimplified = "前";
                        ret.ChineseTraditional = "前";
                        ret.Spain = "Anterior";
                    }
                    return ret;
                }
                /// <summary>
                /// Also fills portuguese.
                /// </summary>
                public static languagestring ライセンスキー注文()
                {
                    return new languagestring()
                    {
                        Japanese = "ライセンスキーを注文",
                        ChineseSimplified = "订购许可证密钥",
                        ChineseTraditional = "訂購許可證密鑰",
                        English = "Order a license key",
                        Spain = "Pedir una clave de licencia",
                        portuguese = "Peça uma chave de licença"
                    };
                }
                public static languagestring 数量()
                {
                    return new languagestring()
                    {
                        Japanese = "数量",
                        English = "quantity",
                        ChineseSimplified = "数量",
                        ChineseTraditional = "數量",
                        Spain = "Cantidad",
                    };
                }

                public static languagestring 食品群()
                {
                    return new languagestring()
                    {
                        Japanese = "食品群",
                        English = "Food Group",
                        Spain = "Grupo de alimentos",
                        ChineseSimplified = "食品组",
                        ChineseTraditional = "食品组",
                    };
                }
                public static languagestring 料理を入力する()
                {
                    return new languagestring()
                    {
                        Japanese = "料理を入力する",
                        English = "Enter the dish",
                        Spain = "Introduzca el plato",
                        ChineseSimplified = "进入菜",
                        ChineseTraditional = "進入菜",
                    };
                }
                public static languagestring 食品名()
                {
                    return new languagestring()
                    {
                        Japanese = "食品名",
                        English = "Food Name",
                        Spain = "Nombre de la comida",
                        ChineseTraditional = "食品名稱",
                        ChineseSimplified = "食品名称",
                    };
                }
                public static languagestring 自然数のみ入力することができます()
                {
                    return new languagestring()
                    {
                        Japanese = "自然数のみ入力することができます",
                        ChineseSimplified = "只能输入自然数",
                        ChineseTraditional = "只能輸入自然數",
                        English = "Only natural numbers can be entered",
                        Spain = "Solo se pueden ingresar números naturales",
                    };
                }
                public static languagestring 体験版ではX秒間お待ちいただきますX秒経過すると自動的に機能が実行されます(int second)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = "体験版では、" + second.ToString() + "秒間お待ちいただきます。" + second.ToString() + "秒経過すると自動的に機能が実行されます";
                    ret.ChineseSimplified = "在试用版中，等待" + second.ToString() + "秒。 经过" + second.ToString() + "秒后，该功能将自动执行。";
                    ret.ChineseTraditional = "在試用版中，等待" + second.ToString() + "秒。 經過" + second.ToString() + "秒後，該功能將自動執行。";
                    ret.English = "In the trial version, wait for " + second.ToString() + " seconds. The function will be executed automatically after the elapse of " + second.ToString() + " seconds.";
                    ret.Spain = "En la versión de prueba, espere " + second.ToString() + " segundos. La función se ejecutará automáticamente después de transcurridos " + second.ToString() + " segundos.";
                    return ret;
                }
                /// <summary>
                /// Maps the four Japanese keys for early, mid and late pregnancy and feeding to
                /// five-language texts. Any other value returns err; null is retried as "" and so
                /// also returns err.
                /// </summary>
                public static languagestring 加算属性(string HStextJP, languagestring err)
                {
                    languagestring ret = new languagestring();
                    if (HStextJP == null) return 加算属性("", err);

                    if (HStextJP.Equals("妊娠初期"))
                    {
                        ret.Japanese = "妊娠初期";
                        ret.ChineseSimplified = "怀孕初期";
                        ret.ChineseTraditional = "懷孕初期";
                        ret.English = "Early pregnancy";
                        ret.Spain = "Embarazo precoz";
                    }
                    else if (HStextJP.Equals("妊娠中期"))
                    {
                        ret.Japanese = "妊娠中期";
                        ret.ChineseSimplified = "怀孕中期";
                        ret.ChineseTraditional = "懷孕中期";
                        ret.English = "Mid-pregnancy";
                        ret.Spain = "Mitad del embarazo";
                    }
                    else if (HStextJP.Equals("妊娠後期"))
                    {
                        ret.Japanese = "妊娠後期";
                        ret.ChineseSimplified = "怀孕后期";
                        ret.ChineseTraditional = "懷孕後期";
                        ret.English = "Late pregnancy";
                        ret.Spain = "Embarazo tardío";
                    }
                    else if (HStextJP.Equals("授乳"))
                    {
                        ret.Japanese = "授乳";
                        ret.ChineseSimplified = "哺乳";
                        ret.ChineseTraditional = "哺乳";
                        ret.English = "Feeding";
                        ret.Spain = "Amamantamiento";
                    }
                    else return err;
                    return ret;
                }
                /// <summary>
                /// Maps the two Japanese sex labels to five-language texts. Anything else returns
                /// null; null input is retried as "" and so also returns null.
                /// </summary>
                public static languagestring 属性(string zokuseiJP)
                {
                    languagestring ret = new languagestring();
                    if (zokuseiJP == null) return 属性("");

                    if (zokuseiJP.Equals("だん性"))
                    {
                        ret.Japanese = zokuseiJP;
                        ret.ChineseSimplified = "一个男人";
                        ret.ChineseTraditional = "一個男人";
                        ret.English = "male";
                        ret.Spain = "Un hombre";
                    }
                    else if (zokuseiJP.Equals("女性"))
                    {
                        ret.Japanese = zokuseiJP;
                        ret.ChineseSimplified = "女子";
                        ret.ChineseTraditional = "女子";
                        ret.English = "female";
                        ret.Spain = "hembra";
                    }

                    else return null;
                    return ret;
                }
                public static languagestring 鉄分少な目()
                {
                    return new languagestring()
                    {
                        Japanese = "鉄分少な目",
                        English = "Less iron",
                        ChineseSimplified = "少铁",
                        ChineseTraditional = "少鐵",
                        Spain = "Menos hierro",
                    };
                }
                public static languagestring 選択解除()
                {
                    return new languagestring()
                    {
                        Japanese = "選択解除",
                        English = "deselection",
                        ChineseSimplified = "取消选择",
                        ChineseTraditional = "取消選擇",
                        Spain = "deselección",
                    };
                }
                public static languagestring 年齢()
                {
                    return new languagestring()
                    {
                        Japanese = "年齢",
                        English = "age",
                        ChineseSimplified = "年龄",
                        ChineseTraditional = "年齡",
                        Spain = "La edad",
                    };
                }
                public static languagestring 入力されていません()
                {
                    return new languagestring()
                    {
                        ChineseSimplified = "未输入。",
                        ChineseTraditional = "未輸入。",
                        Spain = "No entró.",
                        English = "Not entered.",
                        Japanese = "入力されていません。",
                    };
                }
                public static languagestring あてはまるものを選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "あてはまるものを選択してください",
                        ChineseSimplified = "请选择合适的一个。",
                        ChineseTraditional = "請選擇合適的一個。",
                        English = "Please select the appropriate one.",
                        Spain = "Por favor seleccione el apropiado.",
                    };
                }
                public static languagestring このライセンスキーは既に使用されています()
                {
                    return new languagestring()
                    {
                        Japanese = "このライセンスキーは既に使用されています",
                        ChineseSimplified = "此许可证密钥已在使用中。",
                        ChineseTraditional = "此許可證密鑰已在使用中。",
                        English = "This license key is already in use.",
                        Spain = "Esta clave de licencia ya está en uso.",
                    };
                }
                public static languagestring このライセンスキーは本機では使用できません()
                {
                    return new languagestring()
                    {
                        Japanese = "このライセンスキーは、本機では使用できません。",
                        ChineseSimplified = "此许可证密钥不能与本机一起使用。",
                        ChineseTraditional = "此許可證密鑰不能與本機一起使用。",
                        English = "This license key can not be used with this machine.",
                        Spain = "Esta clave de licencia no se puede utilizar con esta máquina.",
                    };
                }
                public static languagestring このライセンスキーは有効期限切れです()
                {
                    return new languagestring()
                    {
                        Japanese = "このライセンスキーは有効期限切れです。",
                        ChineseSimplified = "此许可证密钥已过期。",
                        ChineseTraditional = "此許可證密鑰已過期。",
                        English = "This license key has expired.",
                        Spain = "Esta clave de licencia ha caducado.",
                    };
                }
                public static languagestring このフォルダは存在しません()
                {
                    return new languagestring()
                    {
                        Japanese = "このフォルダは存在しません",
                        ChineseSimplified = "此文件夹不存在",
                        ChineseTraditional = "此文件夾不存在",
                        English = "This folder does not exist.",
                        Spain = "Esta carpeta no existe.",
                    };
                }
                public static languagestring フォルダ名を指定してください()
                {
                    return new languagestring()
                    {
                        Japanese = "フォルダ名を指定してください",
                        Spain = "Por favor, especifique un nombre de carpeta",
                        English = "Please specify a folder name",
                        ChineseSimplified = "请指定文件夹名称",
                        ChineseTraditional = "請指定文件夾名稱",
                    };
                }
                /// <summary>
                /// Also fills portuguese.
                /// </summary>
                public static languagestring 購入したいライセンスキーを選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "購入したいライセンスキーを選択してください",
                        English = "Please select the license key you want to purchase.",
                        ChineseSimplified = "请选择您要购买的许可证密钥",
                        ChineseTraditional = "請選擇您要購買的許可證密鑰",
                        Spain = "Por favor seleccione la clave de licencia que desea comprar",
                        portuguese = "Selecione a chave de licença que deseja adquirir."
                    };
                }

                public static languagestring データの保存先_中央フォルダ_を変更しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "データの保存先（中央フォルダ）を変更しますか？",
                        ChineseSimplified = "是否要更改数据存储位置（中央文件夹）？",
                        ChineseTraditional = "是否要更改數據存儲位置（中央文件夾）？",
                        English = "Do you want to change the data storage location (central folder)?",
                        Spain = "¿Desea cambiar la ubicación de almacenamiento de datos (carpeta central)?",
                    };
                }
                public static languagestring ライセンスキーを購入しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "ライセンスキーを購入しますか？",
                        English = "Would you like to purchase a license key?",
                        ChineseTraditional = "",
                        ChineseSimplified = "您想购买许可证密钥吗？",
                        Spain = "¿Te gustaría comprar una clave de licencia?",
                        portuguese = "Você gostaria de comprar uma chave de licença?"
                    };
                }
                /// <summary>
                /// Math.Round(minutes, round) rounds half to even and accepts round only from 0 to
                /// 15, so 2.25 with round 1 gives 2.2, and a round outside that range throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public static languagestring ただいま体験版です本機能はあとX分間使用できます(double minutes, int round)
                {
                    return new languagestring()
                    {
                        Japanese = "ただいま体験版です。本機能はあと" + Math.Round(minutes, round).ToString() + "分間使用できます",
                        ChineseSimplified = "现在是试用版。此功能可用于另外" + Math.Round(minutes, round).ToString() + "分钟",
                        ChineseTraditional = "現在是試用版。此功能可用於另外" + Math.Round(minutes, round).ToString() + "分鐘",
                        English = "It is a trial version now. This function can be used for another " + Math.Round(minutes, round).ToString() + " minutes",
                        Spain = "Es una versión de prueba ahora. Esta función se puede utilizar durante otros " + Math.Round(minutes, round).ToString() + " minutos.",
                    };
                }
                /// <summary>
                /// Same rounding rules as the entry above.
                /// </summary>
                public static languagestring ただいま体験版です本機能はあとX分が経過するまで使用できません(double minutes, int round)
                {
                    return new languagestring()
                    {
                        Japanese = "ただいま体験版です。本機能はあと" + Math.Round(minutes, round).ToString() + "分が経過するまで使用できません",
                        English = "It is a trial version now.This function can not be used until " + Math.Round(minutes, round).ToString() + " minutes elapses",
                        Spain = "Es una versión de prueba ahora.Esta función no se puede utilizar hasta que transcurran " + Math.Round(minutes, round).ToString() + " minutos.",
                        ChineseSimplified = "现在是试用版。直到" + Math.Round(minutes, round).ToString() + "分钟过去才能使用此功能。",
                        ChineseTraditional = "現在是試用版。直到" + Math.Round(minutes, round).ToString() + "分鐘過去才能使用此功能。",
                    };
                }
                public static languagestring 本機能はありません()
                {
                    return new languagestring()
                    {
                        Japanese = "本機能はありません",
                        ChineseSimplified = "此功能不可用",
                        ChineseTraditional = "此功能不可用",
                        English = "This function does not exist",
                        Spain = "Esta función no está disponible.",
                    };
                }
                public static languagestring 現在の動作は体験版ではないためライセンスキーを購入する必要はありません()
                {
                    return new languagestring()
                    {
                        Japanese = "現在の動作は体験版ではないため、ライセンスキーを購入する必要はありません。",
                        English = "Since the current operation is not a trial version, you do not need to purchase a license key.",
                        ChineseSimplified = "由于当前操作不是试用版，因此您无需购买许可证密钥",
                        ChineseTraditional = "由於當前操作不是試用版，因此您無需購買許可證密鑰。",
                        Spain = "Dado que la operación actual no es una versión de prueba, no necesita comprar una clave de licencia.",
                    };
                }
                public static languagestring ビタミン()
                {
                    return new languagestring()
                    {
                        Japanese = "ビタミン",
                        English = "La vitamina",
                        Spain = "La vitamina",
                        ChineseSimplified = "维他命",
                        ChineseTraditional = "維他命",
                    };
                }
                public static languagestring ミネラル()
                {
                    return new languagestring()
                    {
                        Japanese = "ミネラル",
                        English = "mineral",
                        ChineseTraditional = "礦物",
                        ChineseSimplified = "矿物",
                        Spain = "Mineral",
                    };
                }
                public static languagestring グラム数()
                {
                    return new languagestring()
                    {
                        Japanese = "グラム数",
                        Spain = "Numero de gramos",
                        English = "Number of gramme",
                        ChineseSimplified = "克数",
                        ChineseTraditional = "克數",
                    };
                }
                public static languagestring 個数()
                {
                    return new languagestring()
                    {
                        Japanese = "個数",
                        English = "Quantity",
                        ChineseSimplified = "数",
                        ChineseTraditional = "數",
                        Spain = "Cantidad"
                    };
                }
            }
            /// <summary>
            /// Hashes the UTF-8 bytes with SHA-512 and returns either plain lowercase hex or the
            /// 64-byte digest re-encoded by bytearrTO2powerN.
            /// </summary>
            public static class Hash
            {
                public static string SHA512(string HStext)
                {
                    var sha512 = System.Security.Cryptography.SHA512.Create();
                    var bytes = System.Text.Encoding.UTF8.GetBytes(HStext);
                    var hash = sha512.ComputeHash(bytes);
                    return System.BitConverter.ToString(hash).ToLower().Replace("-", "");
                }
                /// <summary>
                /// The 46-character alphabet covers base 2048, since two characters give 2116
                /// combinations, so the result is 94 characters. The empty err is returned only if
                /// the encoder rejects its arguments.
                /// </summary>
                public static string SHA512_2048(string HStext)
                {

                    var bytes_unicode = System.Text.Encoding.UTF8.GetBytes(HStext);
                    var hash = System.Security.Cryptography.SHA512.Create().ComputeHash(bytes_unicode);
                    char[] patternarr = new char[] { 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'x', 'y', 'z', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', 'a', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'b', 'c' };
                    return STRING.bytearrTO2powerN(hash, 2048, patternarr, "");
                }
                /// <summary>
                /// 32 characters give exactly 1024 two-character codes, matching base 1024; the
                /// result is 104 characters.
                /// </summary>
                public static string SHA512_1024(string HStext)
                {
                    var bytes_unicode = System.Text.Encoding.UTF8.GetBytes(HStext);
                    var hash = System.Security.Cryptography.SHA512.Create().ComputeHash(bytes_unicode);

                    char[] patternarr = new char[] { 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'x', 'y', 'z', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X' };
                    return STRING.bytearrTO2powerN(hash, 1024, patternarr, "");
                }
            }

            /// <summary>
            /// Creates or checks a tagged hash string of the form type:digest.
            /// </summary>
            public static class CryptographicHashFunction
            {
                /// <summary>
                /// With empty HShash it creates a tagged hash "512-22B8:" plus digest, checks it by
                /// calling itself in verify mode, and returns it, or err if the check fails. With
                /// HShash given it reads the tag before the first ':', recomputes the digest for
                /// that tag, and returns HStext itself on a match or err otherwise. An HShash
                /// without ':' makes Substring throw, and this is not caught.
                /// </summary>
                public static string createORverify_hash(string HStext, string HShash, string err)
                {
                    var arr = new List<string>();
                    arr.Add("512-22B8");

                    // Ordering by new GUIDs shuffles the candidate list; with only one entry the
                    // choice is fixed.
                    arr = arr.OrderBy(i => System.Guid.NewGuid()).ToList();
                    if (string.IsNullOrEmpty(HShash))
                    {
                        string hash;

                        if (arr[0].Equals("512")) { hash = hash_512(HStext); hash = arr[0] + ":" + hash; }
                        else if (arr[0].Equals("512-22B8")) { hash = hash_512_22B8(HStext); hash = arr[0] + ":" + hash; }
                        else return err;

                        // Verify mode returns the input text on success, which is why the check
                        // compares its result with HStext.
                        string check = createORverify_hash(HStext, hash, "");
                        if (check == null || check.Equals(HStext) == false) return err;
                        return hash;
                    }
                    else
                    {
                        string typ;
                        // Only the part before the first ':' is the tag; the hex digest after it
                        // contains no colon.
                        int cutpoint = HShash.IndexOf(":");
                        typ = HShash.Substring(0, cutpoint);
                        if (typ.Equals("512")) { if ((typ + ":" + hash_512(HStext)).Equals(HShash)) return HStext; else return err; }
                        else if (typ.Equals("512-22B8")) { if ((typ + ":" + hash_512_22B8(HStext)).Equals(HShash)) return HStext; else return err; }
                        else return err;
                    }
                }


                static string hash_512(string HStext)
                {
                    return GENERIC.STRING.strTOhash512(HStext);
                }
                /// <summary>
                /// Derives an iteration count from the text and applies hash_512 that many times,
                /// starting from the text. noise ends as the code of the last character plus that
                /// character's index, because each pass overwrites it, and the loop runs (noise %
                /// 10000) + 20001 times. For "ab" that is 98 + 1 = 99, so 20100 rounds; empty text
                /// gives 20001 rounds. The result is the 32 hex characters of the last round.
                /// </summary>
                static string hash_512_22B8(string text)
                {
                    string work = text;
                    int noise = 0;
                    for (int j = 0; j <= work.ToCharArray().Length - 1; j++) { if (2147418096 <= noise) noise = 0; noise = work.ToCharArray()[j] + j; }
                    for (int j = 0; j <= ((noise % 10000) + 20000); j++) work = hash_512(work);
                    return work;
                }
            }
            /// <summary>
            /// Password-based text encryption in two layers: Encryption2 frames the output of No0,
            /// and No0 stretches the password by repeated hashing before calling EncryptString or
            /// DecryptString.
            /// </summary>
            public static class CommonKeyCryptography2
            {
                /// <summary>
                /// 指定されたパスワードを使用して、文字列を暗号化または復号し、結果の文字列を返却する
                /// </summary>
                public static string Encryption2(bool TOango, string HStext, string HSpassword, string err = "")
                {
                    // The encrypted form is the No0 output, a separator character, the scheme
                    // number "0", and the separator again. Decryption takes the last character as
                    // the separator and splits the rest on it into data and scheme number. Only
                    // scheme 0 is decoded; any other number gives err, as does any exception.
                    try
                    {
                        if (TOango == true)
                        {
                            // The expression is the fractional part of a non-negative number,
                            // which the int cast truncates to 0, so the scheme number written is
                            // 0.
                            int dummy = (int)(GENERIC.DOUBLE.random0to1() * 1000 % 1);
                            if (dummy == 0)
                            {
                                string hondatamain = No0(true, HStext, HSpassword, "");
                                if (hondatamain == null || hondatamain.Length == 0) return err;
                                string main = dummy.ToString();
                                // The separator is absent from both the No0 output and the scheme
                                // digit, so splitting on it in the decrypt branch gives exactly
                                // those two parts.
                                char kugiri = GENERIC.STRING.notHASstring(hondatamain + main);
                                string retdata = hondatamain + kugiri + main + kugiri;
                                return retdata;
                            }
                            else return err;
                        }
                        else
                        {
                            // The last character is the separator written during encryption;
                            // removing it leaves data, separator and number.
                            string kugiri = HStext.Substring(HStext.Length - 1);
                            string[] temp = HStext.Substring(0, HStext.Length - 1).Split(kugiri.ToCharArray());
                            string hondata = temp[0];
                            string dummy = temp[1];
                            // A scheme field that is not an integer returns err before any
                            // decryption is tried.
                            int dummyint = GENERIC.INTEGER.strTOint(dummy, int.MinValue);
                            if (dummyint == int.MinValue) return err;
                            string retdata = err;
                            if (dummyint == 0)
                            {
                                retdata = No0(false, hondata, HSpassword, "");
                                if (retdata == null || retdata.Length == 0) return err;
                            }
                            return retdata;



                        }
                    }
                    catch { return err; }



                }
                /// <summary>
                /// Encrypts with a password stretched by a random number of MD5 hex rounds, and
                /// records that number in the last two characters as lowercase hex. A count of 10
                /// appends "0a" and hashes the password 1011 times. Decryption reads the two
                /// characters back, repeats the same hashing and hands the rest to DecryptString.
                /// Any exception returns err.
                /// </summary>
                static string No0(bool TOango, string HStext, string HSpassword, string err)
                {
                    try
                    {
                        if (TOango == true)
                        {
                            int secretkey;
                            do
                            {
                                // Yields a value from 0 to 255, the range that fits in two hex
                                // digits.
                                secretkey = (int)(GENERIC.DOUBLE.random0to1() * 1000 % 256);

                            } while (Convert.ToInt32(Convert.ToString(secretkey, 16), 16) != secretkey);

                            string payload = HSpassword;
                            // The loop bound is inclusive, so the password is hashed secretkey +
                            // 1001 times; both branches must use the same count for the derived
                            // password to match.
                            for (int i = 0; i <= secretkey + 1000; i++) payload = GENERIC.STRING.strTOhash512(payload);
                            string retnai = GENERIC.STRING.EncryptString(HStext, payload);
                            string f2 = Convert.ToString(secretkey, 16);
                            // Pads to exactly two characters so the decrypt branch can always cut
                            // off the last two.
                            for (; f2.Length != 2; ) f2 = "0" + f2;
                            string f3 = retnai + f2;
                            return f3;
                        }
                        else
                        {
                            // Everything before the last two characters is the Base64 ciphertext
                            // produced by EncryptString.
                            string hondata = HStext.Substring(0, HStext.Length - 2);
                            string secret = HStext.Substring(HStext.Length - 2);
                            string secretkeystr = hondata;
                            // Convert.ToInt32 with base 16 accepts the lowercase hex written by
                            // the encrypt branch.
                            int secretkeyint = Convert.ToInt32(secret, 16);
                            string payload = HSpassword;
                            for (int i = 0; i <= secretkeyint + 1000; i++) payload = GENERIC.STRING.strTOhash512(payload);
                            return GENERIC.STRING.DecryptString(secretkeystr, payload);
                        }
                    }
                    catch { return err; }

                }
            }
        }
        /// <summary>
        /// Boolean-returning helpers: CSV conversion with escaping, array membership tests and
        /// file-system existence checks.
        /// </summary>
        public class BOOLEAN
        {

            /// <summary>
            /// Converts between a jagged string array and CSV text in either direction and reports
            /// success with true. Commas, colons and control characters in cells are escaped as ':'
            /// + Base64 of the character's UTF-8 bytes + ':', so "a,b" is written a:LA==:b and a
            /// newline becomes :Cg==:. Cells are joined with ',' and rows with CRLF. Only the
            /// target ref argument is written, and only at the end, so on false it keeps its old
            /// value.
            /// </summary>
            public static bool csvANDjararr(bool TOcsv, ref string A_csv, ref string[][] B_jagarr)
            {
                try
                {
                    if (TOcsv == true)
                    {
                        string[] tate = new string[B_jagarr.Length];
                        for (int i = 0; i <= tate.Length - 1; i++)
                        {
                            // Each row is cloned, so escaping rewrites the copy and leaves the
                            // caller's jagged array as it was.
                            var hitsugisyu = (string[])B_jagarr[i].Clone();
                            for (int j = 0; j <= hitsugisyu.Length - 1; j++)
                            {
                                var moji = hitsugisyu[j].ToCharArray();
                                hitsugisyu[j] = "";
                                for (int k = 0; k <= moji.Length - 1; k++)
                                {
                                    // Escaping control characters keeps CR and LF out of cell
                                    // text, so a line break in the output always means a new row.
                                    // Escaping ',' and ':' keeps the two split characters
                                    // unambiguous when reading back.
                                    if (Char.IsControl(moji[k]) || moji[k].ToString().Equals(",") || moji[k].ToString().Equals(":"))
                                    {
                                        string se = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(new char[] { moji[k] }));
                                        se = ":" + se + ":";
                                        hitsugisyu[j] = hitsugisyu[j] + se;
                                    }
                                    else
                                    {
                                        hitsugisyu[j] = hitsugisyu[j] + moji[k].ToString();
                                    }
                                }

                            }
                            tate[i] = String.Join(",", hitsugisyu);
                        }
                        // Rows are joined without a trailing line break, so n rows give n-1 CRLFs;
                        // a null cell would already have thrown at ToCharArray and returned false.
                        A_csv = String.Join("\r\n", tate);
                        return true;
                    }
                    else
                    {
                        // Any of CRLF, CR or LF ends a row when reading: all three are mapped onto
                        // one character absent from the text, which is then split on. Empty text
                        // gives one row holding one empty cell.
                        char HSsplitter = GENERIC.STRING.notHASstring(A_csv);
                        string[] tate = A_csv.Replace("\r\n", HSsplitter.ToString()).Replace("\r", HSsplitter.ToString()).Replace("\n", HSsplitter.ToString()).Split(HSsplitter);
                        string[][] retjag = new string[tate.Length][];
                        for (int i = 0; i <= tate.Length - 1; i++)
                        {
                            retjag[i] = tate[i].Split(",".ToCharArray());
                            for (int j = 0; j <= retjag[i].Length - 1; j++)
                            {
                                // Splitting on ':' puts escaped pieces at odd indexes, since each
                                // escape opens and closes with a colon. For a:LA==:b the parts are
                                // a, LA== and b, and index 1 is decoded back to ','. Even indexes
                                // are literal text, and two escapes in a row leave an empty
                                // literal between them. Invalid Base64 throws, and the method
                                // returns false.
                                string[] hitsugisyu = retjag[i][j].Split(":".ToCharArray());
                                for (int k = 0; k <= hitsugisyu.Length - 1; k++)
                                {
                                    if (k % 2 != 0)
                                    {
                                        if (!string.IsNullOrEmpty(hitsugisyu[k])) hitsugisyu[k] = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(hitsugisyu[k]));
                                    }
                                }
                                retjag[i][j] = String.Join("", hitsugisyu);
                            }
                        }
                        B_jagarr = retjag;
                        return true;



                    }
                }
                catch { return false; }

            }

            /// <summary>
            /// 配列内にtextがあるかどうか
            /// </summary>
            public static bool Contains(string[] HSarr, string HStext)
            {
                bool ret = false;

                // Ordinal match on each element in turn; a null element reached before a match
                // throws NullReferenceException.
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (HSarr[i].Equals(HStext) == true) return true;
                }
                return ret;
            }
            /// <summary>
            /// HSfileのファイルがHSfolder内に存在するか
            /// </summary>
            public static bool HasFile(string HSfolder, string HSfile)
            {

                // Joins the parts with '/'. File.Exists returns false rather than throwing for
                // null or invalid paths, and false when the name belongs to a directory.
                return System.IO.File.Exists(HSfolder + "/" + HSfile);
            }
            /// <summary>
            /// HSfolderのフォルダが存在するか
            /// </summary>
            public static bool HasFolder(string HSfolder)
            {

                return System.IO.Directory.Exists(HSfolder);
            }
            /// <summary>
            /// HSsubfolderのフォルダがHSfolder内に存在するか
            /// </summary>
            public static bool Hassubfolder(string HSfolder, string HSsubfolder)
            {

                // Joins the parts with '/' as in HasFile; Directory.Exists returns false when the
                // name belongs to a file.
                return System.IO.Directory.Exists(HSfolder + "/" + HSsubfolder);
            }
            /// <summary>
            /// Membership test in which null and "" count as the same: a null or empty text matches
            /// a null or empty element, and any other text must be equal. For the array {""}, both
            /// null and "" return true.
            /// </summary>
            public static bool hastext(string[] arr, string text)
            {
                bool ret = false;
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    if (text == null || text.Equals(""))
                    {
                        if (arr[i] == null || arr[i].Equals("")) { ret = true; break; }
                    }
                    if (text != null && text.Equals(arr[i]))
                    {
                        ret = true; break;
                    }
                }
                return ret;
            }
            /// <summary>
            /// HStextのstart番目からHSsubtextが始まるかどうか。
            /// </summary>
            public static bool istext(string HStext, int start, string HSsubtext)
            {
                // Compares HSsubtext with the slice of the same length at start; a slice running
                // past the end of HStext makes Substring throw instead of returning false.
                if (HStext.Substring(start, HSsubtext.Length).Equals(HSsubtext))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// Like hastext but not symmetric: a null element matches null or "" text, while an
            /// empty-string element matches only "" text. For {""} with null text this returns
            /// false where hastext returns true.
            /// </summary>
            public static bool textINarr(string[] arr, string text)
            {
                bool ret = false;
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    if (arr[i] == null)
                    {
                        if (text == null || text.Equals("")) { ret = true; break; }
                    }
                    else
                    {
                        if (text != null && text.Equals(arr[i])) { ret = true; break; }
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// Helpers that return their results through ref parameters.
        /// </summary>
        public static class VOID
        {
            /// <summary>
            /// Converts between a double and a fraction string a/b. Reading splits on '/', parses
            /// both parts under the current culture and divides: "3/4" gives 0.75, an unparsable
            /// part gives NaN, and text without '/' throws. Writing scales both parts by 10 until
            /// the numerator is whole, so 0.75 becomes "75/100" and 2 becomes "2/1"; the fraction
            /// is not reduced.
            /// </summary>
            public static void doubleANDfraction(bool TOdouble, ref double dblobj, ref string fraobj)
            {
                if (TOdouble)
                {
                    var temp = fraobj.Split("/".ToCharArray());
                    double bunsi = GENERIC.DOUBLE.strTOdbl(temp[0], double.NaN);
                    double bunbo = GENERIC.DOUBLE.strTOdbl(temp[1], double.NaN);
                    dblobj = bunsi / bunbo;
                }
                else
                {
                    double bunsi = dblobj;
                    double bunbo = 1;
                    while (true)
                    {
                        // Scaling also stops once either part reaches int.MaxValue / 10
                        // (214748364), so for starting magnitudes below that bound both parts stay
                        // within int range even when the value never becomes whole: 1/3 stops at
                        // 333333333/1000000000.
                        if (((int)bunsi == bunsi && (int)bunbo == bunbo) || int.MaxValue / 10 <= System.Math.Abs(bunsi) || int.MaxValue / 10 <= System.Math.Abs(bunbo))
                        {
                            break;
                        }
                        bunsi = bunsi * 10;
                        bunbo = bunbo * 10;
                    }
                    // The int casts truncate toward zero, dropping any digits that never became
                    // whole.
                    fraobj = ((int)bunsi).ToString() + "/" + ((int)bunbo).ToString();
                }

            }





        }

    }
}
