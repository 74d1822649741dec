/*
 * Expands named quantities into their end items through a table of rows meaning "A is made of B in
 * the range min..max", and totals each end item's min and max. add_teigi fills four parallel
 * definition lists and add_calc fills three parallel input lists; calc then runs maincalc and
 * CalculationResultOutput in that order. maincalc builds one flat list of generations separated by
 * null entries, with a parallel list of parent indices, and keeps adding generations until no
 * entry in the newest one has a definition row. It fails when a chain meets a defined name twice.
 * CalculationResultOutput walks each final entry back to its input, multiplies the bounds along
 * the chain and sums them per name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// AinBクラス
    /// </summary>
    public class AinB
    {
        /// <summary>
        /// クラステスト
        /// </summary>
        public void test()
        {
            {
                // The same 13-row table is built twice with different inputs. Here カ lists キ and キ
                // lists カ, so expanding カ reaches カ again in generation 2 (カ→キ→カ), and calc
                // returns the null passed in. The results of out_teigi and calc are not kept.
                AinB argobj1 = new AinB();
                argobj1.add_teigi("ア", "a", 10, 20);
                argobj1.add_teigi("ア", "b", 3, 7);
                argobj1.add_teigi("ア", "c", 6, 8);
                argobj1.add_teigi("イ", "d", 30, 40);
                argobj1.add_teigi("イ", "e", 10, 30);
                argobj1.add_teigi("ウ", "ア", 1, 2);
                argobj1.add_teigi("ウ", "b", 10, 16);
                argobj1.add_teigi("エ", "ウ", 1, 2);
                argobj1.add_teigi("エ", "ア", 1, 3);
                argobj1.add_teigi("カ", "キ", 1, 2);
                argobj1.add_teigi("カ", "ア", 1, 2);
                argobj1.add_teigi("キ", "カ", 1, 2);
                argobj1.add_teigi("キ", "イ", 1, 2);
                argobj1.out_teigi();

                argobj1.add_calc("カ", 2, 3);
                argobj1.add_calc("キ", 4, 5);
                argobj1.calc(null);
            }

            {
                // This run has no cycle. Traced: a is reached from ア directly (10*6=60 to
                // 20*7=140) and from ウ through ア (10*1*8=80 to 20*2*9=360), so the result lists a
                // with min 140 and max 500.
                AinB argobj1 = new AinB();
                argobj1.add_teigi("ア", "a", 10, 20);
                argobj1.add_teigi("ア", "b", 3, 7);
                argobj1.add_teigi("ア", "c", 6, 8);
                argobj1.add_teigi("イ", "d", 30, 40);
                argobj1.add_teigi("イ", "e", 10, 30);
                argobj1.add_teigi("ウ", "ア", 1, 2);
                argobj1.add_teigi("ウ", "b", 10, 16);
                argobj1.add_teigi("エ", "ウ", 1, 2);
                argobj1.add_teigi("エ", "ア", 1, 3);
                argobj1.add_teigi("カ", "キ", 1, 2);
                argobj1.add_teigi("カ", "ア", 1, 2);
                argobj1.add_teigi("キ", "カ", 1, 2);
                argobj1.add_teigi("キ", "イ", 1, 2);
                argobj1.out_teigi();

                argobj1.add_calc("ア", 6, 7);
                argobj1.add_calc("ウ", 8, 9);
                argobj1.calc(null);
            }
        }

        /// <summary>
        /// 定義配列に追加
        /// </summary>
        /// <param name="A"></param>
        /// <param name="B"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void add_teigi(string A, string B, double min, double max)
        {
            // Index i of the four lists is one row. The same A may appear in several rows, one per
            // component, and repeated rows are kept.
            Aarr.Add(A);
            Barr.Add(B);
            Bminarr.Add(min);
            Bmaxarr.Add(max);
        }

        /// <summary>
        /// Only add_teigi appends to these lists and nothing here removes from them, so definitions
        /// stay for the object's lifetime.
        /// </summary>
        private List<string> Aarr = new List<string>();
        private List<string> Barr = new List<string>();
        private List<double> Bminarr = new List<double>();
        private List<double> Bmaxarr = new List<double>();

        /// <summary>
        /// 出力
        /// </summary>
        /// <returns></returns>
        public string out_teigi()
        {
            // Each row becomes "A,B,min,max" and rows are joined with CRLF; with no rows the
            // result is an empty string.
            string[][] t1 = new string[Aarr.Count][];
            for (int i1 = 0; i1 <= Aarr.Count - 1; i1++)
            {
                t1[i1] = new string[4];
                t1[i1][0] = Aarr[i1];
                t1[i1][1] = Barr[i1];
                t1[i1][2] = Bminarr[i1].ToString();
                t1[i1][3] = Bmaxarr[i1].ToString();
            }


            string[] t2 = new string[t1.Length];
            for (int i1 = 0; i1 <= t2.Length - 1; i1++)
            {
                t2[i1] = string.Join(",", t1[i1] );
            }

            return string.Join("\r\n",t2);
        }

        //計算材料
        private List<string> calc_AorB = new List<string>();
        /// <summary>
        /// Together with calc_AorB these are parallel input lists. A name may be a defined A or an
        /// undefined end item.
        /// </summary>
        private List<double> calc_min = new List<double>();
        private List<double> calc_max = new List<double>();


        /// <summary>
        /// 計算材料追加
        /// </summary>
        /// <param name="AorB"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public void add_calc(string AorB, double min, double max)
        {
            // Inputs accumulate across calc calls until add_reset is called.
            calc_AorB.Add(AorB);
            calc_min.Add(min);
            calc_max.Add(max);
        }

        /// <summary>
        /// 計算材料リセット
        /// </summary>
        public void add_reset()
        {
            // Only the input lists are replaced; the definition rows stay.
            calc_AorB = new List<string>();
            calc_min = new List<double>();
            calc_max = new List<double>();
        }

        /// <summary>
        /// 計算する
        /// </summary>
        /// <param name="err"></param>
        /// <returns></returns>
        public List<nameminmaxdbl> calc(List<nameminmaxdbl> err)
        {
            //返り値設定
            List<int> HSbefarr = new List<int>();
            // When maincalc fails its partial lists are dropped and the caller's err is returned
            // as is, so passing null makes null the failure result.
            List<nameminmaxdbl> HSminmaxarr = new List<nameminmaxdbl>();

            //メイン処理
            if (!maincalc(out HSbefarr, out HSminmaxarr))
            {
                return err;
            }


            return CalculationResultOutput(HSminmaxarr, HSbefarr);
        }

        /// <summary>
        /// メイン計算ロジック
        /// </summary>
        /// <param name="HSbefarr"></param>
        /// <param name="HSminmaxarr"></param>
        /// <returns></returns>
        private bool maincalc(out List<int> HSbefarr, out List<nameminmaxdbl> HSminmaxarr)
        {
            // mainarr holds the generations one after another, with a null entry between them.
            // mainbefarr holds, at the same index, the index of the entry each one came from, or
            // int.MinValue for inputs and separators.
            List<nameminmaxdbl> mainarr = new List<nameminmaxdbl>();
            List<int> mainbefarr = new List<int>();

            {
                //計算材料を追加
                for (int i1 = 0; i1 <= calc_AorB.Count - 1; i1++)
                {
                    mainarr.Add(new nameminmaxdbl { name = calc_AorB[i1], min = calc_min[i1], max = calc_max[i1] });
                }

                //BEFORE追加
                while (mainbefarr.Count != mainarr.Count)
                {
                    // Gives every input a no-parent marker so the two lists stay the same length.
                    mainbefarr.Add(int.MinValue);
                }

                //始まり
                int ancestor = default(int);
                int until = default(int);
                bool isOK = default(bool);
                List<string> pathnames = default(List<string>);
                int i11 = default(int);
                do
                {
                    //世代マーキング
                    ancestor = mainarr.Count - 1;
                    // until ends as the index after the last null, so until..ancestor is the
                    // newest generation; on the first pass there is no null and until stays 0.
                    until = 0;
                    for (int i1 = 0; i1 <= mainarr.Count - 1; i1++)
                    {
                        if (i1 != 0 && mainarr[i1 - 1] == null)
                        {
                            until = i1;
                        }
                    }


                    //世代追加
                    mainbefarr.Add(int.MinValue);
                    // Because this separator is appended first, the loops below that start at
                    // ancestor+1 begin on a null entry.
                    mainarr.Add(null);

                    //世代データ作成
                    for (int i1 = until; i1 <= ancestor; i1++)
                    {
                        for (int i2 = 0; i2 <= Aarr.Count - 1; i2++)
                        {

                            //リストに存在しない食品名がある場合は、そのまま引き継ぐ
                            if (Aarr.Contains(mainarr[i1].name) == false)
                            {
                                mainarr.Add(mainarr[i1]);
                                mainbefarr.Add(i1);
                                break;
                            }

                            //数値代入
                            if (Aarr[i2].Equals(mainarr[i1].name))
                            {
                                mainarr.Add(new nameminmaxdbl
                                {
                                    name = Barr[i2],
                                    min = Bminarr[i2],
                                    max = Bmaxarr[i2]
                                });
                                mainbefarr.Add(i1);
                            }
                        }
                    }

                    //現世代の食品名を循環出来る行を調査！
                    for (int i1 = ancestor + 1; i1 <= mainarr.Count - 1; i1++)
                    {
                        // Follows parent links from each new entry and collects names. A repeated
                        // name that has definition rows means the expansion would never end, so
                        // the method fails. Repeats of undefined names are expected, because
                        // carried copies share their name.
                        pathnames = new List<string>();
                        i11 = i1;
                        //判定の前に格納食品名が配列Aと一致している場合は貰う
                        while (mainarr[i11] != null)
                        {
                            if (pathnames.Contains(mainarr[i11].name) == false)
                            {
                                pathnames.Add(mainarr[i11].name);
                            }
                            else
                            {
                                if (Aarr.Contains(mainarr[i11].name) == true)
                                {
                                    //"食品名が変換不可能です"
                                    HSbefarr = mainbefarr;
                                    HSminmaxarr = mainarr;
                                    return false;
                                }
                            }

                            //下の世代か、おしまい
                            i11 = mainbefarr[i11];
                            // Equivalent to i11 < 0, reached after a generation-0 entry.
                            if (!(i11 >= 0 || i11 == 0))
                            {
                                break;
                            }
                        }
                    }

                    //最後に終了条件のための循環
                    isOK = true;
                    // The first index is the null separator; reading its name throws and the empty
                    // catch moves on. Any defined name in the newest generation forces another
                    // round.
                    for (int i1 = ancestor + 1; i1 <= mainarr.Count - 1; i1++)
                    {
                        try
                        {
                            if (Aarr.Contains(mainarr[i1].name) == true)
                            {
                                isOK = false;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                while (isOK != true);
            }

            //返り値
            HSbefarr = mainbefarr;
            // With no inputs, mainarr ends as a single null and the method still succeeds.
            HSminmaxarr = mainarr;
            return true;
        }

        /// <summary>
        /// 計算結果をAncestorで出力する
        /// </summary>
        /// <param name="mainarr"></param>
        /// <param name="mainbefarr"></param>
        /// <returns></returns>
        private List<nameminmaxdbl> CalculationResultOutput(List<nameminmaxdbl> mainarr, List<int> mainbefarr)
        {
            //料理を作ったときは最大世代に結果が出る
            int maxpeople = 0;
            // maxpeople ends as the index of the last null, and adding one gives the start of the
            // final generation. With no inputs the only null is at 0 and maxpeople stays 0, so the
            // loop sees just that null.
            for (int i1 = 0; i1 <= mainarr.Count - 1; i1++)
            {
                try
                {
                    if (object.ReferenceEquals(mainarr[i1], null))
                    {
                        maxpeople = i1;
                    }
                }
                catch
                {
                }
            }
            if (maxpeople != 0)
            {
                maxpeople = maxpeople + 1;
            }

            Dictionary<string, double> HSkakeruminIndexDIC = new Dictionary<string, double>();
            Dictionary<string, double> HSkakerumaxIndexDIC = new Dictionary<string, double>();

            for (int i1 = maxpeople; i1 <= mainarr.Count - 1; i1++)
            {
                List<nameminmaxdbl> plist = new List<nameminmaxdbl>();

                // Collects the entry, its parent and so on back to its input; the loop condition
                // means continue while jj >= 0.
                int jj = i1;
                do
                {
                    plist.Add(mainarr[jj]);
                    jj = mainbefarr[jj];
                }
                while (!(jj < 0 && jj != 0));

                //リストの末尾だけ残す
                while (plist.Count != 1 && Aarr.Contains(plist[1].name) == false)
                {
                    // While the second element is undefined, the first is a carried copy of it and
                    // is dropped. For example [a, a, ア] becomes [a, ア], and an undefined input z
                    // carried once becomes [z].
                    plist.RemoveAt(0);
                }

                //掛ける
                double HSkakerumin = 1;
                double HSkakerumax = 1;
                for (int i2 = 0; i2 <= plist.Count - 1; i2++)
                {
                    //他の栄養成分に無い栄養成分を抽出した場合はnullが入っている
                    if (plist.Count == 1 && plist[0] == null)
                    {
                        // Happens only for a lone separator, when there were no inputs.
                        break;
                    }

                    HSkakerumin = HSkakerumin * plist[i2].min;
                    HSkakerumax = HSkakerumax * plist[i2].max;

                }

                //結果を出力(対象の栄養成分が見つからなければ、空行が出力される)
                if (mainarr[i1] != null)//他の栄養成分に無い栄養成分を抽出した場合はnullが入っている
                {
                    //リストに存在しない場合は新規で作る
                    if (!HSkakeruminIndexDIC.ContainsKey(mainarr[i1].name))
                    {
                        HSkakeruminIndexDIC[mainarr[i1].name] = HSkakerumin;
                        HSkakerumaxIndexDIC[mainarr[i1].name] = HSkakerumax;
                    }
                    else
                    {
                        HSkakeruminIndexDIC[mainarr[i1].name] = HSkakeruminIndexDIC[mainarr[i1].name] + HSkakerumin;
                        HSkakerumaxIndexDIC[mainarr[i1].name] = HSkakerumaxIndexDIC[mainarr[i1].name] + HSkakerumax;
                    }
                }
            }

            List<nameminmaxdbl> HSancestors = new List<nameminmaxdbl>();
            // Output order follows the key list from GENERIC.STRING.dickeyTOlist. Both
            // dictionaries are written together, so they share keys.
            List<string> HSancestorsNAMECL = GENERIC.STRING.dickeyTOlist(HSkakeruminIndexDIC);

            for (int i1 = 0; i1 <= HSancestorsNAMECL.Count - 1; i1++)
            {
                HSancestors.Add(new nameminmaxdbl
                {
                    name = HSancestorsNAMECL[i1],
                    min = HSkakeruminIndexDIC[HSancestorsNAMECL[i1]],
                    max = HSkakerumaxIndexDIC[HSancestorsNAMECL[i1]]
                });
            }
            return HSancestors;
        }
    }

}
