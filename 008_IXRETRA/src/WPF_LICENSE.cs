/*
 * Builds and reads license files in a folder, using string-based crypto helpers: AES (Rijndael)
 * keyed from a password hashed many times, hybrid RSA-plus-AES encryption, RSA PKCS#1 signatures
 * over SHA-1 or SHA-512, and a dictionary-to-string codec. Most helpers tag their output as
 * payload, a separator character, a scheme number and the separator again. Decoding takes the last
 * character as the separator, splits on it and dispatches on the number. notHASstring picks a
 * separator absent from the text being joined, which keeps that split unambiguous. LICENSE writes
 * an index file plus data, signature and key files, and returns the index file's base name as the
 * license code. 出願202011 adds CSV key tables, identification data and licence keys made of chained
 * signatures.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Collections.Generic;
using System.Windows;
using System.Management;
using System.Windows.Controls;

namespace IXRETRA
{
public static class WPF_LICENSE
   {
	  /// <summary>
	  /// Groups the first set of helpers; most methods here catch exceptions and return their err
	  /// argument instead of throwing.
	  /// </summary>
	  public static class 出願202008
	   {
	   /// <summary>
	   /// Round-trip self-test driven by the user. It writes and reloads license files, then checks
	   /// AES, hybrid RSA, signature, dictionary and YELLOWone round trips, showing a warning box
	   /// for the first failure found.
	   /// </summary>
	   public static void test()
	   {
	   string folder = WPF_GENERIC.STRING.InputBox("ライセンスコード、ファイルの作成テストをします。作成先フォルダを指定してください。","");
	   // Stops before writing anything when no folder was given or the path does not exist as a
	   // directory.
	   if(folder == null || !Directory.Exists(folder))
	   {System.Windows.MessageBox.Show(folder + "\r\n上記フォルダはありません" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   // Sample inputs; the user code gets a random GUID suffix, so every run writes files under a
	   // new code.
	   string usercode = "ユーザーコード" + Guid.NewGuid().ToString(); DateTime when_start = new DateTime(2014,8,2); DateTime when_finish = new DateTime(2017,10,31); int usedays = 47;
	   // The returned license code is the index file's name without ".txt", and LoadFiles needs it
	   // to find the other files again.
	   string licencecode = 出願202008.LICENSE.CreateFiles(new string[]{usercode} , folder , when_start , when_finish , usedays , "");
	   DateTime when_start2 = DateTime.MinValue; DateTime when_finish2 = DateTime.MinValue; int usedays2 = int.MinValue;
	   // The outs are pre-set to MinValue so a value that was never loaded shows up as a mismatch
	   // below. Only the first differing field is reported, and execution continues to the crypto
	   // tests.
	   出願202008.LICENSE.LoadFiles(licencecode , new string[]{usercode} , folder , out when_start2 , out when_finish2 , out usedays2);
	   if(when_start != when_start2)
	   {MessageBox.Show("開始日時が違います：" + when_start.ToString() + "/" + when_start2.ToString() , "" , MessageBoxButton.OK , MessageBoxImage.Warning);}
	   else if(when_finish != when_finish2)
	   {MessageBox.Show("終了日時が違います：" + when_finish.ToString() + "/" + when_finish2.ToString() , "" , MessageBoxButton.OK , MessageBoxImage.Warning);}
	   else if(usedays != usedays2)
	   {MessageBox.Show("使用日数が違います：" + usedays.ToString() + "/" + usedays2.ToString() , "" , MessageBoxButton.OK , MessageBoxImage.Warning);}

	   string copyright = Guid.NewGuid().ToString(); string licensecode = Guid.NewGuid().ToString();
	   // Encrypts a random GUID string, using another GUID string as the password.
	   string AES = 出願202008.COMMONcryptography.cryptography(true , copyright , licensecode , "");
	   if(AES == null || AES.Length == 0)
	   {MessageBox.Show("AES暗号化に失敗" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   // Decryption has to give back exactly the text that went in.
	   string AES2 = 出願202008.COMMONcryptography.cryptography(false , AES , licensecode , "");
	   if(AES == null || AES.Length == 0 || !AES2.Equals(copyright))
	   {MessageBox.Show("AES復号に失敗" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}

	   string barcode = Guid.NewGuid().ToString(); string barcodecode = Guid.NewGuid().ToString();
	   // Both key strings are read from the same key name before DeleteKeys removes it, so the
	   // keys survive only as these strings.
	   string barcodePUBLICKEY = WPF_GENERIC.STRING.RSA.CreateKey(barcodecode , true);
	   string barcodePRIVATEKEY = WPF_GENERIC.STRING.RSA.CreateKey(barcodecode , false);
	   WPF_GENERIC.STRING.RSA.DeleteKeys(barcodecode);
	   // Encryption uses the public key only; that key string also serves as the password of the
	   // outer AES layer.
	   string barcodeRSA = 出願202008.RSA.cryptography(true , barcode , barcodePUBLICKEY , "" , "");
	   if(barcodeRSA == null || barcodeRSA.Length == 0)
	   {MessageBox.Show("RSA暗号化に失敗" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   // Decryption needs the public key string to undo the outer AES layer and the private key to
	   // recover the inner common key.
	   string barcodeRSA2 = 出願202008.RSA.cryptography(false , barcodeRSA , barcodePUBLICKEY , barcodePRIVATEKEY , "");
	   if(barcodeRSA2 == null || barcodeRSA2.Length == 0 || !barcodeRSA2.Equals(barcode))
	   {MessageBox.Show("RSA復号に失敗" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}

	   // Fresh key pair for the signature test, made and released in the same way as the barcode
	   // keys above.
	   string licensecode2 = Guid.NewGuid().ToString();
	   string copyrightPUBLICKEY = WPF_GENERIC.STRING.RSA.CreateKey(licensecode2 , true);
	   string copyrightPRIVATEKEY = WPF_GENERIC.STRING.RSA.CreateKey(licensecode2 , false);
	   WPF_GENERIC.STRING.RSA.DeleteKeys(licensecode2);

	   string signaturedata = Guid.NewGuid().ToString();
	   // Signs with the private-key string; the result carries the signed text itself, a scheme
	   // number and the signature.
	   string signature = 出願202008.ElectronicSignature.signature(true , true , signaturedata , copyrightPRIVATEKEY , "");
	   if(signature == null || signature.Length == 0)
	   {MessageBox.Show("電子署名（署名）に失敗しました" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   // Verification with the public key returns the embedded text rather than a flag, so the
	   // test compares that text with the input.
	   string signature2 = 出願202008.ElectronicSignature.signature(false , true , signature , copyrightPUBLICKEY , "");
	   if(signature2 == null || signature2.Length == 0)
	   {MessageBox.Show("電子署名（検証）に失敗しました" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   if(!signature2.Equals(signaturedata))
	   {MessageBox.Show("電子署名（検証）：署名が誤っています" , "" , MessageBoxButton.OK , MessageBoxImage.Warning); return;}
	   // The last character, m, acts as the separator. Dropping it and splitting on m gives 18
	   // parts, read as 9 pairs: "1"→"11", "2"→"22", up to "9"→"99".
	   string dictionarystr = "1m11m2m22m3m33m4m44m5m55m6m66m7m77m8m88m9m99m";
	   Dictionary<string , string> dictionary_ = 出願202008.dicANDstring.strTOdic(dictionarystr , null);
	   // Writes the pairs back using a separator picked by notHASstring, so the result need not
	   // match dictionarystr character for character.
	   string  dictionarystr2 = 出願202008.dicANDstring.dicTOstr(dictionary_ , "");

	   Dictionary<string , string> priKIND_ = new Dictionary<string , string>();
	   priKIND_.Add("どれみ" , "ストロンチウム");	   priKIND_.Add("はづき" , "ナトリウム");
	   Dictionary<string , string> priPUB_ = new Dictionary<string , string>();
	   priPUB_.Add("まどか" , "ＭＡＤＯＫＡ");	   priPUB_.Add("ほむら" , "ＨＯＭＵＲＡ");	   priPUB_.Add("さやか" , "ＳＡＹＡＫＡ");

	   string stdgdty = Guid.NewGuid().ToString();

	   string YELLOW = "";
	   // Packs both dictionaries into one string encrypted with stdgdty, and stores it in YELLOW.
	   出願202008.YELLOWone.stringANDdic(true , stdgdty , ref YELLOW , ref priKIND_ , ref priPUB_);

	   Dictionary<string , string> pri1_ = new Dictionary<string, string>();
	   Dictionary<string , string> pri2_ = new Dictionary<string , string>();
	   // Decrypts YELLOW with the same password and replaces pri1_ and pri2_ with the unpacked
	   // dictionaries.
	   出願202008.YELLOWone.stringANDdic(false , stdgdty , ref YELLOW , ref pri1_ , ref pri2_);
	   Dictionary<string , string> pri3_ = new Dictionary<string , string>();
	   Dictionary<string , string> pri4_ = new Dictionary<string , string>();
	   // Common-key mode: may add a generated identifier to pri3_, then returns a randomly chosen
	   // common-key identifier.
	   出願202008.YELLOWone.dicANDid(ref pri3_ , ref pri4_ , true , false , null , "");
	   // RSA mode with no public key: may add a new pair, then returns a randomly chosen public
	   // key after a round-trip check.
	   string gfdgfddge = 出願202008.YELLOWone.dicANDid(ref pri3_ , ref pri4_ , false , true , null , "");
	   // Passing the public key returned above makes dicANDid look up and return the matching
	   // private key.
	   出願202008.YELLOWone.dicANDid(ref pri3_ , ref pri4_ , false , true , gfdgfddge , "");
	   }
/// <summary>
/// Picks a random character between the smallest and largest characters of HStext that is not a
/// control character, does not occur in HStext and is not a backslash. For "ace" the candidates are
/// b and d. For null or empty input the range is '0' to '~', giving 78 candidates.
/// </summary>
private static char notHASstring(string HStext)
   {
   int from; int to;
   // The empty case only widens the range; the Contains check below still runs against HStext.
   if( HStext == null || HStext.Length == 0)
       {
	    char[] chref = "0~".ToArray();
	   from = chref.Min(); to = chref.Max();
	   }
   else
       {
	    char[] chref = HStext.ToArray();
       from = chref.Min(); to = chref.Max();
	   }
   List<char> chlist = new List<char>();
   // The loop runs over code points as ints so the upper bound can be reached without overflowing
   // char.
   for(int i = from ; i <= to ; i++)
       {char c = (char)i;
	    if(char.IsControl(c)){continue;}
	   if(HStext.Contains(c)){continue;}
	   if(c.ToString().Equals("\\".Substring(0,1))){continue;}
	   chlist.Add(c);
	   }
   // When every character in the range is already present (for example "abc"), the choice is
   // handed to JalreZa.GENERIC.STRING.notHASstring.
   if(chlist.Count == 0){chlist.Add(JalreZa.GENERIC.STRING.notHASstring(HStext));}
   // Sorting by new GUIDs shuffles the list, so the separator differs from call to call.
   chlist = chlist.ToArray().OrderBy(i=>Guid.NewGuid()).ToList();
	   if(chlist.Count == 0)
	   {return notHASstring(HStext);}
   return chlist[0];
   }

/// <summary>
/// Hybrid encryption: the text is AES-encrypted with a random GUID, that GUID is RSA-encrypted, and
/// the whole package is AES-encrypted again.
/// </summary>
private static class RSA
   {
   public static string cryptography(bool TOango , string HStext , string HSpublickey , string HSprivatekey ,string err)
       {
	   try
           {
	       if(TOango)
	           {int no = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * 123.45);
			   no %= 1;
			   no++;
			   if(no == 1)
			       {string one = No1(true , HStext , HSpublickey , "");
			       if(one == null || one.Length == 0){return err;}
			       // The separator must be missing from both the payload and the number, so that
			       // the split in the decoding branch yields exactly two parts.
			       char wall = 出願202008.notHASstring(one + no.ToString());
			       string text = one + wall.ToString() + no.ToString() + wall.ToString();
			       // The public key XML string is used as the AES password, so the decoding side
			       // needs that same string as well as the private key.
			       string aes = 出願202008.COMMONcryptography.cryptography(true , text , HSpublickey , "");
			       if(aes == null || aes.Length == 0){return err;}
			       return aes;
			       }
			   return err;
			   }
		   string decodetext = 出願202008.COMMONcryptography.cryptography(false , HStext , HSpublickey , "");
		   if(decodetext == null || decodetext.Length == 0){return err;}
		   // Format payload, sep, number, sep: dropping the trailing sep and splitting on it gives
		   // [payload, number].
		   string[] sps = decodetext.Substring(0,decodetext.Length - 1).Split(decodetext.Substring(decodetext.Length - 1).ToCharArray());
		   string one2 = sps[0];
		   // A number that does not parse becomes int.MinValue, which matches no scheme and leaves
		   // result as err.
		   int no2 = JalreZa.GENERIC.INTEGER.strTOint(sps[1] , int.MinValue);
		   string result = err;
		   if(no2 == 1)
		       {result = No1(false , one2 , HSprivatekey , "");
		       if(result == null || result.Length == 0){return err;}
		       }
		   return result;
		   }
       catch{return err;}
       }
   private static string No1(bool TOango , string HStext , string HSkey , string err)
       {try
           {
	       if(TOango)
	           {Guid g = Guid.NewGuid();
               string CommonKey = g.ToString();
               string aes = 出願202008.COMMONcryptography.cryptography(true , HStext , CommonKey , "");
	           if(aes == null || aes.Length == 0){return err;}

               RSACryptoServiceProvider RSA= new RSACryptoServiceProvider();
            　 　RSA.FromXmlString(HSkey);//CSP生成の公開鍵、秘密鍵から、各種RSA パラメータにインポートします
            　 　byte[] encryptData = 　 　Encoding.UTF8.GetBytes(CommonKey);//bytesにエンコードする
            // Encrypt(data, true) uses OAEP padding; the 36-character GUID string is what gets
            // RSA-encrypted.
            　 　string b64 = Convert.ToBase64String(RSA.Encrypt(encryptData, true));//暗号化して文字列に戻す
               char wall = 出願202008.notHASstring(aes + b64);
			   // Format aes, sep, base64 RSA block, sep, which the decoding branch splits back
			   // into its two parts.
			   string rsa = aes + wall.ToString() + b64 + wall.ToString();
			   return rsa;
			   }
			   else
			   {
               // The last character is the separator written above; parts 0 and 1 are the AES text
               // and the RSA block.
               string[] sps = HStext.Substring(0,HStext.Length - 1).Split(HStext.Substring(HStext.Length - 1).ToCharArray());
               string aes = sps[0];
               string rsa = sps[1];

               RSACryptoServiceProvider RSA= new RSACryptoServiceProvider();
            　 RSA.FromXmlString(HSkey);//CSP生成の公開鍵、秘密鍵から、各種RSA パラメータにインポートします
            // Decrypt must use OAEP too, matching the encryption branch; HSkey must contain the
            // private parameters.
            　 string CommonKey = Encoding.UTF8.GetString(RSA.Decrypt(Convert.FromBase64String(rsa), true));//復号化して文字列に戻す
               string AES = 出願202008.COMMONcryptography.cryptography(false , aes , CommonKey , "");
	           if(AES == null || AES.Length == 0){return err;}
	           return AES;
	           }
		   }
	  catch
	      {return err;}
      }
	  }

/// <summary>
/// Password-based symmetric encryption. The output wraps No1's result as payload, sep, scheme
/// number, sep.
/// </summary>
private static class COMMONcryptography
   {
   public static string cryptography(bool TOango , string HStext , string HSpassword , string err)
       {try
           {
	       if(TOango)
	           {if(!HStext.Length.Equals(16))
                   {Guid guid = Guid.NewGuid(); Guid guid2 = Guid.NewGuid();
                    // Two GUID strings give 72 characters; the first 16 make the sample.
                    string copyright = (guid.ToString() + guid2.ToString()).Substring(0,16);
                    Guid guid3 = Guid.NewGuid();
                    string testpassword = guid3.ToString();
                    string aes = 出願202008.COMMONcryptography.cryptography(true , copyright , testpassword , "");
	                if(aes == null || aes.Length == 0)
		                {
			            // A failed self-test shows a warning box, so this method can block on UI
			            // when it fails.
			            System.Windows.MessageBox.Show("" , "共通鍵暗号：テストに失敗（１）", MessageBoxButton.OK , MessageBoxImage.Warning);
				  　　　　return err;
		       　　　　	}
                    string aes2 = 出願202008.COMMONcryptography.cryptography(false , aes , testpassword , "");
	                if(aes2 == null || aes2.Length == 0)
		                {
			            System.Windows.MessageBox.Show("" , "共通鍵暗号：テストに失敗（２）", MessageBoxButton.OK , MessageBoxImage.Warning);
				  　　　　 return err;
		       　　　　	}
	                if(!copyright.Equals(aes2))
		                {
			            System.Windows.MessageBox.Show("" , "共通鍵暗号：テストに失敗（３）", MessageBoxButton.OK , MessageBoxImage.Warning);
				  　　　　 return err;
		       　　　　	}
	               }

	           // Same arithmetic as in RSA: x % 1 is 0, so no is always 1.
	           int no = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * 123.45);
			   no %= 1;
			   no++;
               if(no == 1)
			       {string aes = No1(true , HStext , HSpassword ,"");
			       if(aes == null || aes.Length == 0){return err;}
			       char wall = 出願202008.notHASstring(aes + no.ToString());
			       string cryptography = aes + wall.ToString() + no.ToString() + wall.ToString(); 
                   return cryptography;
                   }
               return err;
			   }
		   string _1A_text = HStext;
		   // Decoding has no self-test; it just splits off the scheme number and passes the
		   // payload to No1.
		   string[] _1AA_requit = _1A_text.Substring(0,_1A_text.Length - 1).Split(_1A_text.Substring(_1A_text.Length - 1).ToCharArray());
		   string _1AA_result = _1AA_requit[0];
		   int _1AB_no = JalreZa.GENERIC.INTEGER.strTOint(_1AA_requit[1] , int.MinValue);
		   if(_1AB_no == 1)
		      {
			  string aes = No1(false , _1AA_result , HSpassword , err);
			  return aes;
			  }
		   return err;
		   }
	   catch
	       {return err;}
       }
   /// <summary>
   /// AES with a Rijndael key derived from the password after 1000 to 5094 SHA-512 rounds. The
   /// round count is random per call and travels with the ciphertext as a 3-digit hex suffix.
   /// </summary>
   private static string No1(bool TOango , string HStext , string HSpassword , string err)
       {
	   // Same kind of self-test as in cryptography, with length 14 as the value that stops the
	   // recursion.
	   if(TOango && !HStext.Length.Equals(14)) //初期化テスト
	       {
		   Guid guid = Guid.NewGuid(); Guid guid2 = Guid.NewGuid();
           string copyright = (guid.ToString() + guid2.ToString()).Substring(0,14);
           Guid guid3 = Guid.NewGuid();
           string testpassword = guid3.ToString(); 
		   string aes = 出願202008.COMMONcryptography.No1(true , copyright , testpassword , "");
	       if(aes == null || aes.Length == 0)
		       {
			   System.Windows.MessageBox.Show("共通鍵暗号(No1)：テストに失敗（１）", "", MessageBoxButton.OK , MessageBoxImage.Warning);
			       return err;
		       }
           string aes2 = 出願202008.COMMONcryptography.No1(false , aes , testpassword , "");
	       if(aes2 == null || aes2.Length == 0)
		       {
			   System.Windows.MessageBox.Show("共通鍵暗号(No1)：テストに失敗（２）", "", MessageBoxButton.OK , MessageBoxImage.Warning);
			   return err;
		       }
	       if(!aes2.Equals(copyright))
		       {
			   if(aes == null || aes.Length == 0)
		          {
			      System.Windows.MessageBox.Show("共通鍵暗号(No1)：テストに失敗（３）", "", MessageBoxButton.OK , MessageBoxImage.Warning);
			      return err;
		          }
		       }
		   }
	   try
           {
	       if(TOango)
	           {
			   // 0xFFF is 4095, so ccol is a random value from 0 up to 4095 that picks the number
			   // of extra hash rounds.
			   int col = Convert.ToInt32("FFF" , 16);
			   int ccol = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * col);
			   string HS512 = HSpassword;if(HS512 == null){HS512 = "";}
			   // Runs 1000 + ccol hash rounds; for example, ccol 26 gives 1026 rounds.
			   for(int i = 0 ; i <= 1000 + ccol - 1 ; i++)
			       {HS512 = JalreZa.GENERIC.STRING.strTOhash512(HS512);}
               //暗号化するのに使う RijndaelManagedを作成 
                RijndaelManaged rijndael = new RijndaelManaged();
                // Key and IV both come from the same hashed password. Encrypting and decrypting
                // match only if both sides run the same number of hash rounds.
                rijndael.Key = 出願202008.COMMONcryptography.No1_CreateIVorKEY(HS512 , rijndael.KeySize , false);
                rijndael.IV = 出願202008.COMMONcryptography.No1_CreateIVorKEY(HS512 , rijndael.BlockSize , true);
                //暗号化 
                byte[] encryptToData = Encoding.UTF8.GetBytes(HStext);
                //CreateEncryptor()は引数を省略するとPKCS #7のPaddingModeで暗号化される
                ICryptoTransform encryptor = rijndael.CreateEncryptor();
                // TransformFinalBlock processes the whole input at once, including PKCS #7
                // padding.
                byte[] encryptedData = encryptor.TransformFinalBlock(encryptToData, 0, encryptToData.Length);
                encryptor.Dispose();

                //byte->出力用文字列に変換 
                string ADText = Convert.ToBase64String(encryptedData);
                // ccol is written in hex and padded to 3 digits, so 26 becomes "01a". The suffix
                // always has the same length, which lets decoding cut it off without a separator.
                string mzs = Convert.ToString(ccol, 16);
                while(mzs.Length != "FFF".Length)
               　　　{mzs = "0" + mzs;
               　　　}
                string result = ADText + mzs;
                                return result;
           	   }
               // Everything before the last 3 characters is the base64 ciphertext; the last 3 give
               // the round count.
               string ADText2 = HStext.Substring(0,HStext.Length - "FFF".Length);
               int N = Convert.ToInt32(HStext.Substring(HStext.Length - "FFF".Length), 16);
			   string HS5122 = HSpassword;if(HS5122 == null){HS5122 = "";}
			   // Must repeat exactly the encryption side's 1000 + N rounds; a different count
			   // produces a different key and the decrypt fails.
			   for(int i = 0 ; i <= 1000 + N - 1 ; i++)
			       {HS5122 = JalreZa.GENERIC.STRING.strTOhash512(HS5122);}
               //復号に使うRijndaelManagedを作成
                RijndaelManaged rijndael2 = new RijndaelManaged();
                rijndael2.Key = 出願202008.COMMONcryptography.No1_CreateIVorKEY(HS5122, rijndael2.KeySize, false);
                rijndael2.IV = 出願202008.COMMONcryptography.No1_CreateIVorKEY(HS5122, rijndael2.BlockSize, true);

                //復号化
                byte[] encryptedData2 = Convert.FromBase64String(ADText2);
                //CreateDecryptor()は引数を省略するとPKCS #7のPaddingModeで復号化される
                ICryptoTransform decryptor = rijndael2.CreateDecryptor();
                // With a wrong key the padding check usually throws, and the catch turns that into
                // err.
                byte[] decryptedData = decryptor.TransformFinalBlock(encryptedData2, 0, encryptedData2.Length);
                decryptor.Dispose();

                //byte->出力用文字列に変換 
                string result2 = Encoding.UTF8.GetString(decryptedData);
                return result2;
                }
		catch{return err;}
       }

   /// <summary>
   /// Derives size/8 bytes with PBKDF2 (Rfc2898DeriveBytes). The salt is the password followed by
   /// its SHA-512 string, and the iteration count is 1000 plus the password length, so a
   /// 128-character password gives 1128 iterations. The same inputs always give the same bytes.
   /// </summary>
   private static byte[] No1_CreateIVorKEY(string HSpassword , int size , bool ivTRUEkeyFALSE)
       {
       	byte[] salt = Encoding.UTF8.GetBytes(HSpassword + JalreZa.GENERIC.STRING.strTOhash512(HSpassword));

	   Rfc2898DeriveBytes derive = new　Rfc2898DeriveBytes(HSpassword, salt);
       derive.IterationCount = 1000 + HSpassword.Length;
       // With RijndaelManaged defaults, KeySize 256 gives 32 bytes and BlockSize 128 gives 16
       // bytes.
       return derive.GetBytes(size / 8);
       }
   }

/// <summary>
/// RSA signatures that embed the signed text. Scheme 1 hashes with SHA-1 and scheme 2 with SHA-512;
/// the scheme number is appended the same way as in the other helpers.
/// </summary>
private static class ElectronicSignature
    {
	/// <summary>
	/// When signing, HSkey must hold private parameters and the result is signature text, sep,
	/// number, sep. When verifying, HSkey is the public key and the result is the original text, or
	/// err if the signature does not match.
	/// </summary>
	public static string signature(bool TOsignature , bool typeRSA , string HStext , string HSkey , string err)
	    {try
	       {int no;
	       if(TOsignature)
	           {if(typeRSA)
	               {int[] liss = new List<int>(new int[]{1,2}).ToArray(); no = liss.OrderBy(i=>Guid.NewGuid()).ToList()[0];
		           }
	           else
		           {return err;} //いづれも対応していない
               if(no == 1){
                          string one = No1(TOsignature, HStext, HSkey , "");
			      if(one == null || one.Length == 0){return err;}
	              char wall = 出願202008.notHASstring(one + no.ToString());
	              string signature = one + wall + no.ToString() + wall;
			      return signature;
		          }
	           if(no == 2){
			      string one = No2(TOsignature, HStext, HSkey , "");
			      if(one == null || one.Length == 0){return err;}
	              char wall = 出願202008.notHASstring(one + no.ToString());
	              string signature = one + wall + no.ToString() + wall;
			      return signature;
			      }
	           return err;
	           }
	       //署名の検証
	       string[] sps = HStext.Substring(0,HStext.Length - 1).Split(HStext.Substring(HStext.Length - 1).ToCharArray());
	       // An unparsable scheme number returns err at once instead of trying both schemes.
	       string one2 = sps[0]; int no2 = JalreZa.GENERIC.INTEGER.strTOint(sps[1] , int.MinValue); if(no2 == int.MinValue){return err;}
	       string text;
	       if(no2 == 1){
                   text = No1(TOsignature , one2 , HSkey , "");
		       if(text == null || text.Length == 0){return err;}
		       return text;
		       }
	       if(no2 == 2){
                   text = No2(TOsignature , one2 , HSkey , "");
		       if(text == null || text.Length == 0){return err;}
		       return text;
		       }
	       return err;
	    }
    catch{return err;}
    }
	/// <summary>
	/// SHA-1 PKCS#1 signature whose output is text, sep, base64 signature, sep, so the verifying
	/// side gets the text back.
	/// </summary>
	private static string No1(bool TOsignature , string HStext , string HSkey , string err)
	    {try
	           {
               // Self-test with a throwaway key pair and a 16-character sample; the recursive call
               // has length 16, so it does not test again.
               if(TOsignature && HStext.Length != 16) //初期化テスト
	               {
                   Guid g1 = Guid.NewGuid(); string t1 = g1.ToString();
                   string PUB = WPF_GENERIC.STRING.RSA.CreateKey(t1 , true);
                   string PRI = WPF_GENERIC.STRING.RSA.CreateKey(t1 , false);
                   WPF_GENERIC.STRING.RSA.DeleteKeys(t1);
                   Guid g2 = Guid.NewGuid(); string t2 = g2.ToString();
		           Guid g3 = Guid.NewGuid(); string t3 = g3.ToString();
		           string stdf = t2 + t3; stdf = stdf.Substring(0 , 16);
                   string q = 出願202008.ElectronicSignature.No1(true , stdf , PRI , "");
                   if(q == null || q.Length == 0){return err;}
                   string w = 出願202008.ElectronicSignature.No1(false , q , PUB, "");
                   if(w == null || w.Length == 0){return err;}
                   if(!stdf.Equals(w)){return err;}
		       }
		   if(TOsignature)
			   {
		           byte[] sjistext = Encoding.UTF8.GetBytes(HStext);
                   System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
                   byte[] hashValue = sha1.ComputeHash(sjistext);

                   //デジタル署名の生成
                   System.Security.Cryptography.RSACryptoServiceProvider rsa=new System.Security.Cryptography.RSACryptoServiceProvider();
                   rsa.FromXmlString(HSkey); //別メソッドで生成されたRSAパラメータをインポートする
                   System.Security.Cryptography.RSAPKCS1SignatureFormatter signatureFormatter=new System.Security.Cryptography.RSAPKCS1SignatureFormatter(rsa);
                   // The hash algorithm is given by the SHA1Managed type name, which CryptoConfig
                   // resolves to SHA-1.
                   signatureFormatter.SetHashAlgorithm(sha1.GetType().FullName);
                   string b64 = Convert.ToBase64String(signatureFormatter.CreateSignature(hashValue));
                   // The separator has to avoid both the text and the base64, because the
                   // verifying side splits the joined string on it.
                   char wall = 出願202008.notHASstring(b64 + HStext);
                   string signature = HStext + wall + b64 + wall;
		           return signature;
		           }
		   //デジタル署名の検証
		   string[] sps = HStext.Substring(0,HStext.Length - 1).Split(HStext.Substring(HStext.Length - 1).ToArray());
		   string asdf = sps[0];
		   string qwer = sps[1];
		   //HashのSHA1
		   //デジタル署名の検証を行う側
		   byte[] sjistext2 = Encoding.UTF8.GetBytes(asdf);
               System.Security.Cryptography.SHA1Managed sha12 = new System.Security.Cryptography.SHA1Managed();
               byte[] hashValue2 = sha12.ComputeHash(sjistext2);

               //RSACryptoServiceProviderオブジェクトの作成。
               System.Security.Cryptography.RSACryptoServiceProvider rsa2 =
                   new System.Security.Cryptography.RSACryptoServiceProvider();
               rsa2.FromXmlString(HSkey); //別メソッドで生成されたRSAパラメータをインポートする
               System.Security.Cryptography.RSAPKCS1SignatureDeformatter formatter = new System.Security.Cryptography.RSAPKCS1SignatureDeformatter(rsa2);
               formatter.SetHashAlgorithm(sha12.GetType().FullName);

               //署名を検証する
               if(formatter.VerifySignature(hashValue2,Convert.FromBase64String(qwer)))
                   {
                   return asdf;
                   }
               return err;
		   }
	   catch
	       {return err;}
	   }
	/// <summary>
	/// Same layout and flow as No1, but it hashes with SHA-512.
	/// </summary>
	private static string No2(bool TOsignature , string HStext , string HSkey , string err)
	    {try
	           {
               // Self-test with a 16-character sample; length 16 stops the recursion.
               if(TOsignature && HStext.Length != 16) //初期化テスト
	               {
                   Guid g1 = Guid.NewGuid(); string t1 = g1.ToString();
                   string PUB = WPF_GENERIC.STRING.RSA.CreateKey(t1 , true);
                   string PRI = WPF_GENERIC.STRING.RSA.CreateKey(t1 , false);
                   WPF_GENERIC.STRING.RSA.DeleteKeys(t1);
                   Guid g2 = Guid.NewGuid(); string t2 = g2.ToString();
		           Guid g3 = Guid.NewGuid(); string t3 = g3.ToString();
		           string stdf = t2 + t3; stdf = stdf.Substring(0 , 16);
                   string q = 出願202008.ElectronicSignature.No2(true , stdf , PRI, "");
                   if(q == null || q.Length == 0){return err;}
                   string w = 出願202008.ElectronicSignature.No2(false , q , PUB , "");
                   if(w == null || w.Length == 0){return err;}
                   if(!stdf.Equals(w)){return err;}
		       }
		   if(TOsignature)
			   {
		           byte[] sjistext = Encoding.UTF8.GetBytes(HStext);
                   System.Security.Cryptography.SHA512Managed sha1 = new System.Security.Cryptography.SHA512Managed();
                   byte[] hashValue = sha1.ComputeHash(sjistext);

                   //デジタル署名の生成
                   System.Security.Cryptography.RSACryptoServiceProvider rsa=new System.Security.Cryptography.RSACryptoServiceProvider();
                   rsa.FromXmlString(HSkey); //別メソッドで生成されたRSAパラメータをインポートする
                   System.Security.Cryptography.RSAPKCS1SignatureFormatter signatureFormatter=new System.Security.Cryptography.RSAPKCS1SignatureFormatter(rsa);
                   signatureFormatter.SetHashAlgorithm(sha1.GetType().FullName);
                   string b64 = Convert.ToBase64String(signatureFormatter.CreateSignature(hashValue));
                   char wall = 出願202008.notHASstring(b64 + HStext);
                   string signature = HStext + wall + b64 + wall;
		           return signature;
		           }
		   //デジタル署名の検証
		   string[] sps = HStext.Substring(0,HStext.Length - 1).Split(HStext.Substring(HStext.Length - 1).ToArray());
		   string asdf = sps[0];
		   string qwer = sps[1];
		   //デジタル署名の検証を行う側
		   byte[] sjistext2 = Encoding.UTF8.GetBytes(asdf);
               System.Security.Cryptography.SHA512Managed sha12 = new System.Security.Cryptography.SHA512Managed();
               byte[] hashValue2 = sha12.ComputeHash(sjistext2);

               //RSACryptoServiceProviderオブジェクトの作成。
               System.Security.Cryptography.RSACryptoServiceProvider rsa2 =
                   new System.Security.Cryptography.RSACryptoServiceProvider();
               rsa2.FromXmlString(HSkey); //別メソッドで生成されたRSAパラメータをインポートする
               System.Security.Cryptography.RSAPKCS1SignatureDeformatter formatter = new System.Security.Cryptography.RSAPKCS1SignatureDeformatter(rsa2);
               formatter.SetHashAlgorithm(sha12.GetType().FullName);

               //署名を検証する
               if(formatter.VerifySignature(hashValue2,Convert.FromBase64String(qwer)))
                   {
                   return asdf;
                   }
               return err;
		   }
	   catch
	       {return err;}
	   }
		}
/// <summary>
/// Converts between a string→string dictionary and a flat string of key, value, key, value, … with
/// a trailing separator.
/// </summary>
private static class dicANDstring
    {
	/// <summary>
	/// Round trips: null ↔ "", empty dictionary ↔ ",", otherwise the pairs joined by a separator
	/// that occurs in no key or value. When parsing, a repeated key keeps its last value. An odd
	/// number of parts makes dwh1[i+1] throw, and no catch here stops that exception.
	/// </summary>
	private static bool stringANDdic(bool TOdic , ref Dictionary<string , string> HSdic , ref string HSstring)
	    {
	   if(TOdic)
	       {
		   if(HSstring == null || HSstring.Length == 0) {HSdic = null; return true;}
		   // Any one-character string, not only ",", is read as the empty dictionary, because
		   // without its trailing separator the string has no content.
		   if(HSstring.Length == 1) {HSdic = new Dictionary<string , string>(); return true;}
		   string[] dwh1 = HSstring.Substring(0 , HSstring.Length - 1).Split(HSstring.Substring(HSstring.Length - 1).ToCharArray());
		   Dictionary<string, string> newdic = new Dictionary<string , string>();
		   for(int i = 0 ; i <= dwh1.Length - 1 ; i = i + 2){newdic[dwh1[i]] = dwh1[i+1];}
		   HSdic = newdic;
		   return true;
		   }
	   if(HSdic == null)
	       {
		   HSstring = "";
		   return true;
		   }
	   if(HSdic.Count == 0)
	       {
		   HSstring = ",";
		   return true;
		   }
	   List<string> lis = new List<string>();
	   string[] strref = HSdic.Keys.ToArray();
	   for(int i = 0 ; i <= strref.Length - 1 ; i ++)
	       {
		   lis.Add(strref[i]);	   lis.Add(HSdic[strref[i]]);
		   }
           // The separator is picked against all keys and values joined together, so splitting
           // cannot cut inside an entry.
           char wall = 出願202008.notHASstring(string.Join("" , lis.ToArray()));
	   string result = string.Join(wall.ToString() , lis) + wall;
	   HSstring = result;
	   return true;
	   }
	/// <summary>
	/// Returns the parsed dictionary; for null or empty input this is null, because stringANDdic
	/// sets the ref to null.
	/// </summary>
	public static Dictionary<string , string> strTOdic(string HStext , Dictionary<string , string> err)
	    {
		Dictionary<string , string> dic = new Dictionary<string, string>();
		if(!stringANDdic(true , ref dic , ref HStext))
		    {
			return err;
			}
		return dic;
		}
	/// <summary>
	/// Returns the flat string; a null dictionary gives "" and an empty one gives ",".
	/// </summary>
	public static string dicTOstr(Dictionary<string , string> HSdic , string err)
	    {
		string text = "";
		if(!stringANDdic(false , ref HSdic , ref text))
		    {
			return err;
			}
		return text;
		}
	}
/// <summary>
/// Keeps identifiers in a dictionary mapping an identifier to its kind (RSA or CommonKey). For RSA
/// entries, a second dictionary maps the private key to its public key.
/// </summary>
public static class YELLOWone
	   {
	const string KEYKIND_RSA = "RSA";
	const string KEYKIND_CommonKey = "CommonKey";
       //辞書作成用
       public static bool stringANDdic(bool TOstring , string password , ref string A_text , ref Dictionary<string , string> B_priTOkind , ref Dictionary<string , string> B_priTOpub)
           {
           try{
               if(TOstring)
                   {
                   // Only when both dictionaries are null or empty is the result "", which decodes
                   // back to two empty dictionaries.
                   if(B_priTOkind == null || B_priTOkind.Count == 0)
                       {
                       if(B_priTOpub == null || B_priTOpub.Count == 0)
                           {A_text = ""; return true;}
                     }
                   string[] sjulh = new string[2];
                   sjulh[0] = 出願202008.dicANDstring.dicTOstr(B_priTOkind,null);
                   sjulh[1] = 出願202008.dicANDstring.dicTOstr(B_priTOpub,null);
                   // dicTOstr returns "" for a null dictionary, so one null dictionary next to a
                   // non-empty one makes the whole call fail.
                   if(sjulh[0] == null || sjulh[0].Length == 0 || sjulh[1] == null || sjulh[1].Length == 0){return false;}
                   char wall = 出願202008.notHASstring(string.Join("" , sjulh));
                   string text = string.Join(wall.ToString() , sjulh) + wall;
                   string cryp = 出願202008.COMMONcryptography.cryptography(true , text , password , "");
                   if(cryp == null || cryp.Length == 0){return false;}
                   A_text = cryp;
                   return true;
                   }
               if(A_text == null || A_text.Length == 0)
                   {
                   B_priTOkind = new Dictionary<string, string>();
                   B_priTOpub = new Dictionary<string, string>();
                   return true;
                   }
                   string decodetext = 出願202008.COMMONcryptography.cryptography(false , A_text , password , "");
                   if(decodetext == null || decodetext.Length == 0){return false;}
                   // Splits the decrypted text on its last character into the two serialized
                   // dictionaries, in the order kind then pub.
                   string[] decod = decodetext.Substring(0,decodetext.Length - 1).Split(decodetext.Substring(decodetext.Length - 1).ToCharArray());
                   B_priTOkind = 出願202008.dicANDstring.strTOdic(decod[0], null);
                   B_priTOpub = 出願202008.dicANDstring.strTOdic(decod[1], null);
                   if(B_priTOpub == null || B_priTOkind == null){return false;}
                   return true;
                   }
               catch{return false;}


		   }
       //作成箇所
       public static string dicANDid(ref Dictionary<string , string> B_priTOkind , ref Dictionary<string , string> B_priTOpub , bool isCommonKey , bool isRSA , string RSApublickey , string err)
           {
           try{
                Guid guggg = Guid.NewGuid();
                string copyright = guggg.ToString();
                string PUB = WPF_GENERIC.STRING.RSA.CreateKey(copyright , true);
                string PRI = WPF_GENERIC.STRING.RSA.CreateKey(copyright , false);
                WPF_GENERIC.STRING.RSA.DeleteKeys(copyright);
		          guggg = Guid.NewGuid();
		          string stdf = guggg.ToString();
		          // Round trip with the new pair; if it fails, nothing is added to the
		          // dictionaries.
		          string q = 出願202008.RSA.cryptography(true , stdf , PUB, "" , "");
                   string w = 出願202008.RSA.cryptography(false , q , PUB , PRI , "");
                   if(q == null || q.Length == 0 || w == null || w.Length == 0 || !stdf.Equals(w))
                   {return err;}

		   // Rewrites character pairs of a new GUID string into letters, giving a random
		   // identifier that is used as the common-key entry.
		   guggg = Guid.NewGuid(); string gef = guggg.ToString();
		   gef = gef.Replace("00" , "g");
		   gef = gef.Replace("11" , "h");
		   gef = gef.Replace("22" , "i");
		   gef = gef.Replace("33" , "j");
		   gef = gef.Replace("44" , "k");
		   gef = gef.Replace("55" , "l");
		   gef = gef.Replace("66" , "m");
		   gef = gef.Replace("77" , "n");
		   gef = gef.Replace("88" , "o");
		   gef = gef.Replace("99" , "p");
		   gef = gef.Replace("aa" , "q");
		   gef = gef.Replace("bb" , "r");
		   gef = gef.Replace("cc" , "s");
		   gef = gef.Replace("dd" , "t");
		   gef = gef.Replace("ee" , "u");
		   gef = gef.Replace("ff" , "v");
		   gef = gef.Replace("01" , "w");
		   gef = gef.Replace("12" , "x");
		   gef = gef.Replace("23" , "y");
		   gef = gef.Replace("34" , "z");
		   gef = gef.Replace("45" , "A");
		   gef = gef.Replace("56" , "B");
		   gef = gef.Replace("67" , "C");
		   gef = gef.Replace("78" , "D");
		   gef = gef.Replace("89" , "E");
		   gef = gef.Replace("9a" , "F");
		   gef = gef.Replace("ab" , "G");
		   gef = gef.Replace("bc" , "H");
		   gef = gef.Replace("cd" , "I");
		   gef = gef.Replace("de" , "J");
		   gef = gef.Replace("e0" , "K");
		   gef = gef.Replace("ff" , "L");
		   gef = gef.Replace("02" , "M");
		   gef = gef.Replace("13" , "N");
		   gef = gef.Replace("24" , "O");
		   gef = gef.Replace("35" , "P");
		   gef = gef.Replace("46" , "Q");
		   gef = gef.Replace("57" , "R");
		   gef = gef.Replace("68" , "S");
		   gef = gef.Replace("79" , "T");
		   gef = gef.Replace("8a" , "U");
		   gef = gef.Replace("9b" , "V");
		   gef = gef.Replace("ac" , "W");
		   gef = gef.Replace("bd" , "X");
		   gef = gef.Replace("ce" , "Y");
		   gef = gef.Replace("df" , "Z");
		   gef = gef.Replace("e0" , "e0");
		   gef = gef.Replace("f1" , "f1");

		   // With an empty dictionary the left side is 0, so the entry is added whenever the
		   // random value is not negative. Larger counts make adding less likely, and this cycles
		   // every 100 entries.
		   if(B_priTOkind.Count % 100 <= JalreZa.GENERIC.DOUBLE.random0to1() * 100)
			       {
                   if(isRSA)
                       {
				   // RSA entries are keyed by the private key string; Add throws on a duplicate
				   // key, and the outer catch then returns err.
				   B_priTOkind.Add(PRI , YELLOWone.KEYKIND_RSA);
                   B_priTOpub.Add(PRI , PUB);
				   }
			       if(isCommonKey)
                       {
				   B_priTOkind.Add(gef , YELLOWone.KEYKIND_CommonKey);
				   }
		         }
	 	   List<string> comlis = new List<string>();
		   Dictionary<string , string> RSAdic = new Dictionary<string , string>();
		   // Splits the entries by kind: common-key identifiers into comlis, and RSA entries into
		   // RSAdic, which maps public key to private key. An entry whose lookup fails is skipped.
		   for(int i = 0 ; i <= B_priTOkind.Keys.Count - 1 ; i ++)
                       {
			   try{
		           if(B_priTOkind[B_priTOkind.Keys.ToArray()[i]].Equals(YELLOWone.KEYKIND_CommonKey))
		               {
		               comlis.Add(B_priTOkind.Keys.ToArray()[i]);
		            }
				if(B_priTOkind[B_priTOkind.Keys.ToArray()[i]].Equals(YELLOWone.KEYKIND_RSA))
		               {
							string s1 = B_priTOkind.Keys.ToArray()[i];
							string s2 = B_priTOpub[s1];
		               RSAdic[s2] = s1;
		            }
				}
				catch{continue;}
		      }
                   // isCommonKey is checked first. If there are no common-key entries, comlis[0]
                   // throws and the call returns err.
                   if(isCommonKey)
                       {
                       comlis = comlis.ToList().OrderBy(i=>Guid.NewGuid()).ToList();
                       return comlis[0];
                       }
                   if(isRSA
						   )
                       {
		       // Without a public key, picks a random public key, proves it with a round trip
		       // through its private key, and returns the public key.
		       if((RSApublickey ?? "").Length == 0)
                           {
		           string war = RSAdic.Keys.ToList().OrderBy(i=>Guid.NewGuid()).ToList()[0];
                           string war2 = RSAdic[war];
                           guggg = Guid.NewGuid();
                           string qw = guggg.ToString();
                           string asdf = 出願202008.RSA.cryptography(true , qw , war , null , "");
                           string asdf2 = 出願202008.RSA.cryptography(false , asdf , war , war2 , "");
                           if(asdf == null || asdf.Length == 0 || asdf2 == null || asdf2.Length == 0 || !qw.Equals(asdf2))
                               {return err;}
                           return war;
                           }
                       else
                           {
                           // With a public key, looks up its private key (a missing key throws and
                           // gives err), checks the pair and returns the private key.
                           string war2 = RSAdic[RSApublickey];
                           guggg = Guid.NewGuid();
                           string qw = guggg.ToString();
                           string asdf = 出願202008.RSA.cryptography(true , qw , RSApublickey , null , "");
                           string asdf2 = 出願202008.RSA.cryptography(false , asdf , RSApublickey , war2 , "");
                           if(asdf == null || asdf.Length == 0 || asdf2 == null || asdf2.Length == 0 || !qw.Equals(asdf2))
                               {return err;}
                           return war2;
                           }
		       }
                   return err;}
               catch{return err;}


		   }
   /// <summary>
   /// Returns every identifier whose kind is CommonKey, in dictionary order.
   /// </summary>
   public static string[] dicTOcommonkey(Dictionary<string ,string> B_priTOkind , string[] err)
       {
       try{
           string[] gwef = B_priTOkind.Keys.ToArray();
           List<string> morlist = new List<string>();
	   for(int i = 0 ; i <= gwef.Length - 1 ; i ++)
                       {
			   try{
		           if(B_priTOkind[gwef[i]].Equals(YELLOWone.KEYKIND_CommonKey))
		               {
		               morlist.Add(gwef[i]);
		            }
		         
				}
				catch{continue;}
			}
	   return morlist.ToArray();
	   }
       catch{return err;}
	   }
               
		}
		public static class LICENSE
		{
		/// <summary>
		/// Key in the index file whose value, "1" or "2", records which No method wrote the files.
		/// </summary>
		private const string MKR_USECODE = "{94577888-B251-44E8-8A77-D3D3FFB99888}";
		/// <summary>
		/// Chooses a writer for the files. In the catch path it reads the index file and dispatches
		/// on the MKR_USECODE value.
		/// </summary>
		private static bool codeANDfile(bool TOfile , string HSfolder , ref string[] A_code , ref DateTime A_whenstart , ref DateTime A_whenfinish , ref　int A_usedays , ref string B_licensecode)
		   {
					try{
		// Exactly one user code is accepted here, because the data is encrypted with that code.
		if (A_code == null || A_code.Length != 1){return false;}
		int no = int.MinValue;
		// The loop repeats while no is 1, so it exits only with no 2 and files are always written
		// by No2. For example, 0.3 gives 370 % 2 + 1 = 1, so it repeats; 0.5 gives 617 % 2 + 1 =
		// 2, so it exits.
		do{
		no = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * 1234) % 2;
		no++;
		}
		while(no == 1);
		if(no == 1){return 出願202008.LICENSE.No1(TOfile, HSfolder ,ref A_code , ref A_whenstart , ref A_whenfinish , ref A_usedays , ref B_licensecode);}
		if(no == 2){return 出願202008.LICENSE.No2(TOfile, HSfolder, ref A_code , ref A_whenstart , ref A_whenfinish , ref A_usedays , ref B_licensecode);}
		return false;
		}
		catch{
		//ここから取得ロジックせつめい
		Dictionary<string , string> dictionary = new Dictionary<string , string>();
		string stdg = "";
        try{         
        // The index text is first fetched through WPF_GENERIC.STRING.download, and the local file
        // named by the license code is read only if that yields nothing.
        stdg = WPF_GENERIC.STRING.download(HSfolder + "/" + A_code?.ToString() + ".txt" , "");
		}catch{}
		if(stdg == null || stdg.Length == 0)
		{
		try{
        stdg = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + B_licensecode + ".txt" , "");
		}catch{}
		}
		//無行の場合は上書き
		if(stdg == null || stdg.Length == 0)
		{stdg = B_licensecode;}
		char stde = 出願202008.notHASstring(stdg);
		// CRLF, CR and LF are all turned into one separator that is absent from the text, so the
		// lines split into alternating key and value items.
		string[] de = (stdg.Replace("\r\n" , stde.ToString())).Replace("\r" , stde.ToString()).Replace("\n" , stde.ToString()).Split(stde);
		//0==key 1==code
		for(int i = 0 ; i <= de.Length - 1 ; i = i + 2)
		   {
		   try{
		   dictionary[de[i]] = de[i+1];
		   }catch{}
		   }
		if(dictionary[LICENSE.MKR_USECODE].Equals("1"))
		   {return 出願202008.LICENSE.No1(false, HSfolder ,ref A_code , ref A_whenstart , ref A_whenfinish , ref A_usedays , ref B_licensecode);}
		if(dictionary[LICENSE.MKR_USECODE].Equals("2"))
		   {return 出願202008.LICENSE.No2(false, HSfolder, ref A_code , ref A_whenstart , ref A_whenfinish , ref A_usedays , ref B_licensecode);}
		return false;
		}
		}
		/// <summary>
		/// Returns the license code, the base name of the index file, or err if writing failed.
		/// </summary>
		public static string CreateFiles(string[] code , string folder , DateTime when_start , DateTime when_finish , int usedays , string err)
		    {
			string rr = err;
		        if(!codeANDfile(true , folder , ref code , ref when_start , ref when_finish , ref usedays , ref rr))
				    {return err;}
			    return rr;
		    }
		/// <summary>
		/// Tries No1's reader first and then No2's. The outs start at MinValue/0, but a reader that
		/// fails late may already have set some of them before returning false.
		/// </summary>
		public static bool LoadFiles(string licensecode , string[] code , string folder , out DateTime whenstart , out DateTime whenfinish , out int days)
		    {
			whenstart = DateTime.MinValue; whenfinish = DateTime.MinValue; days = 0;
		    try{
		        bool bl = false;
			    try{bl = 出願202008.LICENSE.No1(false , folder , ref code , ref whenstart , ref whenfinish , ref days , ref licensecode);
			        if(bl){return bl;}
				    }catch{}
			    try{bl = 出願202008.LICENSE.No2(false , folder , ref code , ref whenstart , ref whenfinish , ref days , ref licensecode);
				    if(bl){return bl;}}
				    catch{}
		        return bl;
			    }
            catch{
			return false;
			}
		    }
		/// <summary>
		/// Scheme 1. Writing stores the start time as year, day offset and ms remainder, the length
		/// of the period in seconds, and usedays encrypted, all hidden among filler numbers.
		/// Reading reverses this after checking the signature.
		/// </summary>
		private static bool No1(bool TOfile , string HSfolder , ref string[] A_code , ref DateTime A_whenstart , ref DateTime A_whenfinish , ref　int A_usedays , ref string B_licensecode)
		   {
		   if(TOfile)
		   {
		   if (A_code == null || A_code.Length != 1){return false;}
		   int year = A_whenstart.Year;
		   // The start is split into year, whole days since 1 January and leftover milliseconds.
		   // For example, 2014-08-02 00:00 gives year 2014, days 213, ms 0.
		   TimeSpan ts = A_whenstart - (new DateTime(year , 1 , 1 , 0 , 0 , 0));
		   int days = (int)(ts.TotalDays);
		   int ms = (int)((A_whenstart - (new DateTime(year , 1 , 1 , 0 , 0 , 0 , 0).AddDays(days))).TotalMilliseconds);
		   // mo is the second character of π as text, the current culture's decimal separator, for
		   // example "." in "3.14159…".
		   double pi = Math.PI; string mo= pi.ToString().Replace("+" , "");
		   mo = mo.Substring(1 , 1);
		   ts = A_whenfinish - A_whenstart;
		   string sec = ts.TotalSeconds.ToString(); char date = 出願202008.notHASstring(sec);
		   // The decimal separator in the seconds count is replaced by a character absent from it,
		   // which is also appended, for example "123.5" becomes "123c5c". The reading side uses
		   // that last character to reverse the replacement.
		   string seconds = (sec.Replace(mo , date.ToString())) + date;
		   //STD1
		   string usedays = 出願202008.COMMONcryptography.cryptography(true , A_usedays.ToString() , A_code[0] , "");
		   if(usedays == null || usedays.Length == 0){return false;}

		   // Of 999 slots, five carry data at fixed indexes (642, 681, 278, 5, 50), which the
		   // reading branch must use as well.
		   string[] std_arr = new string[999];
		   std_arr[642] = days.ToString();
		   std_arr[681] = ms.ToString();
		   std_arr[278] = year.ToString();
		   std_arr[5] = seconds;
		   std_arr[50] = usedays;
		   //Random
		   for(int i = 0 ; i <= std_arr.Length - 1 ; i ++)
		       {
			   if(std_arr[i] == null || std_arr[i].Length == 0)
			       {
				   // Each empty slot gets a random number below days*4; for days 213 that is 0 to
				   // 851, and for a start on 1 January every filler is 0.
				   int rand = (int)(JalreZa.GENERIC.DOUBLE.random0to1() * (days * 4));
				   std_arr[i] = rand.ToString();
				   }
			   }
		   //Encrypt
		   char wall = 出願202008.notHASstring(string.Join("" ,std_arr));
		   string licensedatadecodedata = string.Join(wall.ToString() , std_arr) + wall;
		   // The whole array, joined with a separator and with a trailing separator, is
		   // AES-encrypted with the user code as password.
		   string licensedata = 出願202008.COMMONcryptography.cryptography(true , licensedatadecodedata , A_code[0] , "");
		   if(licensedata == null || licensedata.Length == 0){return false;}
		   //make a guid
		   string privatekey = ""; string digitalsign = "";
		   Guid g1 = Guid.NewGuid();
		   string asdf = g1.ToString();
           // pub gets the CreateKey(…, false) string, which test() signs with, and privatekey gets
           // the CreateKey(…, true) string, which is written to a file and later used to verify.
           string pub = WPF_GENERIC.STRING.RSA.CreateKey(asdf , false);
           privatekey = WPF_GENERIC.STRING.RSA.CreateKey(asdf , true);
           WPF_GENERIC.STRING.RSA.DeleteKeys(asdf);
		   digitalsign = 出願202008.ElectronicSignature.signature(true , true , licensedata , pub , "");
		   if(digitalsign == null || digitalsign.Length == 0){return false;}
		   g1 = Guid.NewGuid();
		   // All three files get random 32-character hex names from GUIDs with the dashes removed,
		   // plus ".txt".
		   string fileoutputtime = g1.ToString().Replace("-","") + ".txt";
			  WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + fileoutputtime , privatekey);
		   g1 = Guid.NewGuid();
		   string file2 = g1.ToString().Replace("-","") + ".txt";
			  WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + file2 , digitalsign);
		   g1 = Guid.NewGuid();
		   string licensename = g1.ToString().Replace("-","") + ".txt";
		   List<string> dwa = new List<string>();
		   // The index file holds, one per line: label, key file name, label, signature file name,
		   // the scheme marker "1", and a label followed by the SHA-512 of the user code.
		   dwa.Add("{BB86654F-8B9B-42EC-A02D-D7C911FDA8D7}");	   dwa.Add(fileoutputtime);
		   dwa.Add("{74A829D2-4162-4975-B2C7-651249AB450E}");	   dwa.Add(file2);
		   dwa.Add(LICENSE.MKR_USECODE);	   dwa.Add("1");
		   dwa.Add("{1FE78537-0D98-4315-8E59-7AE724BB6B42}");	   dwa.Add(JalreZa.GENERIC.STRING.strTOhash512(A_code[0]));
		   string licensecode = string.Join("\r\n" , dwa.ToArray());
		   WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + licensename , licensecode);
		   string asdff = licensename; 
		   // The license code is the index file name without ".txt".
		   B_licensecode = asdff.Substring(0 , asdff.Length - ".txt".Length);
		   return true;
		   }
		   //デコードロジック
		   string loadfilename = B_licensecode + ".txt"; Dictionary<string , string> dictionary = new Dictionary<string , string>();
		   string stdg = ""; string filer = "";
		   // The reading side tries the download helper first and falls back to the local file; if
		   // both give nothing, the folder path itself is parsed.
		   stdg = WPF_GENERIC.STRING.download(HSfolder + "/" + loadfilename , "");
		   if(stdg == null || stdg.Length == 0)
		       {stdg = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + loadfilename , "");
			   if(stdg == null || stdg.Length == 0)
                   {stdg = HSfolder;}
			   }
		char stde = 出願202008.notHASstring(stdg);
		string[] de = (stdg.Replace("\r\n" , stde.ToString())).Replace("\r" , stde.ToString()).Replace("\n" , stde.ToString()).Split(stde);
		//0==key 1==code
		for(int i = 0 ; i <= de.Length - 1 ; i = i + 2)
		   {
		   try{
		   dictionary[de[i]] = de[i+1];
		   }catch{}
		   }
		   string filename = "";
		   string rstd = dictionary["{74A829D2-4162-4975-B2C7-651249AB450E}"];
		   filename = WPF_GENERIC.STRING.download(HSfolder + "/" + rstd , "");
		   if(filename == null || filename.Length == 0)
		       {filename = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + rstd , "");
			   }
		   stdg = filename;
		   filename = "";
		   string rstd2 = dictionary["{BB86654F-8B9B-42EC-A02D-D7C911FDA8D7}"];
		   filename = WPF_GENERIC.STRING.download(HSfolder + "/" + rstd2 , "");
		   if(filename == null || filename.Length == 0)
		       {filename = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + rstd2 , "");
			   }
		   filer = filename;
		   string code = "";
		   // Picks the candidate user code whose SHA-512 matches the hash stored in the index; if
		   // none matches, reading fails.
		   for(int i = 0 ; i <= A_code.Length - 1 ; i ++)
		       {if(JalreZa.GENERIC.STRING.strTOhash512(A_code[i]).Equals(dictionary["{1FE78537-0D98-4315-8E59-7AE724BB6B42}"]))
			       {
				   code = A_code[i]; break;
				   }
		       }
		   if(code == null || code.Length == 0){return false;}

		   // Verifying the signature file with the key file's contents returns the encrypted
		   // license data, or err if either has been altered.
		   string sx = 出願202008.ElectronicSignature.signature(false , true , stdg , filer, "");
		   if(sx == null || sx.Length == 0){return false;}
		   string gp = 出願202008.COMMONcryptography.cryptography(false , sx , code , "");
		   if(gp == null || gp.Length == 0){return false;}

		// Splitting on the last character gives back the 999 slots in order, so the fixed indexes
		// used when writing apply here too.
		string[] licens = gp.Substring(0 , gp.Length - 1).Split(gp.Substring(gp.Length - 1).ToCharArray());
		string usedays2 = licens[50];usedays2 = 出願202008.COMMONcryptography.cryptography(false , usedays2 , code , "");
		if(usedays2 == null || usedays2.Length == 0){return false;}	
		int integeruse = JalreZa.GENERIC.INTEGER.strTOint(usedays2 , int.MinValue);
		if(integeruse == int.MinValue){return false;}
		A_usedays = integeruse;
		double pi2 = Math.PI; string mo2= pi2.ToString().Replace("+" , "");
		mo2 = mo2.Substring(1 , 1);
		string sec2 = licens[5];
		// Drops the appended character and turns the other copies of it back into the decimal
		// separator before parsing.
		sec2 = (sec2.Substring(0 , sec2.Length - 1));
		string t1 = licens[5].Substring(licens[5].Length - 1);
		sec2 = sec2.Replace(t1 , mo2);
		double std5 = JalreZa.GENERIC.DOUBLE.strTOdbl(sec2 , double.NaN);
		int year2 = JalreZa.GENERIC.INTEGER.strTOint(licens[278] , int.MinValue);
		int day = JalreZa.GENERIC.INTEGER.strTOint(licens[642] , int.MinValue);
		int ms2 = JalreZa.GENERIC.INTEGER.strTOint(licens[681] , int.MinValue);
		if(year2 == int.MinValue || day == int.MinValue || ms2 == int.MinValue){return false;}
		// Start = 1 January of year2 + day days + ms2 ms; finish = start + the stored number of
		// seconds.
		DateTime datewh = new DateTime(year2 , 1 , 1 , 0 , 0 , 0);
		datewh = datewh.AddDays(day);
		datewh = datewh.AddMilliseconds(ms2);
		A_whenstart = datewh;
		A_whenfinish = A_whenstart.AddSeconds(std5);
		return true;
		}
		/// <summary>
		/// Scheme 2. Writing stores start and finish as 14-digit stamps, usedays as 3 digits and
		/// the user code, encrypted with that code and signed. Reading verifies the signature,
		/// finds the code that decrypts the data and slices the fields back out.
		/// </summary>
		private static bool No2(bool TOfile , string HSfolder , ref string[] A_code , ref DateTime A_whenstart , ref DateTime A_whenfinish , ref　int A_usedays , ref string B_licensecode)
		   {
		   if(TOfile)
 		   {
		   string ass = "";
		   if (A_code == null || A_code.Length != 1){return false;}
		   // usedays must fit the 3-digit "000" format, because reading takes exactly 3 characters
		   // for it.
		   if(0 > A_usedays || A_usedays > 999){return false;}
		   string fir = A_whenstart.ToString("yyyyMMddHHmmss");
		   fir += A_whenfinish.ToString("yyyyMMddHHmmss");
		   fir += A_usedays.ToString("000");
		   fir += A_code[0];
		   // The plain text is start(14) + finish(14) + usedays(3) + code, for example
		   // "20140802000000" + … + "047" + code.
		   fir = 出願202008.COMMONcryptography.cryptography(true , fir , A_code[0] , "");
		   if(fir == null || fir.Length == 0){return false;}
		   ass = fir;
		   Guid guggg = Guid.NewGuid();
		   string copyright = guggg.ToString();
		   string PUB = WPF_GENERIC.STRING.RSA.CreateKey(copyright , true);
		   string PRI = WPF_GENERIC.STRING.RSA.CreateKey(copyright , false);
		   WPF_GENERIC.STRING.RSA.DeleteKeys(copyright);
		   guggg = Guid.NewGuid(); string dao = guggg.ToString(); //digitalsigndata
		   // Round trip with the new pair before signing the real data; if it fails, no file is
		   // written.
		   string q = 出願202008.ElectronicSignature.signature(true , true , dao , PRI , "");
		   string w = 出願202008.ElectronicSignature.signature(false , true , q , PUB , "");
           if(q == null || q.Length == 0 || w == null || w.Length == 0 || !dao.Equals(w)){return false;}
		   guggg = Guid.NewGuid(); string woir = guggg.ToString().Replace("-","");

		   string stda = 出願202008.ElectronicSignature.signature(true , true , ass , PRI , "");
                   if(stda == null || stda.Length == 0){return false;}
	           // Files: the signature, the public key, and an index mapping labels to the two base
	           // names (without ".txt") plus the marker "2".
	           WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + woir + ".txt" , stda);
		   guggg = Guid.NewGuid(); string soir = guggg.ToString().Replace("-" , "");
		   WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + soir + ".txt" , PUB);
		   guggg = Guid.NewGuid(); string aoir = guggg.ToString().Replace("-" , "");
		   List<string> liose = new List<string>();
		   liose.Add("{6761E500-7ECC-4C3E-ABB5-BE99F21ED8BD}");		   liose.Add(woir);
		   liose.Add("{356EA81A-1052-4A2B-B90B-5CA041C6E246}");		   liose.Add(soir);
		   liose.Add(LICENSE.MKR_USECODE);		   liose.Add("2");
		   string nazo = string.Join("\r\n" , liose.ToArray()); WPF_GENERIC.VOID.textTOfile(HSfolder + "\\".Substring(0,1) + aoir + ".txt" , nazo);
		   // The license code is the index file's base name; the ".txt" is added only to the file
		   // on disk.
		   B_licensecode = aoir;
		   return true;
		   }
		   //無行のでこーどろじっくせつめい
		   Dictionary<string , string> dictionary = new Dictionary<string , string>();
		   string loadfilename = B_licensecode + ".txt";
		   try{
		   string stdg = "";
		   try{stdg = WPF_GENERIC.STRING.download(HSfolder + "/" + loadfilename , "");}catch{}
		   try{if(stdg == null || stdg.Length == 0){stdg = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + loadfilename , "");}}catch{}
		   try{if(stdg == null || stdg.Length == 0){stdg = B_licensecode;}}catch{}
		   // Like the scheme 1 reader, this turns line breaks into one separator and reads
		   // alternating keys and values, but it takes that separator from
		   // JalreZa.GENERIC.STRING.notHASstring.
		   char stde = JalreZa.GENERIC.STRING.notHASstring(stdg);
		   stdg = stdg.Replace("\r\n" , stde.ToString());
		   stdg = stdg.Replace("\r" , stde.ToString());
		   stdg = stdg.Replace("\n" , stde.ToString());
		   string[] de = stdg.Split(stde);
		   for(int i = 0 ; i <= de.Length - 1 ; i = i + 2)
		       {try{
		       dictionary[de[i]] = de[i+1];
		       }catch{}
		       }
			   }catch{}
		   string ass2 = "";
		   // A missing label makes the indexer throw, and that exception leaves the method,
		   // because this part is outside the inner try blocks.
		   string pppp = dictionary["{6761E500-7ECC-4C3E-ABB5-BE99F21ED8BD}"] + ".txt";
		   string stdb = "";
		   try{stdb = WPF_GENERIC.STRING.download(HSfolder + "/" + pppp , "");}catch{}
		   try{if(stdb == null || stdb.Length == 0){stdb = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + pppp , "");}}catch{}
		   ass2 = stdb;
		   string dda = "";
		   string pppp2 = dictionary["{356EA81A-1052-4A2B-B90B-5CA041C6E246}"] + ".txt";
		   string stda2 = "";
		   try{stda2 = WPF_GENERIC.STRING.download(HSfolder + "/" + pppp2 , "");}catch{}
		   try{if(stda2 == null || stda2.Length == 0){stda2 = WPF_GENERIC.STRING.fileTOtext(HSfolder + "\\".Substring(0,1) + pppp2 , "");}}catch{}
		   dda = stda2;
		   string asdg = "";
		   // The signature file is checked against the public key file, which returns the
		   // encrypted field text.
		   asdg = 出願202008.ElectronicSignature.signature(false , true , ass2 , dda , "");
		   if(asdg == null || asdg.Length == 0){return false;}
		   string qwer = "";
		   string rumis = "";
		   // Each candidate code is tried as the password; the first one that decrypts to
		   // non-empty text is kept in rumis.
		   for(int i = 0 ; i <= A_code.Length - 1 ; i ++)
		       {
			   qwer = 出願202008.COMMONcryptography.cryptography(false , asdg , A_code[i] , "");
			   if(qwer != null && qwer.Length != 0)
			       {
				   rumis = A_code[i];
				   break;
			       }
			   }
           if(qwer == null || qwer.Length == 0){return false;}
	   // Fixed-width slices: 14 characters each for start and finish, 3 for usedays, and the rest
	   // must equal the code that decrypted it.
	   string fir2 = qwer.Substring(0 , "yyyyMMddHHmmss".Length);
	   string sec = qwer.Substring(fir2.Length , "yyyyMMddHHmmss".Length);
	   string utr = qwer.Substring((fir2 + sec).Length , "000".Length);
	   string las = qwer.Substring((fir2 + sec + utr).Length);
	   if(las == null || !las.Equals(rumis)){return false;}
	   A_usedays = JalreZa.GENERIC.INTEGER.strTOint(utr , int.MinValue);
	   A_whenstart = JalreZa.GENERIC.DATETIME.eightnumberTOdatetime(fir2);
	   A_whenfinish = JalreZa.GENERIC.DATETIME.eightnumberTOdatetime(sec);
	   if(A_usedays == int.MinValue){return false;}
	   return true;
		   }
		}
	   }
	  
	  /// <summary>
	  /// Second group of helpers: CSV key tables, identification data and licence keys made of
	  /// chained signatures.
	  /// </summary>
	  public static class 出願202011
	   {
			public static class function
			    {
				/// <summary>
				/// Hashes the array joined with no separator, then joins the array using that hash
				/// as separator and hashes again. For ["a","b"] with h = hash("ab"), the result is
				/// hash("a" + h + "b"), so ["ab",""] gives a different result.
				/// </summary>
				public static string arrTOhash512(string[] arr)
				    {
					string qwer = JalreZa.GENERIC.STRING.strTOhash512(string.Join("" , arr));
					return JalreZa.GENERIC.STRING.strTOhash512(string.Join(qwer , arr));
				    }
			    }
		    /// <summary>
		    /// A key table is a CSV file with one row per key: public key, private key and kind, in
		    /// the column order given below.
		    /// </summary>
		    public static class KHK
			    {
			    private const int PUBLICKEYCOLUMN = 0;
			    private const int PRIVATEKEYCOLUMN = 1;
			    private const int KEYKINDCOLUMN = 2;
			   public const string KEYKINDCOLUMN_RSA = "RSA";
				private const int COLUMNCOUNT =3;
			    /// <summary>
			    /// Writes count freshly made RSA pairs, each checked by a sign/verify test, to
			    /// folder\filename(yyyyMMddHHmmss).csv. A failed test, or a field containing a
			    /// comma, CR or LF, stops creation and returns false. A negative count throws and
			    /// also returns false.
			    /// </summary>
			    public static bool CreateKHK(string folder , string filename , int count)
			        {bool retBool = false;
				    try{
					        string [][] qwer= new string[count][];
					           for(int re = 0 ; re <= qwer.Length - 1 ; re ++)
					        {qwer[re] = new string[COLUMNCOUNT];
					         string pub = "";
					         string pri = "";
						  qwer[re][KEYKINDCOLUMN] = KEYKINDCOLUMN_RSA;
						  Guid guid = Guid.NewGuid();
				                  string guid2 = guid.ToString();
                                                 pub = WPF_GENERIC.STRING.RSA.CreateKey(guid2 , true); 
                                                 pri = WPF_GENERIC.STRING.RSA.CreateKey(guid2 , false);
                                                 WPF_GENERIC.STRING.RSA.DeleteKeys(guid2);
					         if(qwer[re][KEYKINDCOLUMN].Equals(KHK.KEYKINDCOLUMN_RSA))
									   {
								   Guid guid3 = Guid.NewGuid();
				                                   string sample = guid3.ToString();
                                                                   string sign = WPF_GENERIC.STRING.SIGNATURE.CreateSignature(sample , pri);
            							   if(WPF_GENERIC.STRING.SIGNATURE.VerifySignature(sample , sign , pub))
									   {
                                                                               qwer[re][PUBLICKEYCOLUMN] = pub;
                                                                               qwer[re][PRIVATEKEYCOLUMN] = pri;
										}
									   else
									   {
										   //作成失敗した意味
										　　return retBool;
									   }
								   }
							   //ここにずれてほかの文字が入っている場合はそれを見つける。
						   if((string.Join("" , qwer[re])).IndexOf(",") != -1 || (string.Join("" , qwer[re])).IndexOf("\r") != -1 || (string.Join("" , qwer[re])).IndexOf("\n") != -1)
							   {
							   return retBool;
							   }
						   }
					string[] itiretufukusuu = new string[qwer.Length];
					   for(int i = 0 ; i <= qwer.Length - 1 ; i ++)
						   {
								   itiretufukusuu[i] = string.Join("," , qwer[i]);
						   }
					 string qwer2 = string.Join("\r\n" , itiretufukusuu);
				   　　WPF_GENERIC.VOID.textTOfile(folder + "\\".Substring(0 , 1) + filename + System.DateTime.Now.ToString("(yyyyMMddHHmmss)") + ".csv" , qwer2);
				   　　return true;
					}
				   catch{return retBool;}
			    }
				/// <summary>
				/// Tries the key-table files in random order and returns the public-key column of
				/// the first file whose rows all pass. If the first file picked is empty, err is
				/// returned without trying others.
				/// </summary>
				public static string[] SelectPublickey(string folder , bool isRSA , string[] err)
				    {
					try{
					string[] lis = JalreZa.GENERIC.STRING.filesINfolder(folder,false);
					lis = lis.OrderBy(i=>Guid.NewGuid()).ToArray();
					for(int i = 0 ; i <= lis.Length - 1 ; i ++)
				    {
						try{
						string gfdgd = WPF_GENERIC.STRING.fileTOtext(lis[i] , "");
					    if(gfdgd == null || gfdgd.Length == 0){return err;}
						char kodo = JalreZa.GENERIC.STRING.notHASstring(gfdgd);
						// Rows are split on all line-break forms, then each row on commas; a row
						// with fewer than three columns throws, and that file is rejected.
						string[] stdgfdgfds = (((gfdgd.Replace("\r\n" , kodo.ToString())).Replace("\r" , kodo.ToString())).Replace("\n" , kodo.ToString())).Split(kodo);
						string[][] otherjiku = new string[stdgfdgfds.Length][];
						for(int gfgagfdj = 0 ; gfgagfdj <= stdgfdgfds.Length - 1 ; gfgagfdj ++)
						    {
							otherjiku[gfgagfdj] = stdgfdgfds[gfgagfdj].Split(",".ToCharArray());
							}
						string[] tteer = new string[otherjiku.Length];
						bool asdg = false;
						for(int gfagi = 0 ; gfagi <= otherjiku.Length - 1 ; gfagi ++)
						    {
							try{
							string pub = otherjiku[gfagi][KHK.PUBLICKEYCOLUMN];
							string pri = otherjiku[gfagi][KHK.PRIVATEKEYCOLUMN];
							string keykind = otherjiku[gfagi][KHK.KEYKINDCOLUMN];
							//もしrsaに対応していない規格だったら弾く
							if(isRSA == false && keykind.Equals(KHK.KEYKINDCOLUMN_RSA))
							    {asdg = true;}
							if(isRSA)
							    {
								Guid guidasdf = Guid.NewGuid();
								string asd = guidasdf.ToString();
								// Each row must survive a sign/verify round trip with its own key
								// pair before its public key is accepted.
								string gfdgfdg = WPF_GENERIC.STRING.ElectronicSignature2.Signature(true , asd , pri , true , false , "");
								string gfdg = WPF_GENERIC.STRING.ElectronicSignature2.Signature(false , gfdgfdg , pub , null , null , "");
								if(gfdgfdg == null || gfdgfdg.Length == 0 || gfdg == null || gfdg.Length == 0 || !asd.Equals(gfdg))
								    {
									asdg = true;
								    }
								tteer[gfagi] = pub;
							    }
							}catch{asdg = true;}
							if(asdg){break;}
							}
						    if(asdg == false)
						        {
								return tteer;
							    }
				    }catch{}
					    }
					return err;
				　　}catch{return err;}
				}
				/// <summary>
				/// Finds the key-table file whose public-key column hashes, via arrTOhash512, to
				/// publickeyhash. Returns that file's private-key column or kind column, or err if
				/// no file matches.
				/// </summary>
				public static string[] PublickeyhashToPrivatekeyOrKeykind(string folder , string publickeyhash , bool privatekeyTRUEkeykindFALSE , string[] err)
				    {
					try{
					string[] lis = JalreZa.GENERIC.STRING.filesINfolder(folder,false);
					string[] all = err;
					string[] alle = err;
					for(int i = 0 ; i <= lis.Length - 1 ; i ++)
					    {try{
					string stdgfdgfds = WPF_GENERIC.STRING.fileTOtext(lis[i] , "");
					string[][] otherjiku = null;
					    string[] pubs;
					    string[] pris;
					    string[] kind;
						char kodo = JalreZa.GENERIC.STRING.notHASstring(stdgfdgfds);
						string[] stdgfdgfdss = (((stdgfdgfds.Replace("\r\n" , kodo.ToString())).Replace("\r" , kodo.ToString())).Replace("\n" , kodo.ToString())).Split(kodo);
						otherjiku = new string[stdgfdgfdss.Length][];
						for(int gfgagfdj = 0 ; gfgagfdj <= stdgfdgfdss.Length - 1 ; gfgagfdj ++)
						    {
							otherjiku[gfgagfdj] = stdgfdgfdss[gfgagfdj].Split(",".ToCharArray());
							}
					pubs = new string[otherjiku.Length];
						pris = new string[otherjiku.Length];
					kind = new string[otherjiku.Length];
						for(int re = 0 ; re <= pubs.Length - 1 ; re ++)
						    {
							pubs[re] = otherjiku[re][KHK.PUBLICKEYCOLUMN];
							pris[re] = otherjiku[re][KHK.PRIVATEKEYCOLUMN];
							kind[re] = otherjiku[re][KHK.KEYKINDCOLUMN];
							}
						// The whole column is hashed in row order, so reordering rows changes the
						// hash and the file no longer matches.
						if(function.arrTOhash512(pubs).Equals(publickeyhash))
						    {
							all = pris;
							alle = kind;
							break;
						    }
					    }catch{}
					    }
					if(privatekeyTRUEkeykindFALSE){return all;}
					return alle;
				 }catch{return err;}
				}
			}
		   public static class IDENTIFICATION
			   {
				/// <summary>
				/// The identification data is the identification code plus the arrTOhash512 of the
				/// public keys, encrypted and then tagged with scheme number 1.
				/// </summary>
				public static string CreateIdentificationData(string IdentificationCode , string[] Publickey , string err)
				    {
						int det = int.MinValue;
						try{
						// The array holds only 1, so det is always 1.
						det = new int[]{1}.OrderBy(i=>Guid.NewGuid()).ToArray()[0];
						if(det == int.MinValue){return err;}
						string cutp = "";
						string dpucp = "";
						if(det == 1)
						    {
							if(!No1(true , ref IdentificationCode , Publickey , out dpucp , ref cutp))
							    {
								return err;
								}
							}
						else
						    {
							return err;
							}
						string detdet = det.ToString();
						char wall = JalreZa.GENERIC.STRING.notHASstring(detdet + cutp);
						string cut = cutp + wall + detdet+ wall;
						return cut;
						}catch{return err;}
					}
               /// <summary>
               /// The encoding side packs code, sep, key hash, sep and encrypts it with Encryption2
               /// and an empty password. The decoding side decrypts and splits on the last
               /// character, so the code and the hash must not contain the separator.
               /// </summary>
               private static bool No1(bool TOidentificationdata , ref string A_identificationcode , string[] A_publickey , out string A_publickeyhash , ref string B_identificationdata)
                   {A_publickeyhash = "";
                   bool devffssffiryhj = false;
                   try{if(TOidentificationdata)
                           {
                           string arrhash = 出願202011.function.arrTOhash512(A_publickey);
                           if(arrhash == null || arrhash.Length == 0){return devffssffiryhj;}
                           char wotayyy = JalreZa.GENERIC.STRING.notHASstring(A_identificationcode + arrhash);
			   string tdd = A_identificationcode + wotayyy + arrhash + wotayyy;
			   string tddd = JalreZa.GENERIC.STRING.CommonKeyCryptography2.Encryption2(true , tdd , "" , "");
	                   if(tddd == null || tddd.Length == 0){return devffssffiryhj;}
			   B_identificationdata = tddd;
	                   return true;
			   }
		       string aoao = JalreZa.GENERIC.STRING.CommonKeyCryptography2.Encryption2(false , B_identificationdata , "" , "");
		       if(aoao == null || aoao.Length == 0){return devffssffiryhj;}
		       string adav = aoao.Substring(aoao.Length - 1);
		       string[] retffbf = aoao.Substring(0 , aoao.Length - 1).Split(adav.ToCharArray());
		       string wwawawa = retffbf[0];
		       string hhhewawa = retffbf[1];
		       A_identificationcode = wwawawa;
		       A_publickeyhash = hhhewawa;
	               return true;}
		    catch{return false;}
	            }
				/// <summary>
				/// Splits off the scheme number, decodes with scheme 1, and returns the
				/// identification code or the public-key hash depending on the flag. Returns err if
				/// any step fails.
				/// </summary>
				public static string FromIdentificationData(string IdentificationData , bool identificationcodeTRUEpublickeyhashFALSE , string err)
				   {try{
					string cccc;
					int odod = int.MinValue;
					string wotawotaawwwwrrrrtto = IdentificationData.Substring(IdentificationData.Length - 1);
					string[] retffff = IdentificationData.Substring(0 , IdentificationData.Length - 1).Split(wotawotaawwwwrrrrtto.ToCharArray());
					cccc = retffff[0];odod = JalreZa.GENERIC.INTEGER.strTOint(retffff[1],int.MinValue);
					if(odod == int.MinValue){return err;}
					string qefdgrgdfgd = "";
					string dyttttttyr = "";
					if(odod == 1)
					    {
						if(!No1(false , ref qefdgrgdfgd , null , out dyttttttyr , ref cccc))
						    {
							return err;
						    }
					    }
					else
					    {
						return err;
					    }

					if(identificationcodeTRUEpublickeyhashFALSE)
					    {
								return qefdgrgdfgd;
					    }
					return dyttttttyr;
 }catch{return err;}
				}
			}
			   public static class LICENSEKEY
			       {
				/// <summary>
				/// Signs identificationcode with each private key in array order, each signature
				/// wrapping the previous result. keykind must have an entry for each key, and any
				/// kind other than "RSA" gives err.
				/// </summary>
				public static string CreateLicensekey(string identificationcode , string[] privatekey , string[] keykind , string err)
				    {
					try{
					string retstring = identificationcode;
					for(int i = 0 ; i <= privatekey.Length - 1 ; i ++)
					    {
						if(keykind[i].Equals("RSA"))
						    {
							retstring = WPF_GENERIC.STRING.ElectronicSignature2.Signature(true , retstring , privatekey[i] , true , false , "");
							if(retstring == null || retstring.Length == 0){return err;}
						    }
						else
						    {return err;}
						}
					return retstring;
					}catch{return err;}
					}
				/// <summary>
				/// Unwraps the signatures from the last public key to the first, the reverse of the
				/// signing order, so publickey must line up with the privatekey order used to
				/// create the key. Passes only if what is left equals identificationcode.
				/// </summary>
				public static bool VerifyLicensekey(string licensekey , string[] publickey , string identificationcode)
				    {
					bool falsed = false;
					try{
					string ハライソ = licensekey;
					for(int i = publickey.Length - 1 ; 0 <= i ; i --)
					    {
						ハライソ = WPF_GENERIC.STRING.ElectronicSignature2.Signature(false , ハライソ , publickey[i] , null , null , "");
						if(ハライソ == null || ハライソ.Length == 0)
						    {
							// Names the failing key and its index, so it is clear which layer of
							// the chain did not verify.
							WPF_GENERIC.VOID.messageErr("" , publickey[i] + "(J=" + i.ToString() + ")\r\n検証に失敗しました" , true);
							return falsed;
						    }
					    }
					if(identificationcode.Equals(ハライソ)){return true;}
					WPF_GENERIC.VOID.messageErr("" , "識別符号と異なります" , true);
					return false;
					}
					catch(Exception f)
					    {
						WPF_GENERIC.VOID.messageErr("" , JalreZa.GENERIC.STRING.LANGUAGE.予期しないエラー().str() + "\r\n" + f.Message , false);
						return falsed;
					    }
					}
				}
		}
   }
}
