/*
 * Keeps a CSV-backed table in memory and writes it back to its file. load stores the paths and
 * parse settings in fields, reads the file (writing the default text first if the read is null or
 * empty), saves a backup copy, splits the text into lines and builds a JalreZa.DATABASE.textbag
 * from them. save reads the file from disk again, backs it up the same way, and lets クobj.save
 * turn those lines into the lines to write. save depends on fields that only load sets, so load or
 * load_central must run first.
 */
using System;
using System.Linq;

using System.IO;

namespace IXRETRA
{
	/// <summary>
	/// キーを指定して、カラムの値を取得したり、値を更新するクラスです。
	/// </summary>
	public class WPF_DATABASE
	{
		public WPF_DATABASE()
		{
		}
		public class textbag
		{
			/// <summary>
			/// メモリ上に保管しているデータで、テキストでもある。
			/// </summary>
			public JalreZa.DATABASE.textbag クobj;
			/// <summary>
			/// メモリ上の情報を一時的に保管するフォルダです。
			/// </summary>
			string クfolderpath;
			/// <summary>
			/// メモリ上の情報を一時的に保管するファイルです。
			/// </summary>
			string クfilename;
			string クbackup_folderpath;
			string クbackup_file;

			string クrowkugiri;
			string クcolumnkugiri;
			int クtitlerow;//ヘッダー行のＮｏ（表の見出し）
			int クstartrow;
			int クkeycolumn;
			string クoutstring;
			string クoutstring2;

			public void load_central(string centralpath,string foldername,
								 string filename,
								 string ddefault,
								 string backup_foldername,
								 string backup_file,
								 string rowkugiri,string columnkugiri,
								 int titlerow,int startrow,int keycolumn,
								 string outstring,string outstring2)
			{
				// The backup folder sits inside the data folder: central "X", foldername
				// "KIJUN2020" and backup "Backup" give "X\KIJUN2020" and "X\KIJUN2020\Backup".
				string folderpath=centralpath+@"\"+foldername;
				string backup_folderpath=folderpath+@"\"+backup_foldername;
				this.load(folderpath,filename,ddefault,
						  backup_folderpath,backup_file,
						  rowkugiri,columnkugiri,
						  titlerow,startrow,keycolumn,
						  outstring,outstring2);
			}
			public void load(string folderpath,
							 string filename,
							 string ddefault,
							 string backup_folderpath,
							 string backup_file,
							 string rowkugiri,string columnkugiri,
							 int titlerow,int startrow,int keycolumn,
							 string outstring,string outstring2)
			{
				クfolderpath=folderpath;
				クfilename=filename;
				クbackup_folderpath=backup_folderpath;
				クbackup_file=backup_file;
				//────────────────
				クrowkugiri=rowkugiri;
				クcolumnkugiri=columnkugiri;
				クoutstring=outstring;
				クoutstring2=outstring2;
				クtitlerow=titlerow;//ヘッダー行のＮｏ（表の見出し）
				クstartrow=startrow;
				クkeycolumn=keycolumn;

				//────────────────
				string ffall="";//textファイルの内容
				string[] arr;

				{
					string textfilepath=クfolderpath+@"\"+クfilename;
					string ff2=WPF_GENERIC.STRING.fileTOtext(textfilepath,"");
					if(string.IsNullOrEmpty(ff2))
					{
						WPF_GENERIC.VOID.textTOfile(textfilepath,ddefault);
						ff2=WPF_GENERIC.STRING.fileTOtext(textfilepath,"");
					}
					ffall=ff2;


					//ファイルを毎回バックアップします。
					if(!Directory.Exists(クbackup_folderpath)){Directory.CreateDirectory(クbackup_folderpath);}
					string backuppath="";
					backuppath+=クbackup_file;
					backuppath+=@"_";
					backuppath+=DateTime.Now.ToString(@"yyyyMMddHHmmss");
					backuppath+=@"(";
					backuppath+=Guid.NewGuid().ToString();
					backuppath+=@").csv";//txtから変更2024.04.09
					backuppath=クbackup_folderpath+@"\"+backuppath;
					WPF_GENERIC.VOID.textTOfile(backuppath,ffall);

					//────────────────
					//元データについて、分解します。
					arr=new string[0];

					string ffall2=ffall;

					// Every line break is mapped to this single char and the text is split on it,
					// so the char must not already occur in the text, or lines would be cut in
					// extra places.
					char notHASstring=
						JalreZa.GENERIC.STRING.notHASstring(ffall2);

					if(クrowkugiri.Equals("\r\n"))
					{
						// "\r\n" is replaced before lone "\n" and "\r", so a CRLF pair becomes one
						// break instead of two; for example, "a\r\nb\nc" splits into "a", "b",
						// "c". With any other row separator nothing is replaced, and the split
						// yields the whole text as one element.
						ffall2=ffall2.Replace("\r\n",notHASstring.ToString());
						ffall2=ffall2.Replace("\n",notHASstring.ToString());
						ffall2=ffall2.Replace("\r",notHASstring.ToString());
					}

					arr=ffall2.Split(notHASstring);

					クobj=new JalreZa.DATABASE.textbag(arr,
rowkugiri,columnkugiri,
titlerow,startrow,keycolumn,outstring,outstring2
);
				}
			}

			public void save()
			{
				string ffall="";//データ元

				// save works from the file on disk, not from クobj; a null or empty read shows an
				// error and returns without writing anything.
				ffall=WPF_GENERIC.STRING.fileTOtext(クfolderpath+@"\"+クfilename,"");
				if(string.IsNullOrEmpty(ffall))
				{
					WPF_GENERIC.VOID.messageErr("","file's text is unknown.\r\nfolder:"+クfolderpath+"\r\nfile:"+クfilename,true);
					return;
				}

				//ファイルを毎回バックアップします。
				if(!Directory.Exists(クbackup_folderpath)){Directory.CreateDirectory(クbackup_folderpath);}
				string backuppath="";
				backuppath+=クbackup_file;
				backuppath+=@"_";
				backuppath+=DateTime.Now.ToString(@"yyyyMMddHHmmss");
				backuppath+=@"(";
				backuppath+=Guid.NewGuid().ToString();
				backuppath+=@").csv";
				backuppath=クbackup_folderpath+@"\"+backuppath;
				WPF_GENERIC.VOID.textTOfile(backuppath,ffall);

				//────────────────
				//元データについて、分解します。
				string[] arr;
				arr=new string[0];

				string ffall2=ffall;

				char notHASstring=
						JalreZa.GENERIC.STRING.notHASstring(ffall2);

				if(クrowkugiri.Equals("\r\n"))
				{
					ffall2=ffall2.Replace("\r\n",notHASstring.ToString());
					ffall2=ffall2.Replace("\n",notHASstring.ToString());
					ffall2=ffall2.Replace("\r",notHASstring.ToString());
				}

				arr=ffall2.Split(notHASstring);

				//元データからクラスを作る。
				string[] arr2=
							クobj.save(arr,
													クrowkugiri,クcolumnkugiri,
													クtitlerow,クstartrow,クkeycolumn,
													クoutstring,クoutstring2);

				//元データにセーブする
				string ffall3=string.Join(クrowkugiri,arr2);
				WPF_GENERIC.VOID.textTOfile(クfolderpath+@"\"+クfilename,ffall3);
				//文字列を保存する。
			}
		}

	}
}
