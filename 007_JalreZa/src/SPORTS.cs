/*
 * Reads an activity table from a textbag keyed by integer code, with big-category,
 * individual-activity and mets columns, and picks Japanese or English columns through
 * LANGUAGE.isJapanese. METSCALC, AEROBIC and BMI are standalone formulas for energy, exercise
 * amount, target heart rate and body-mass class. CALCSHEET writes and reads a plain text log whose
 * records are separated by lines of dashes. add_date and add_sports append records whose numbers
 * doubleANDstring writes as integer+numerator/denominator, and csvTOdaysarr splits the log with
 * csvANDarray to recover each record's date.
 */
namespace JalreZa
{
	public static partial class SPORTS
	{
		public static partial class METS
		{
			const string TITLE_bigcate = "大項目";
			const string TITLE_bigcate_en = "大項目（英字）";

			const string TITLE_smlcate = "個別活動";
			const string TITLE_smlcate_en = "個別活動（英字）";

			const string TITLE_mets = "メッツ";

			/// <summary>
			/// Builds a reverse lookup from "big + HSkugiri + small" to code, e.g. "Walking", "/"
			/// and "slow" give the key "Walking/slow". Codes come from the big-category column, and
			/// a code with no small entry throws KeyNotFoundException, which is caught so the code
			/// is skipped. When two codes give the same label, the later code in codelist wins.
			/// </summary>
			public static System.Collections.Generic.Dictionary<string, int> BIGSMLtoCODE(textbag HSobj, string HSkugiri)
			{
				System.Collections.Generic.Dictionary<int, string> HSbig = HSobj.dic_keyTOstring(TITLE_bigcate);
				System.Collections.Generic.Dictionary<int, string> HSsml = HSobj.dic_keyTOstring(TITLE_smlcate);

				// Both columns are switched together so that the big and small labels stay in the
				// same language.
				if (!LANGUAGE.isJapanese())
				{
					HSbig = HSobj.dic_keyTOstring(TITLE_bigcate_en);
					HSsml = HSobj.dic_keyTOstring(TITLE_smlcate_en);
				}

				System.Collections.Generic.List<int> codelist = GENERIC.INTEGER.dickeyTOlist(HSbig);
				var HSdic = new System.Collections.Generic.Dictionary<string, int>();
				for (var codei = 0; codei <= codelist.Count - 1; codei++)
				{
					try
					{
						var bigsml = HSbig[codelist[codei]];
						bigsml = bigsml + HSkugiri + HSsml[codelist[codei]];
						HSdic[bigsml] = codelist[codei];
					}
					catch
					{
					}
				}

				return HSdic;
			}

			/// <summary>
			/// Reads both language columns and returns only the one matching the current language.
			/// </summary>
			public static string codeTOkind(textbag HSobj, int code, bool bigTRUEsmlFALSE)
			{
				string HSjp, HSen;
				if (bigTRUEsmlFALSE)
				{
					HSjp = HSobj.item(code, TITLE_bigcate);
					HSen = HSobj.item(code, TITLE_bigcate_en);
				}
				else
				{
					HSjp = HSobj.item(code, TITLE_smlcate);
					HSen = HSobj.item(code, TITLE_smlcate_en);
				}

				if (LANGUAGE.isJapanese())
				{
					return HSjp;
				}

				return HSen;
			}

			public static System.Collections.Generic.Dictionary<int, string> codeTOkind_dictionary(textbag HSobj, bool bigTRUEsmlFALSE)
			{
				var HSret = new System.Collections.Generic.Dictionary<int, string>();

				var codes = HSobj.keys(new int[0]);
				for (var i = 0; i <= codes.Length - 1; i++)
				{
					var kind = codeTOkind(HSobj, codes[i], bigTRUEsmlFALSE);
					HSret[codes[i]] = kind;
				}

				return HSret;
			}

			/// <summary>
			/// err is passed through to item_double unchanged.
			/// </summary>
			public static double codeTOmets(textbag HSobj, int code, double err)
			{
				return HSobj.item_double(code, TITLE_mets, ".", err);
			}

			public static System.Collections.Generic.Dictionary<int, double> codeTOmets_dictionary(textbag HSobj, System.Collections.Generic.Dictionary<int, double> err)
			{
				return HSobj.dic_keyTOdouble(TITLE_mets, ".", err);
			}

			/// <summary>
			/// Groups the small names under their big name, in the order dickeyTOlist yields the
			/// codes. A code with no small entry throws at dicsml before anything is stored, so it
			/// is skipped.
			/// </summary>
			public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> BIGKINDtoSMLKIND(textbag HSobj)
			{
				System.Collections.Generic.Dictionary<int, string> dicbig = HSobj.dic_keyTOstring(TITLE_bigcate);
				System.Collections.Generic.Dictionary<int, string> dicsml = HSobj.dic_keyTOstring(TITLE_smlcate);

				if (!LANGUAGE.isJapanese())
				{
					dicbig = HSobj.dic_keyTOstring(TITLE_bigcate_en);
					dicsml = HSobj.dic_keyTOstring(TITLE_smlcate_en);
				}

				var keyarr = GENERIC.INTEGER.dickeyTOlist(dicbig);
				var HSdic = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>();
				for (var i = 0; i <= keyarr.Count - 1; i++)
				{
					try
					{
						var smllist = new System.Collections.Generic.List<string>();
						if (HSdic.ContainsKey(dicbig[keyarr[i]]))
						{
							smllist = HSdic[dicbig[keyarr[i]]];
						}
						smllist.Add(dicsml[keyarr[i]]);
						HSdic[dicbig[keyarr[i]]] = smllist;
					}
					catch
					{
					}
				}

				return HSdic;
			}

			public static System.Collections.Generic.List<int> codearr(textbag HSobj)
			{
				return GENERIC.INTEGER.arrTOlist(HSobj.keys());
			}
		}

		public class METSCALC
		{
			/// <summary>
			/// Sets min to mets × hours × kg through withBlock and max to 5% more, e.g. 3 mets for
			/// 1 hour at 60 kg gives 180 and 189.
			/// </summary>
			public static minmaxdbl metsTOkcal(double HSmets, double hour, double weight)
			{
				var HSmdbl = new minmaxdbl();
				{
					var withBlock = HSmdbl;
					withBlock.min = HSmets * hour * weight;
					withBlock.max = withBlock.min * 1.05;
				}
				return HSmdbl;
			}

			/// <summary>
			/// Activity below 3 mets counts as zero, e.g. 4 mets for 0.5 hour gives 2 while 2.9
			/// mets gives 0. isActiveExercise uses the same threshold of 3.
			/// </summary>
			public static double metsTOex(double Mets, double hour)
			{
				if (Mets < 3)
				{
					return 0;
				}
				return Mets * hour;
			}

			public static bool isActiveExercise(double Mets)
			{
				return 3 <= Mets;
			}
		}

		public class AEROBIC
		{
			public static int HRmax(int age)
			{
				return 220 - age;
			}

			/// <summary>
			/// Adds percent of the heart-rate reserve (HRmax minus resting rate) to the resting
			/// rate. For example, age 40, rest 60 and 50% gives 180 − 60 = 120, then 60, then 120.
			/// Returns NaN when the reserve is not positive or percent is outside 0 to 100.
			/// </summary>
			public static double percentTOgoalHR(int HSquiet, int age, double percent)
			{
				var HSabout = HRmax(age) - HSquiet;
				if (HSabout <= 0)
				{
					return System.Double.NaN;
				}

				if (!(0 <= percent && percent <= 100))
				{
					return System.Double.NaN;
				}

				var HSsa = HSabout * (percent / 100.0);
				return HSquiet + HSsa;
			}
		}

		public class BMI
		{
			public enum obesityWTO : int
			{
				yase2,
				yase1,
				yasegimi,
				local,
				semi_obesity,
				obesity1,
				obesity2,
				obesity3,
				error
			}

			/// <summary>
			/// Converts cm to m and divides kg by its square, e.g. 170 cm and 65 kg give 65 / 2.89
			/// ≈ 22.5. bmiTOweight multiplies instead to go the other way.
			/// </summary>
			public static double weightTObmi(double height_cm, double weight_kg)
			{
				var HSheight_m = height_cm / 100;
				return weight_kg / System.Math.Pow(HSheight_m, 2);
			}

			public static double bmiTOweight(double bmi, double height_cm)
			{
				var HSheight_m = height_cm / 100;
				return bmi * System.Math.Pow(HSheight_m, 2);
			}

			/// <summary>
			/// Each band includes its lower bound and excludes its upper bound, so exactly 25 gives
			/// semi_obesity and exactly 40 gives obesity3. NaN fails every comparison and falls
			/// through to error.
			/// </summary>
			public static SPORTS.BMI.obesityWTO BMI_to_obesityWTO(double bmi)
			{
				if (bmi < 16 && bmi != 16)
				{
					return SPORTS.BMI.obesityWTO.yase2;
				}

				if (16 <= bmi && bmi < 17 && bmi != 17)
				{
					return SPORTS.BMI.obesityWTO.yase1;
				}

				if (17 <= bmi && bmi < 18.5 && bmi != 18.5)
				{
					return SPORTS.BMI.obesityWTO.yasegimi;
				}

				if (18.5 <= bmi && bmi < 25 && bmi != 25)
				{
					return SPORTS.BMI.obesityWTO.local;
				}

				if (25 <= bmi && bmi < 30 && bmi != 30)
				{
					return SPORTS.BMI.obesityWTO.semi_obesity;
				}

				if (30 <= bmi && bmi < 35 && bmi != 35)
				{
					return SPORTS.BMI.obesityWTO.obesity1;
				}

				if (35 <= bmi && bmi < 40 && bmi != 40)
				{
					return SPORTS.BMI.obesityWTO.obesity2;
				}

				if (40 <= bmi)
				{
					return SPORTS.BMI.obesityWTO.obesity3;
				}

				return SPORTS.BMI.obesityWTO.error;
			}
		}

		public class CALCSHEET
		{
			/// <summary>
			/// With TOcsv the array is joined by "---" with no line breaks and written to A_text.
			/// Otherwise the text is split into records, and B_arr is assigned only when that whole
			/// path succeeds. Any exception, including a null A_text, returns false.
			/// </summary>
			public static bool csvANDarray(bool TOcsv, ref string A_text, ref string[] B_arr)
			{
				try
				{
					if (TOcsv)
					{
						var Buff = string.Join("---", B_arr);
						A_text = Buff;
						return true;
					}

					var lines = new string[0];
					var records = new string[0];
					// Every kind of line break is mapped to one char that
					// GENERIC.STRING.notHASstring picks for this text, so splitting on it cannot
					// cut a real line.
					var kugiri = GENERIC.STRING.notHASstring(A_text);
					lines = A_text.Replace("\r\n", kugiri.ToString()).Replace("\r", kugiri.ToString()).Replace("\n", kugiri.ToString()).Split(kugiri);
					for (var c0 = 0; c0 <= lines.Length - 1; c0++)
					{
						// A line made only of three or more dashes becomes exactly "---", so
						// "-----" also separates records.
						if ((lines[c0] != null) && string.IsNullOrEmpty(lines[c0].Replace("-", "")) && 3 <= lines[c0].Length)
						{
							lines[c0] = "---";
						}
					}

					// The rejoined text is split on every "---", including one inside an ordinary
					// line. For "a\r\n---\r\nb" this gives "a\r\n" and "\r\nb", which callers
					// trim.
					records = string.Join("\r\n", lines).Split(new[] { "---" }, System.StringSplitOptions.None);
					B_arr = records;
					return true;
				}
				catch
				{
				}

				return false;
			}

			/// <summary>
			/// Encodes a double as floor + "+" + numerator/denominator, or decodes that form. In
			/// this file it is called only with TOstring true.
			/// </summary>
			static bool doubleANDstring(bool TOstring, ref double A_double, ref string B_string)
			{
				if (TOstring)
				{
					if (System.Double.IsNaN(A_double))
					{
						B_string = "unknown";
						return true;
					}

					// The integer part is the floor, so negatives keep a positive fraction, e.g.
					// -1.5 gives "-2+5/10". Values outside the int range throw here, and that
					// exception is not caught in this branch.
					var i_int = System.Convert.ToInt32(System.Math.Floor(A_double));
					var open_decimal = System.Convert.ToDecimal(A_double) - i_int;
					var sisuu_decimal = 1M;
					// Scales the fraction by 10 until it is whole or near the int limit, e.g. 2.25
					// gives 0.25, then 2.5, then 25 over 100, producing "2+25/100".
					while (System.Math.Truncate(open_decimal) != open_decimal && open_decimal <= int.MaxValue / 10M)
					{
						open_decimal *= 10;
						sisuu_decimal *= 10;
					}

					var bunsi_int = decimal.ToInt32(open_decimal);
					var bunbo_int = System.Convert.ToInt32(sisuu_decimal);

					var HSbunsu = bunsi_int + "/" + bunbo_int;
					B_string = i_int + "+" + HSbunsu;
					return true;

				}

				if (B_string.Equals("unknown"))
				{
					A_double = System.Double.NaN;
					return true;
				}

				string HSstri;
				string HSsaisuu;
				try
				{
					string HSbuff;
					HSbuff = B_string;
					// Text without "+" is read as a whole number with fraction 0/1.
					if (HSbuff.IndexOf("+") == -1)
					{
						HSbuff += "+0/1";
					}

					string[] HSarray = HSbuff.Split("+".ToCharArray());
					HSstri = HSarray[0];
					HSsaisuu = HSarray[1];
				}
				catch
				{
					return false;
				}

				double HSsuu;
				try
				{
					string[] HSarray = HSsaisuu.Split("/".ToCharArray());
					var HSb1 = GENERIC.DOUBLE.strTOdbl(HSarray[0], System.Double.NaN);
					var HSb2 = GENERIC.DOUBLE.strTOdbl(HSarray[1], System.Double.NaN);
					HSsuu = HSb1 / HSb2;
				}
				catch
				{
					return false;
				}

				// int.MinValue is the failure sentinel of strTOint, so an integer part of exactly
				// that value is also treated as unparsable.
				var HSi = GENERIC.INTEGER.strTOint(HSstri, int.MinValue);
				if (HSi == int.MinValue)
				{
					return false;
				}

				// For example, "3+1/4" decodes to 3 + 0.25 = 3.25.
				A_double = HSi + HSsuu;
				return true;
			}

			/// <summary>
			/// Builds one record of "label:value" lines with the date in ISO 8601 form and no zone.
			/// Any number that fails to encode returns err instead of a partial record.
			/// </summary>
			public static string add_date(string csvtext, System.DateTime date, string sex, double height, double weight, double bodyfat, double bmi, string err)
			{
				var sougou = new System.Collections.Generic.List<string>();

				sougou.Add("date(ISO 8601):" + date.ToString("yyyy-MM-dd'T'HH:mm:ss"));
				// Only these two exact strings add an ISO 5218 code of 1 or 2; any other value
				// leaves out the sex line.
				if (sex.Equals("だん性"))
				{
					sougou.Add("sex(ISO 5218):1");
				}
				else if (sex.Equals("女性"))
				{
					sougou.Add("sex(ISO 5218):2");
				}

				string HSstr;

				var b_height = "";
				if (!doubleANDstring(true, ref height, ref b_height))
				{
					return err;
				}

				sougou.Add("height(cm):" + b_height);

				var b_weight = "";
				if (!doubleANDstring(true, ref weight, ref b_weight))
				{
					return err;
				}

				sougou.Add("weight(kg):" + b_weight);

				var b_bodyfat = "";
				if (!doubleANDstring(true, ref bodyfat, ref b_bodyfat))
				{
					return err;
				}

				sougou.Add("bodyfat(kg):" + b_bodyfat);

				var b_bmi = "";
				if (!doubleANDstring(true, ref bmi, ref b_bmi))
				{
					return err;
				}

				sougou.Add("bmi:" + b_bmi);

				// An empty log gets the record alone, with no leading separator line.
				HSstr = csvtext + "\r\n---\r\n" + string.Join("\r\n", sougou.ToArray());
				if (string.IsNullOrEmpty(csvtext))
				{
					HSstr = string.Join("\r\n", sougou.ToArray());
				}

				return HSstr;
			}

			/// <summary>
			/// Unlike add_date, a number that fails to encode only drops its own line, and the
			/// record is still appended.
			/// </summary>
			public static string add_sports(string csvtext, string category_big, string category_sml, int number, double mets, double minute)
			{
				var sougou = new System.Collections.Generic.List<string>();

				sougou.Add("category:" + category_big + "/" + category_sml);

				sougou.Add("number:" + number);

				string HSstr;

				var b_mets = "";
				if (doubleANDstring(true, ref mets, ref b_mets))
				{
					sougou.Add("mets:" + b_mets);
				}

				var b_minute = "";
				if (doubleANDstring(true, ref minute, ref b_minute))
				{
					sougou.Add("minute(s):" + b_minute);
				}

				HSstr = csvtext + "\r\n---\r\n" + string.Join("\r\n", sougou.ToArray());
				if (string.IsNullOrEmpty(csvtext))
				{
					HSstr = string.Join("\r\n", sougou.ToArray());
				}

				return HSstr;
			}

			/// <summary>
			/// Returns err only when the split fails. Records are trimmed, and only those starting
			/// with "date" are scanned, so sports records, which start with "category", are
			/// ignored.
			/// </summary>
			public static System.DateTime[] csvTOdaysarr(string csvtext, System.DateTime[] err)
			{
				string[] HSarr = new string[0];
				string HSbuff = csvtext;
				if (!csvANDarray(false, ref HSbuff, ref HSarr))
				{
					return err;
				}

				var HSdaylist = new System.Collections.Generic.List<System.DateTime>();
				for (var i = 0; i <= HSarr.Length - 1; i++)
				{
					var HSrecord = HSarr[i].Trim();

					if (HSrecord.StartsWith("date", System.StringComparison.Ordinal))
					{
						string[] HSsrc_arr = new string[0];
						char kugiri = GENERIC.STRING.notHASstring(HSrecord);
						HSrecord = HSrecord.Replace("\r\n", kugiri.ToString());
						HSrecord = HSrecord.Replace("\n", kugiri.ToString());
						HSrecord = HSrecord.Replace("\r", kugiri.ToString());
						HSsrc_arr = HSrecord.Split(kugiri);
						var HSstr = "";
						for (var j = 0; j <= HSsrc_arr.Length - 1; j++)
						{
							if (HSsrc_arr[j].StartsWith("date(ISO 8601)", System.StringComparison.Ordinal))
							{
								// Takes everything after the first colon, so the colons inside the
								// time are kept.
								HSstr = HSsrc_arr[j].Substring(HSsrc_arr[j].IndexOf(':') + 1);
								break;
							}
						}

						var HSdate = GENERIC.DATETIME.strTOdate(HSstr, System.DateTime.MinValue);
						// DateTime.MinValue is the parse-failure sentinel, so records with a
						// missing or bad date are dropped.
						if (HSdate != System.DateTime.MinValue)
						{
							HSdaylist.Add(HSdate);
						}
					}
				}

				return HSdaylist.ToArray();
			}
		}
	}
}
