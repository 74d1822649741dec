/*
 * Loads a LIFEGAME table on first use through WPF_DATABASE.textbag (header row 0, data from row 1,
 * key column 0, with a backup copy under LIFEGAME\Backup). It forwards the inner table to
 * JalreZa.LIFEGAME to get the name list or a name's grid of booleans.
 */
namespace IXRETRA
{
	/// <summary>
	/// ＬＩＦＥＧＡＭＥで使用するＨＳ名のソースコードです。
	/// 過去のコードを見るには、バックアップフォルダを見てください。
	/// </summary>
	public static class WPF_LIFEGAME
	{

		/// <summary>
		/// Static cache; the central path of the first call decides the file for the whole process.
		/// </summary>
		static WPF_DATABASE.textbag クMASTER;

		static WPF_DATABASE.textbag MASTER(string central)
		{
			if(クMASTER==null)
			{
				クMASTER=new WPF_DATABASE.textbag();
				クMASTER.load_central(central,
									"LIFEGAME",
									"LIFEGAME_FROM20221023.csv",
									JalreZa.LIFEGAME.DEFAULT(),
									"Backup","LIFEGAME_FROM20221023.csv",
									"\r\n",",",
									0,1,0,
									"=","-"//外部に公開する時は、="等号"と　-"ハイホン"を　日本語にして下さい。
							);
			}
			return クMASTER;
		}

		/// <summary>
		/// ＬＩＦＥＧＡＭＥのアプリを作る元。
		/// ＨＳ名のＬＩＳＴ
		/// </summary>
		public static string[] NameArr(string central,bool jaTRUEenFALSE,string[] err=null)
		{
			return JalreZa.LIFEGAME.NameArr(MASTER(central).クobj, jaTRUEenFALSE,
											err);
		}

		/// <summary>
		/// ＬＩＦＥＧＡＭＥのアプリを作る元。
		/// ＨＳ名で指定した盤面の配置
		/// </summary>
		public static bool[][] NameToPattern(string central,string HSname,bool jaTRUEenFALSE,bool[][] err=null)
		{
			return JalreZa.LIFEGAME.NameToPattern(MASTER(central).クobj,HSname,jaTRUEenFALSE,err);
		}

	}
}
