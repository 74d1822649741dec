/*
 * Translates text through JalreZa.LANGUAGE. When the result equals the input and the UI is not
 * Japanese, it returns the input; if TOjapanese is false, it also logs the untranslated text to a
 * new file under central\LANGUAGE. Any exception also returns the input.
 */
using System;


namespace IXRETRA
{
	/// <summary>
	/// 言語変更を売り上げてもいいように共通化し、centralフォルダを使用するように変更しています。
	/// </summary>
	public static class WPF_LANGUAGE
	{
		public static string language_translation(string central,bool TOjapanese,string text)
		{
			string r=text;
			string outString=text;
			try
			{
				r=JalreZa.LANGUAGE.language_translation(TOjapanese,text,"");

				if(!r.Equals(text))		return r;
				string folderpath=central+"\\"+@"LANGUAGE";
				string patha="";
				if(JalreZa.LANGUAGE.isChineseSimplified())
				{
					// For example, "CouldNotWord_es.txt" becomes
					// "CouldNotWord_es_<yyyyMMdd-HHmmss><guid>.txt", a new file for every miss;
					// the English branch adds an underscore before the GUID.
					patha=folderpath+@"\"+@"CouldNotWord_zh_Hans.txt".Replace(@".txt",@"_"+DateTime.Now.ToString(@"yyyyMMdd-HHmmss")+Guid.NewGuid().ToString()+@".txt");
				}
				else if(JalreZa.LANGUAGE.isChineseTraditional())
				{
					patha=folderpath+@"\"+@"CouldNotWord_zh_Hans.txt".Replace(@".txt",@"_"+DateTime.Now.ToString(@"yyyyMMdd-HHmmss")+Guid.NewGuid().ToString()+@".txt");
				}
				else if(JalreZa.LANGUAGE.isJapanese())
				{
					return text;
				}
				else if(JalreZa.LANGUAGE.isSpain())
				{
					patha=folderpath+@"\"+@"CouldNotWord_es.txt".Replace(@".txt",@"_"+DateTime.Now.ToString(@"yyyyMMdd-HHmmss")+Guid.NewGuid().ToString()+@".txt");
				}
				else
				{
					patha=folderpath+@"\"+@"CouldNotWord_en.txt".Replace(@".txt",@"_"+DateTime.Now.ToString(@"yyyyMMdd-HHmmss_")+Guid.NewGuid().ToString()+@".txt");
				}
				if(!TOjapanese)
				{
					WPF_GENERIC.VOID.textTOfile(patha,text);
				}
				outString=text;
			}
			catch
			{
				return outString;
			}
			return r;
		}
	}
}
