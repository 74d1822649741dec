/*
 * Lazily loads reference tables, one per nested class, from CSV files in a KIJUN2020 folder under
 * the given central path, and keeps each parsed table in a static field so its file is read only
 * once. There are two loading styles. PROTEIN, FATandCARBOHYDRATES, KCAL and MINERALS_LARGE read
 * the file themselves, write the JalreZa default text when the read comes back null or empty, and
 * parse the result into a JalreZa.textbag. VITAMIN, MINERALS_SMALL and PERCENTENERGY go through
 * WPF_DATABASE.textbag.load_central, which also writes a backup copy on each load. The public
 * methods in KCAL and PERCENTENERGY fetch the cached table and forward their arguments to the
 * JalreZa.KIJUN2020 method of the same name. Because the cache check only tests for null, the
 * central path of the first call decides which file is used, and later calls with another path get
 * the same table.
 */
using System.Collections.Generic;

using System.IO;

namespace IXRETRA
{
	public static class WPF_KIJUN2020
    {
		public static class PROTEIN
		{
			/// <summary>
			/// Null until the first MASTER call; after that it is returned as is and never
			/// reloaded.
			/// </summary>
			static JalreZa.textbag クobj=null;
			static JalreZa.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					// The folder is created first so that writing the default file below has a
					// directory to land in.
					string folderpath=central+"\\"+@"KIJUN2020";
					if(!Directory.Exists(folderpath)){
						Directory.CreateDirectory(folderpath);
					}

					string CenterFilenameFULL=folderpath+@"\"+@"PROTEIN_KIDS.csv";
					string ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					// A null or empty read is treated as a missing file: the default text is
					// written and then read back, so the table is built from what is actually on
					// disk.
					if(ALL==null || ALL.Length==0)
					{
						WPF_GENERIC.VOID.textTOfile(CenterFilenameFULL,
													JalreZa.KIJUN2020.PROTEIN.DEFAULT());
						ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					}

					// Rows are split on "\r\n" and columns on ","; the remaining numbers and the
					// two marker strings are passed unchanged to the JalreZa.textbag constructor.
					クobj=new JalreZa.textbag(ALL,"\r\n",",",0,0,1,"α","β");
				}
				return クobj;
			}
		}
		public static class FATandCARBOHYDRATES
		{
			static JalreZa.textbag クobj=null;
			static JalreZa.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					string folderpath=central+"\\"+@"KIJUN2020";
					if(!Directory.Exists(folderpath)){
						Directory.CreateDirectory(folderpath);
					}

					string CenterFilenameFULL=folderpath+@"\"+@"FATandCARBOHYDRATES_FROM20210704.csv";
					string ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					if(ALL==null || ALL.Length==0)
					{
						WPF_GENERIC.VOID.textTOfile(CenterFilenameFULL,
													JalreZa.KIJUN2020.FATandCARBOHYDRATES.DEFAULT());
						ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					}

					クobj=new JalreZa.textbag(ALL,"\r\n",",",0,0,1,"γ","δ");
				}
				return クobj;
			}
		}
		public static class KCAL
		{

			static JalreZa.textbag クobj=null;
			/// <summary>
			/// A separate cache for the energy-addition table, so loading one KCAL table never
			/// overwrites the other.
			/// </summary>
			static JalreZa.textbag クobj_EnergyAddition = null;
			static JalreZa.textbag MASTER(string central,bool isEnergyAddition)
			{
				// atarasiku is true only when the cache for the requested table is still null. For
				// example, a first call with isEnergyAddition true and クobj_EnergyAddition null
				// loads the addition file, even if クobj is already filled.
				bool atarasiku=false;
				if (isEnergyAddition && クobj_EnergyAddition == null) atarasiku=true;
				if (!isEnergyAddition && クobj == null) atarasiku=true;


				if(atarasiku)
				{
					string folderpath=central+"\\"+@"KIJUN2020";
					if(!Directory.Exists(folderpath)){
						Directory.CreateDirectory(folderpath);
					}

					string CenterFilenameFULL;
					if (!isEnergyAddition)
					{
						CenterFilenameFULL=folderpath+@"\"+@"KCAL.csv";
					}
					else
					{
						CenterFilenameFULL=folderpath+@"\"+@"KCAL_Energy addition.csv";
					}
					string ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					// Each table has its own default: DEFAULT() for the base file and
					// DEFAULT_ENERGYADDITION() for the addition file.
					if(ALL==null || ALL.Length==0)
					{
						if (!isEnergyAddition)
						{
							WPF_GENERIC.VOID.textTOfile(CenterFilenameFULL, JalreZa.KIJUN2020.KCAL.DEFAULT());
						}
						else
						{
							WPF_GENERIC.VOID.textTOfile(CenterFilenameFULL, JalreZa.KIJUN2020.KCAL.DEFAULT_ENERGYADDITION());
						}
						ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					}

					if (!isEnergyAddition)
					{
						クobj=new JalreZa.textbag(ALL,"\r\n",",",0,0,1,"γ","δ");
					}
					else
					{
						クobj_EnergyAddition=new JalreZa.textbag(ALL, "\r\n", ",", 0, 0, 1, "γ", "δ");
					}
				}
				// Returns the cache that matches the flag, whether it was just filled or filled by
				// an earlier call.
				if (!isEnergyAddition)
				{
					return クobj;
				}
				else
				{
					return クobj_EnergyAddition;
				}
			}
			/// <summary>
			/// 性別と年齢を入力し、基準値を返す。
			/// err!=0 で、基準値が取れなければerrを返す。
			/// </summary>
			public static double 基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(string central,
								 string sex,
								 int age,
								 bool 基礎代謝量BasalMetabolicRateTRUE_参照体重ReferenceWeightFALSE,
								 bool minTRUEmaxFALSE,
								 double err)
			{
				// Uses the base table (isEnergyAddition false), as do all the KCAL wrappers except
				// the energy-addition one.
				return JalreZa.KIJUN2020.KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(MASTER(central,false), sex, age, 基礎代謝量BasalMetabolicRateTRUE_参照体重ReferenceWeightFALSE,
									   minTRUEmaxFALSE, err);
			}

			/// <summary>
			/// 性別と年齢を入力し、基準値を返す。
			/// err!=0 で、基準値が取れなければerrを返す。
			/// </summary>
			public static double 体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(string central,
								 string sex,
								 int age,
								 bool 体重増加量WeightGainTRUE_エネルギー密度EnergyDensityFALSE,
								 bool minTRUEmaxFALSE,
								 double err)
			{
				return JalreZa.KIJUN2020.KCAL.体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(MASTER(central,false), sex,
									   age,
									   体重増加量WeightGainTRUE_エネルギー密度EnergyDensityFALSE,
									   minTRUEmaxFALSE,
									   err);
			}

			public static double 妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(string central_EnergyAddition,
								   string addition,
								   bool minTRUEmaxFALSE,
								   double err)
			{
				// This is the only call that reads the energy-addition table;
				// central_EnergyAddition is still the central root, not a path to the addition
				// file.
				return JalreZa.KIJUN2020.KCAL.妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(
					MASTER(central_EnergyAddition,true), addition, minTRUEmaxFALSE, err);
			}

			/// <summary>
			/// 　身体活動レベルのリスト
			/// </summary>
			public static string[] 身体活動レベル一覧_ListOfPhysicalActivityLevels(string central)
			{
				return JalreZa.KIJUN2020.KCAL.身体活動レベル一覧_ListOfPhysicalActivityLevels(MASTER(central,false));
			}
			/// <summary>
			/// 文字列で入力された項目から数値を返す。
			/// err!=0 で、基準値が取れなければerrを返す。
			/// </summary>
			public static double 身体活動レベルから数値(string central,
								 string sex,
								 int age,
								 string levelstring,
								 bool minTRUEmaxFALSE,
								 double err)
			{
				return JalreZa.KIJUN2020.KCAL.身体活動レベルから数値(MASTER(central,false), sex, age,
									   levelstring,
									   minTRUEmaxFALSE, err);
			}
		}
		public static class VITAMIN
		{

			/// <summary>
			/// Loaded through WPF_DATABASE.textbag with the header at row 0, data from row 1 and
			/// the key in column 0; the first load also writes a timestamped backup under
			/// KIJUN2020\Backup.
			/// </summary>
			static WPF_DATABASE.textbag クobj=null;
			static WPF_DATABASE.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					クobj=new WPF_DATABASE.textbag();
					クobj.load_central(central,
									"KIJUN2020",
									@"VITAMIN_From20230827.csv",
									JalreZa.KIJUN2020.VITAMIN.DEFAULT(),
									"Backup","VITAMIN_From20230827.csv",
									"\r\n",",",
									0,1,0,
									"★","☆"
							);
				}
				return クobj;
			}
		}

	public static class MINERALS_SMALL
		{

			static WPF_DATABASE.textbag クobj=null;
			static WPF_DATABASE.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					クobj=new WPF_DATABASE.textbag();
					クobj.load_central(central,
									"KIJUN2020",
									@"MINERALS_SMALL.csv",
									JalreZa.KIJUN2020.MINERALS_SMALL.DEFAULT(),
									"Backup","MINERALS_SMALL.csv",
									"\r\n",",",
									0,1,0,
									"α","β"
							);
				}
				return クobj;
			}
		}
		public static class MINERALS_LARGE
		{

			static JalreZa.textbag クobj=null;
			static JalreZa.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					string folderpath=central+"\\"+@"KIJUN2020";
					if(!Directory.Exists(folderpath)){
						Directory.CreateDirectory(folderpath);
					}

					string CenterFilenameFULL=folderpath+@"\"+@"MINERALS_LARGE.csv";
					string ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					if(ALL==null || ALL.Length==0)
					{
						WPF_GENERIC.VOID.textTOfile(CenterFilenameFULL,
													JalreZa.KIJUN2020.MINERALS_LARGE.DEFAULT());
						ALL=WPF_GENERIC.STRING.fileTOtext(CenterFilenameFULL,"");
					}

					クobj=new JalreZa.textbag(ALL,"\r\n",",",0,0,1,"α","β");
				}
				return クobj;
			}
		}
		public static class PERCENTENERGY
		{

			/// <summary>
			/// Same loading scheme as VITAMIN, so the first access also writes a backup copy of
			/// this file.
			/// </summary>
			static WPF_DATABASE.textbag クobj=null;
			static WPF_DATABASE.textbag MASTER(string central)
			{
				if(クobj==null)
				{
					クobj=new WPF_DATABASE.textbag();
					クobj.load_central(central,
									"KIJUN2020",
									@"PERCENTENERGY.csv",
									JalreZa.KIJUN2020.PERCENTENERGY.DEFAULT(),
									"Backup","PERCENTENERGY.csv",
									"\r\n",",",
									0,1,0,
									"γ","δ"
							);
				}
				return クobj;
			}
			/// <summary>
			/// % of energy を 計算します。
			/// エネルギー当たりの栄養成分の(エネルギー%)比。単位は(エネルギー％)。
			/// 可食部100si中のエネルギーを100で割って換算した％値。
			/// </summary>
			public static Dictionary<JalreZa.eiyo,double> kcalTOpercent(string central,
								 string sex,
								 int age,
								 bool minTRUEmaxFALSE,
								 Dictionary<JalreZa.eiyo,double> err)
			{
				// Passes the inner JalreZa.DATABASE.textbag (クobj), not the WPF_DATABASE wrapper,
				// so the wrapper's file settings do not reach the calculation.
				return JalreZa.KIJUN2020.PERCENTENERGY.kcalTOpercent(MASTER(central).クobj, sex, age, minTRUEmaxFALSE, err);
			}
			public static double grammekcal(string central,
							  JalreZa.eiyo eiyoname,
							  bool minTRUEmaxFALSE,
							  double err)
			{
				return JalreZa.KIJUN2020.PERCENTENERGY.grammekcal(MASTER(central).クobj, eiyoname, minTRUEmaxFALSE, err);
			}
		}
	}
}
