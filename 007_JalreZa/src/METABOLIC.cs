/*
 * Screens health measurements against fixed thresholds and combines the results into a metabolic
 * verdict. Each *_to_metabo method turns one number into yes or no, or returns the caller's err
 * value when the number is NaN, so the caller decides how missing data is reported. isMetabolic
 * takes those per-measurement results: a waist result of no ends the check, the two lipid results
 * and the two blood-pressure results are each merged into one group, and the three groups are
 * counted. sexlist supplies the two strings that Waist_to_metabo compares against, so the two must
 * stay in step.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class METABOLIC
    {
        /*ref  https://www.niph.go.jp/soshiki/gijutsu/kaihatsu/oshirase_153.html  */
        // 腹囲 それぞれのしきい値を超えてしまったことを、メタボリックシンドローム or 隠れメタボ/メタボ予備軍 の判定材料に使っている
        // これは簡易検査のようなものであり、本当にメタボなのかは診療所で　個別採血+問診  してもらう必要がある。
        public enum metabolicResult
        {
            /// <summary>
            /// maybe marks a result that cannot be decided, such as an unrecognised zokusei or an
            /// undecided group in isMetabolic; error is what isMetabolic's count switches fall back
            /// to.
            /// </summary>
            no, maybe, yes, error
        }
        /// <summary>
        /// Builds a new list on each call, holding exactly the two strings Waist_to_metabo
        /// recognises; any other string passed there yields maybe.
        /// </summary>
        public static List<string> sexlist()
        {
            List<string> ret = new List<string>();
            ret.Add("だん性");
            ret.Add("女性");
            return ret;
        }
        /// <summary>
        /// The NaN check runs first, so NaN returns err whatever zokusei is. With "だん性", 85.0 gives
        /// yes and 84.9 gives no; with "女性", 90.0 gives yes and 89.9 gives no.
        /// </summary>
        public static metabolicResult Waist_to_metabo(string zokusei, double waist_cm, metabolicResult err)
        {
            if (Double.IsNaN(waist_cm))
            {
                return err;
            }
            // Equals is an exact comparison with the sexlist strings, and calling it on a null
            // zokusei throws, since only NaN is guarded.
            if (zokusei.Equals("だん性"))
            {
                if (85 <= waist_cm)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else if (zokusei.Equals("女性"))
            {
                if (90 <= waist_cm)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else
            {
                // 第3性別にはしきい値が存在しない。判定できないため maybe とする。
                return metabolicResult.maybe;
            }
        }
        /*		 (1)血清脂質検査　
		 *  HDL - コレステロール、トリグリセリド
		 *  空腹で採血し次の基準値の時に異常あるとみなす
		 *  
		 *	HDL−コレステロール　　　　　			 40㎎/dl未満
		 *	
		 *	トリグリセリド　　　				     150㎎/dl以上
		 *  */
        public static metabolicResult triglyceride_to_metabo(double triglyceride_mgdl, metabolicResult err)
        {
            if (Double.IsNaN(triglyceride_mgdl))
            {
                return err;
            }
            // The threshold is inclusive: 150 gives yes, 149.9 gives no.
            if (150 <= triglyceride_mgdl)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
        public static metabolicResult HDLcholesterol_to_metabo(double HDLcholestrol_mgdl, metabolicResult err)
        {
            if (Double.IsNaN(HDLcholestrol_mgdl))
            {
                return err;
            }
            // Only values strictly below 40 count: 39.9 gives yes, 40 gives no.
            if (HDLcholestrol_mgdl < 40 && HDLcholestrol_mgdl != 40)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
        public static metabolicResult BloodPressure_to_metabolic(bool minTRUEmaxFALSE, double BloodPressure, metabolicResult err)
        {
            if (Double.IsNaN(BloodPressure))
            {
                return err;
            }

            // True checks against 85 and false against 130, both inclusive; for example, true with
            // 85 gives yes and false with 129 gives no. isMetabolic expects one call with each
            // flag.
            if (minTRUEmaxFALSE)
            {
                if (85 <= BloodPressure)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else
            {
                if (130 <= BloodPressure)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
        }
        // 	 (3)血糖検査（最大で2回検査が必要）
        //1.空腹時血糖　110㎎/dl以上
        //	(最大で2回検査が必要)
        public static metabolicResult FastingBloodSugar_to_metabolic(double FastingBloodSugar, metabolicResult err)
        {
            if (Double.IsNaN(FastingBloodSugar))
            {
                return err;
            }
            // Inclusive: 110 gives yes, 109.9 gives no.
            if (110 <= FastingBloodSugar)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
         /*
           6.解説

           ア　腹腔内脂肪の蓄積はメタボリックシンドロームの原因となる内蔵脂肪型肥満です。

           メタボリックシンドロームの診断基準に、クリニックなどで測定される腹囲(へそ周り)が男性85㎝以上、女性90㎝以上というのがあります。

           メタボリックシンドロームの予備軍では、男性・女性ともに多くの方に腹腔内脂肪が蓄積していることがわかっています。

           もし、皮下脂肪の蓄積とともに腹部肥満があれば、早急に改善することが必要。

           イ　次のウの(1)～(3)を診断基準に従って評価を行う。

           腹囲(へそ周り)が男性85㎝以上、女性90㎝以上は内臓脂肪の可能性が高いと判断される【腹部肥満】。

           (1)(2)(3)の項目のうち1項目に該当する場合はメタボリックシンドロームの予備軍。

           (1)(2)(3)の項目を2項目以上で該当する場合が、メタボリックシンドロームの診断基準。
           */
        public static metabolicResult isMetabolic(metabolicResult Waist_to_metabo //腹囲
                                                  , bool yescountTRUEyesandmaybecountFALSE
                                                  , metabolicResult triglyceride_to_metabo //中性脂肪,高トリグリセリド
                                                  , metabolicResult HDLcholesterol_to_metabo //HDLコレステロール低値
                                                  , metabolicResult BloodPressureMAX_to_metabolic
                                                  , metabolicResult BloodPressureMIN_to_metabolic
                                                  , metabolicResult FastingBloodSugar_to_metabolic //空腹時血糖上昇
                                                  , metabolicResult err)

        {
            // Only no short-circuits; a waist of yes, maybe or an err value all go on to the
            // counting below.
            if (Waist_to_metabo == metabolicResult.no)
            {
                return metabolicResult.no;
            }

            metabolicResult triglyceride = triglyceride_to_metabo;
            metabolicResult hdl = HDLcholesterol_to_metabo;
            metabolicResult fat = metabolicResult.maybe;
            // One yes in the pair is enough to make the group yes, and the group is no only when
            // both are no. Any other mix, such as no plus maybe or no plus an err value, leaves
            // the group maybe.
            if (triglyceride == metabolicResult.yes || hdl == metabolicResult.yes)
            {
                fat = metabolicResult.yes;
            }
            else if (triglyceride == metabolicResult.no && hdl == metabolicResult.no)
            {
                fat = metabolicResult.no;
            }
            metabolicResult blood_high = BloodPressureMAX_to_metabolic;
            metabolicResult blood_low = BloodPressureMIN_to_metabolic;
            metabolicResult blood = metabolicResult.maybe;
            // Same merge rule as the lipid pair, applied to the two blood-pressure results.
            if (blood_high == metabolicResult.yes || blood_low == metabolicResult.yes)
            {
                blood = metabolicResult.yes;
            }
            else if (blood_high == metabolicResult.no && blood_low == metabolicResult.no)
            {
                blood = metabolicResult.no;
            }

            // Blood sugar is a single item used as given; a value other than yes, no or maybe adds
            // to neither count.
            metabolicResult bloodsugar = FastingBloodSugar_to_metabolic;

            // yessum counts groups that are yes, and yesmaybesum counts those that are yes or
            // maybe. Both range from 0 to 3 because there are three groups, and yesmaybesum is
            // never below yessum.
            int yessum = 0;
           int yesmaybesum=0;
            if (fat == metabolicResult.maybe)
            {
                //maybe+1
                yesmaybesum += 1;
            }
            else if (fat == metabolicResult.yes)
            {
                //yes+1
                yesmaybesum += 1;
                yessum += 1;
            }
            if (blood == metabolicResult.maybe)
            {
                //maybe+1
                yesmaybesum += 1;
            }
            else if (blood == metabolicResult.yes)
            {
                //yes+1
                yesmaybesum += 1;
                yessum += 1;
            }
            if (bloodsugar == metabolicResult.maybe)
            {
                //maybe+1
                yesmaybesum += 1;
            }
            else if (bloodsugar == metabolicResult.yes)
            {
                //yes+1
                yesmaybesum += 1;
                yessum += 1;
            }
            // True scores only definite findings, while false also treats undecided groups as
            // findings. Example: fat yes, blood maybe and sugar no gives yessum 1, so true returns
            // maybe, but yesmaybesum 2, so false returns yes.
            if (yescountTRUEyesandmaybecountFALSE)
            {
                //yesのみカウント
                switch (yessum)
                {
                    case 0:
                        return metabolicResult.no;
                    case 1:
                        return metabolicResult.maybe;
                    // Two or three groups give yes, one gives maybe and none gives no, whichever
                    // count is used.
                    case 2:
                    case 3:
                        return metabolicResult.yes;
                    default:
                        return metabolicResult.error;
                }
            }
            else
            {
                //yesとmaybeをカウント
                switch (yesmaybesum)
                {
                    case 0:
                        return metabolicResult.no;
                    case 1:
                        return metabolicResult.maybe;
                    case 2:
                    case 3:
                        return metabolicResult.yes;
                    default:
                        return metabolicResult.error;
                }
            }
        }
    }
}
