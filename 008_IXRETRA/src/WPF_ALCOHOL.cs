/*
 * Supplies a cached table of alcoholic-beverage categories with alcohol-percentage bounds. The
 * table is read from a CSV in an ALCOHOL folder under the central path, and is seeded from the
 * embedded default text when that file reads back null or empty. The first MASTER call parses the
 * text into a JalreZa.textbag and stores it in a static field. Each public method passes that
 * table to the JalreZa.ALCOHOL method of the same name, and only the first call's central path is
 * ever used.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Forms;
using System.IO;

namespace IXRETRA
{
	public static class WPF_ALCOHOL
	{
		static JalreZa.textbag クobj=null;
		static JalreZa.textbag MASTER(string central)
		{
			if(クobj==null)
			{
				string folderpath = central + @"\" + "ALCOHOL";
				if(!Directory.Exists(folderpath)){
					Directory.CreateDirectory(folderpath);
				}


				string CenterFilename = folderpath + @"\" + "ALCOHOL.202005.csv";
				// The header row starts with an empty cell, then KIND_A, KIND_B, and the min and
				// max percent, each followed by a true/false column. Many rows end after KIND_B or
				// after one bound, so lines have differing field counts.
				string ddefault = "" +
",KIND_A,KIND_B,ALCOHOL_percentMIN,ALCOHOL_percentMINeq,ALCOHOL_percentMAX,ALCOHOL_percentMAXeq,\r\n" +
"01,発泡性酒類,ビール,\r\n" +
"02,発泡性酒類,発泡酒,\r\n" +
"03,発泡性酒類,その他の発泡性酒類,0,true,10,false\r\n" +
"04,醸造酒類,清酒\r\n" +
"05,醸造酒類,果実酒\r\n" +
"06,醸造酒類,その他の醸造酒\r\n" +
"07,蒸留酒類,連続式蒸留焼酎\r\n" +
"08,蒸留酒類,単式蒸留焼酎\r\n" +
"09,蒸留酒類,ウイスキー\r\n" +
"00,蒸留酒類,ブランデー\r\n" +
"10,蒸留酒類,原料用アルコール\r\n" +
"11,蒸留酒類,スピリッツ\r\n" +
"12,混成酒類,合成清酒\r\n" +
"13,混成酒類,みりん\r\n" +
"14,混成酒類,甘味果実酒\r\n" +
"15,混成酒類,リキュール\r\n" +
"16,混成酒類,粉末酒\r\n" +
"17,混成酒類,雑酒\r\n" +
"18,清酒,原料は米、米こうじ及び水,0,true,22,false\r\n" +
"19,清酒,原料は米、米こうじ、水及び清酒かすその他政令で定める物品,0,true,22,false\r\n" +
"20,清酒,清酒に清酒かすを加えこしたもの,0,true,22,false\r\n" +
"21,合成清酒,合成清酒,0,true,16,false\r\n" +
"22,連続式蒸留焼酎,連続式蒸留焼酎,0,true,36,false\r\n" +
"23,単式蒸留焼酎,単式蒸留焼酎,0,true,45,true\r\n" +
"24,みりん,みりん,0,true,15,false\r\n" +
"25,ビール,ビール,0,true,20,false\r\n" +
"26,果実酒,果実酒,0,true,20,false\r\n" +
"27,甘味果実酒,甘味果実酒\r\n" +
"28,ウイスキー,ウイスキー(95度未満),0,true,95,false\r\n" +
"29,ウイスキー,ウイスキー(95度以上),95,true,\r\n" +
"30,ブランデー,ブランデー(95度未満),0,true,95,false\r\n" +
"31,ブランデー,ブランデー(95度以上),95,true,\r\n" +
"32,原料用アルコール,原料用アルコール,45,false\r\n" +
"33,発泡酒,発泡酒,0,true,20,false\r\n" +
"34,その他の醸造酒,その他の醸造酒,0,true,20,false\r\n" +
"35,スピリッツ,スピリッツ\r\n" +
"36,リキュール,リキュール\r\n" +
"37,粉末酒,粉末酒\r\n" +
"38,雑酒,雑酒";


				{
					// Despite its name, CenterFilenameFULL holds the file's text, not a path.
					string CenterFilenameFULL=WPF_GENERIC.STRING.fileTOtext(CenterFilename,"");
					if(CenterFilenameFULL==null || CenterFilenameFULL.Length==0)
					{
						WPF_GENERIC.VOID.textTOfile(CenterFilename,ddefault);
						CenterFilenameFULL=WPF_GENERIC.STRING.fileTOtext(CenterFilename,"");
					}
					// "=" and "-" are this table's two marker strings, where the KIJUN2020 tables
					// use Greek letters.
					クobj=new JalreZa.textbag(CenterFilenameFULL,"\r\n",",",0,0,1,"=","-");
				}
			}
			return クobj;
		}
		/// <summary>
		/// 分類Ａを分類ＢのＬＩＳＴに変換する。
		/// </summary>
		public static Dictionary<string,List<string>> kindAtokindB(string central)
		{
			return JalreZa.ALCOHOL.kindAtokindB(MASTER(central));
		}


		/// <summary>
		/// "発泡性酒類","ビール"を入れたら、最小値0.0を返し、 "発泡性酒類","その他の発泡性酒類"を入れたら、最大値10を返す。
		/// </summary>
		/// <param name="minTRUEmaxFALSE">最小値ならtrue || 最大値ならfalse</param>
		public static double AlcoholPercentminmax(string central,
							  string kindA,
							  string kindB,
							  bool minTRUEmaxFALSE,
							  double err)
		{
			return JalreZa.ALCOHOL.AlcoholPercentminmax(MASTER(central), kindA, kindB, minTRUEmaxFALSE, err);
		}
		/// <summary>
		/// アルコール度数の範囲に対して、アルコール度数が適切ならTRUE、不適切ならFALSE。
		/// 
		/// aものがアルコール度数が上限値「未満」であり、bものがアルコール度数が下限値「以上」であるというケースは、１つもない。
		/// </summary>
		public static bool AlcholPercent_isJustOK(string central,
							 string kindA,
							 string kindB,
							 bool minTRUEmaxFALSE)
		{
			return JalreZa.ALCOHOL.AlcholPercent_isJustOK(MASTER(central),kindA,kindB,minTRUEmaxFALSE);
		}
	}
}
