/*
 * Supplies the default meal-balance table as CSV text, along with the file names, layout constants
 * and column titles used to find data in it, plus lookups over a loaded table. DEFAULT builds the
 * seed rows: a header, then one row per dish giving its servings in the five categories that SV種類
 * returns, its main ingredients with grams, a citation and a broad category. The dictionary
 * helpers take a DATABASE.textbag, walk its row keys, and read cells by column title, so the
 * TITLE_ constants and category names must match the header text that DEFAULT writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static JalreZa.GENERIC;
namespace JalreZa
{
	public static class MEALBALANCESV
	{
		public static string FOLDERNAME = "MEALBALANCE_SV";
		public static string FILENAME = "MEALBALANCE_SV.csv";
		public static string BACKUP_FOLDERNAME = "Backup";
		/// <summary>
		/// Static field initializers run in textual order, so FILENAME is already set here and the
		/// backup copy uses the same file name inside the backup folder.
		/// </summary>
		public static string BACKUP_FILENAME = MEALBALANCESV.FILENAME;
		/// <summary>
		/// Row 0 of the default text is the header and data starts at row 1. Column 0 holds the row
		/// numbers 1 to 114 under an empty header cell, which serves as the row key.
		/// </summary>
		public const int TITLEROW = 0;
		public const int STARTROW = 1;
		public const int KEYCOLUMN = 0;
		/// <summary>
		/// DEFAULT joins rows with ROWKUGIRI but writes literal commas between cells, matching
		/// COLUMNKUGIRI. No cell may contain a comma, so ingredient lists separate items with "、".
		/// </summary>
		public const string ROWKUGIRI = "\r\n";
		public const string COLUMNKUGIRI = ",";
		/// <summary>
		/// Lookups read cells by these titles, so each must equal a header cell in DEFAULT
		/// character for character.
		/// </summary>
		public const string TITLE_DISHNAME = "料理名";
		public const string TITLE_BIGKIND = "大分類";
		public const string TITLE_ZAIRYOUandGRAMME = "主材料とグラム数";
		public const string OUTSTRING = "=";
		public const string OUTSTRING2 = ";";
		/// <summary>
		/// Citation text written into the 参考資料 column of every default row.
		/// </summary>
		private const string reference = "https://www.maff.go.jp/j/syokuiku/zissen_navi/balance/chart.html（2024年4月20閲覧）";
		/// <summary>
		/// Each category name serves twice: as the title of a servings column in the header and as
		/// a value in the 大分類 column.
		/// </summary>
		private const string 主食 = "主食";
		private const string 副菜 = "副菜";
		private const string 主菜 = "主菜";
		private const string 牛乳乳製品 = "牛乳・乳製品";
		private const string 果物 = "果物";
		/// <summary>
		/// Builds the seed table as a single string with no trailing row separator. In the servings
		/// cells, "－" marks a category the dish does not count toward. Values may be fractional;
		/// for example, ご飯・M counts 1.5 toward 主食.
		/// </summary>
		public static string DEFAULT()
		{
			List<string> VALUE = new List<string>();
			VALUE.Add(",料理名,主食,副菜,主菜,牛乳・乳製品,果物,主材料とグラム数,参考資料,大分類");
			VALUE.Add("1,白がゆ,1,－,－,－,－,米40,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("2,ご飯・S,1,－,－,－,－,ご飯100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("3,おにぎり（1個分）,1,－,－,－,－,ご飯100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("4,ご飯・M,1.5,－,－,－,－,ご飯150,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("5,ご飯・L,2,－,－,－,－,ご飯200,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("6,エビピラフ,2,1,1,－,－,米100、玉ねぎ30、マッシュルーム16、えび30,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("7,すし（にぎり）,2,－,2,－,－,米100、まぐろ10、いか10、えび10、卵12等,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("8,親子丼,2,1,2,－,－,ご飯200、玉ねぎ60、皮なし鶏むね肉30、卵50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("9,天丼,2,－,1,－,－,ご飯200、えび30,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("10,ビビンバ,2,2,2,－,－,ご飯200、ほうれん草50、だいこん40、生ぜんまい25、牛かた肉50、卵25,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("11,うな重,2,－,3,－,－,ご飯200、うなぎかば焼き80,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("12,チキンライス,2,－,1,－,－,米100、皮つき鶏もも肉40,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("13,チャーハン,2,1,2,－,－,米100、にんじん20、根深ねぎ20、しいたけ（生）10、ピーマン10、ハム20、卵50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("14,カレーライス,2,2,2,－,－,ご飯200、じゃが芋65、玉ねぎ65、にんじん30、豚もも肉60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("15,カツ丼,2,1,3,－,－,ご飯200、玉ねぎ50、豚もも肉80,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("16,食パン（6枚切り）,1,－,－,－,－,食パン（6枚切り）60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("17,ぶどうパン,1,－,－,－,－,ぶどうパン80,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("18,トースト（6枚切り）,1,－,－,－,－,食パン（6枚切り）60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("19,食パン（4枚切り）,1,－,－,－,－,食パン（4枚切り）90,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("20,ロールパン（2個）,1,－,－,－,－,ロールパン60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("21,調理パン,1,－,－,－,－,コッペパン60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("22,トースト（4枚切り）,1,－,－,－,－,食パン（4枚切り）90,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("23,ピザトースト,1,－,－,4,－,食パン（6枚切り）60、チーズ30,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("24,クロワッサン（2個）,1,－,－,－,－,クロワッサン80,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("25,ハンバーガー,1,－,2,－,－,コッペパン60、合挽き肉70,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("26,ミックスサンドイッチ,1,1,1,1,－,食パン100、きゅうり40、レタス10、ハム20、卵25、チーズ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("27,かけうどん,2,－,－,－,－,茹でうどん300,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("28,ラーメン,2,－,－,－,－,中華茹でめん230,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("29,チャーシューメン,2,1,1,－,－,中華茹でめん230、メンマ20、青菜30、焼き豚30,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("30,ざるそば,2,－,－,－,－,茹でそば300,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("31,マカロニグラタン,1,－,－,2,－,マカロニ（乾）50、牛乳105、パルメザンチーズ6,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("32,スパゲッティ（ナポリタン）,2,1,－,－,－,スパゲッティ（乾）100、玉ねぎ40、にんじん20、マッシュルーム20、ピーマン15,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("33,焼きそば,1,2,1,－,－,中華蒸しめん150、キャベツ75、玉ねぎ50、にんじん20、ピーマン10、豚もも肉40,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("34,天ぷらうどん,2,－,1,－,－,茹でうどん300、えび40,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("35,天津メン,2,－,2,－,－,中華茹でめん230、卵100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("36,たこ焼き,1,－,1,－,－,小麦粉50、たこ20、卵25,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("37,お好み焼き,1,1,3,－,－,小麦粉50、キャベツ40、山芋20、豚ばら肉30、いか40、さくらえび2,"+MEALBALANCESV.reference+","+MEALBALANCESV.主食);
			VALUE.Add("38,冷やしトマト,－,1,－,－,－,トマト100,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("39,ほうれん草のお浸し,－,1,－,－,－,ほうれん草80,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("40,にんじんのバター煮,－,1,－,－,－,にんじん70,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("41,春菊のごまあえ,－,1,－,－,－,春菊80,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("42,茹でブロッコリーのサラダ,－,1,－,－,－,ブロッコリー80,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("43,小松菜の炒め煮,－,1,－,－,－,小松菜60、切り干し大根8,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("44,かぼちゃの煮物,－,1,－,－,－,かぼちゃ100,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("45,ほうれん草の中華風炒め物,－,2,－,－,－,ほうれん草70、もやし50、たけのこ10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("46,根菜の汁（具だくさん味噌汁）,－,1,－,－,－,大根40、ごぼう10、しいたけ（生）10、にんじん10、深根ねぎ5,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("47,きゅうりのもろみ添え,－,1,－,－,－,きゅうり80,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("48,きゅうりとわかめの酢の物,－,1,－,－,－,きゅうり50、生わかめ25,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("49,キャベツのサラダ,－,1,－,－,－,キャベツ40、きゅうり10、にんじん5,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("50,レタスときゅうりのサラダ,－,1,－,－,－,レタス30、きゅうり25、トマト30,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("51,野菜スープ,－,1,－,－,－,キャベツ30、玉ねぎ20、にんじん10、さやえんどう5、セロリー5,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("52,枝豆,－,1,－,－,－,枝豆（さやつき100g）50,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("53,なます,－,1,－,－,－,大根60、にんじん20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("54,きんぴらごぼう,－,1,－,－,－,ごぼう60、にんじん10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("55,切り干し大根の煮物,－,1,－,－,－,切り干し大根15、しいたけ（生）20、にんじん10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("56,コーンスープ,－,1,－,－,－,スイートコーン60、玉ねぎ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("57,野菜の煮しめ,－,2,－,－,－,里芋50、しいたけ（生）15、にんじん15、れんこん15、こんにゃく15、ごぼう15、たけのこ15,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("58,もやしにら炒め,－,1,－,－,－,もやし80、にら10、にんじん5,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("59,なすのしぎやき,－,2,－,－,－,なす100、ピーマン30,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("60,キャベツの炒め物,－,2,－,－,－,キャベツ100、玉ねぎ25、しいたけ（生）20、にんじん15、ピーマン10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("61,野菜の天ぷら,－,1,－,－,－,かぼちゃ20、さつま芋15、大根15、ししとうがらし10、なす10、れんこん10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("62,じゃが芋のみそ汁,－,1,－,－,－,じゃが芋50、玉ねぎ20、生わかめ10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("63,里芋の煮物,－,2,－,－,－,里芋100、しいたけ（生）10、にんじん10、さやいんげん6,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("64,ポテトフライ,－,1,－,－,－,じゃが芋100,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("65,ふかし芋,－,1,－,－,－,さつま芋100,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("66,ポテトサラダ,－,1,－,－,－,じゃが芋50、きゅうり20、にんじん10,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("67,じゃが芋の煮物,－,2,－,－,－,じゃが芋100、玉ねぎ15、にんじん15,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("68,コロッケ,－,2,－,－,－,じゃが芋100、玉ねぎ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("69,うずら豆の含め煮,－,1,－,－,－,えんどう豆（乾）20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("70,きのこのバター炒め,－,1,－,－,－,えのきたけ25、しいたけ（生）25、しめじ25,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("71,海藻とツナのサラダ,－,1,－,－,－,赤とさかのり（生）15、青とさかのり（生）15、きゅうり20、生わかめ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("72,ひじきの煮物,－,1,－,－,－,ひじき（乾）10、 にんじん20,"+MEALBALANCESV.reference+","+MEALBALANCESV.副菜);
			VALUE.Add("73,ウィンナーのソティ,－,－,1,－,－,ウィンナーソーセージ45,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("74,焼きとり,－,－,2,－,－,皮つき鶏もも肉75,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("75,ロールキャベツ,－,3,1,－,－,豚ひき肉40、ベーコン5、キャベツ150、玉ねぎ50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("76,鶏肉のから揚げ,－,－,3,－,－,皮つき鶏もも肉100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("77,ギョーザ,－,1,2,－,－,豚ひき肉50、キャベツ100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("78,豚肉のしょうが焼き,－,－,3,－,－,豚かたロース肉100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("79,肉じゃが,－,3,1,－,－,牛かた肉50、じゃが芋100、しらたき40、玉ねぎ40,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("80,トンカツ,－,－,3,－,－,豚ロース肉80,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("81,クリームシチュー,－,3,2,1,－,皮つき鶏もも肉75、じゃが芋50、玉ねぎ50、にんじん40、ブロッコリー25、マッシュルーム25、牛乳105,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("82,ビーフステーキ,－,－,5,－,－,牛ヒレ肉150,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("83,ハンバーグ,－,1,3,－,－,牛ひき肉60、豚ひき肉40、玉ねぎ40、レタス10,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("84,酢豚,－,2,3,－,－,豚かたロース肉100、玉ねぎ50、にんじん25、たけのこ20、しいたけ（生）15、ピーマン8,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("85,すき焼き,－,2,4,－,－,牛かたロース肉100、卵50、豆腐40、しらたき75、 春菊30、しいたけ（生）20、根深ねぎ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("86,さしみ,－,－,2,－,－,まぐろ40、いか20,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("87,干物,－,－,2,－,－,かます50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("88,たたき,－,－,3,－,－,かつお70,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("89,さけの塩焼き,－,－,2,－,－,さけ60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("90,魚のムニエル,－,－,3,－,－,さけ70,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("91,煮魚,－,－,2,－,－,さば60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("92,さんまの塩焼き,－,－,2,－,－,さんま65,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("93,魚の照り焼き,－,－,2,－,－,ぶり70,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("94,南蛮漬け,－,－,2,－,－,あじ70,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("95,おでん,－,4,2,－,－,木綿豆腐80、さつま揚げ50、ちくわ15、大根100、こんにゃく80、里芋50、ふき15、ごぼう10,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("96,魚のフライ,－,－,2,－,－,たら60,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("97,天ぷら（盛り合せ）,－,1,2,－,－,きす40、いか20、えび15、大根25、さつま芋20、にんじん20、しいたけ（生）15、ししとうがらし10,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("98,茶碗蒸し,－,－,1,－,－,卵25、鶏ささみ肉10、かまぼこ8,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("99,目玉焼き,－,－,1,－,－,卵50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("100,卵焼き,－,－,2,－,－,卵75,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("101,スクランブルエッグ（オムレツ）,－,－,2,－,－,卵100,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("102,冷奴,－,－,1,－,－,絹ごし豆腐150,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("103,納豆,－,－,1,－,－,納豆50,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("104,がんもどきの煮物,－,1,2,－,－,がんもどき60、大根50、にんじん20、春菊10,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("105,麻婆豆腐,－,－,2,－,－,豚ひき肉25、木綿豆腐150,"+MEALBALANCESV.reference+","+MEALBALANCESV.主菜);
			VALUE.Add("106,ヨーグルト,－,－,－,1,－,ヨーグルト83,"+MEALBALANCESV.reference+","+MEALBALANCESV.牛乳乳製品);
			VALUE.Add("107,チーズ,－,－,－,1,－,チーズ20,"+MEALBALANCESV.reference+","+MEALBALANCESV.牛乳乳製品);
			VALUE.Add("108,牛乳,－,－,－,2,－,牛乳200,"+MEALBALANCESV.reference+","+MEALBALANCESV.牛乳乳製品);
			VALUE.Add("109,もも,－,－,－,－,1,もも100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			VALUE.Add("110,みかん,－,－,－,－,1,みかん100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			VALUE.Add("111,りんご,－,－,－,－,1,りんご100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			VALUE.Add("112,なし,－,－,－,－,1,なし100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			VALUE.Add("113,ぶどう,－,－,－,－,1,ぶどう100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			VALUE.Add("114,かき,－,－,－,－,1,かき100,"+MEALBALANCESV.reference+","+MEALBALANCESV.果物);
			return string.Join(MEALBALANCESV.ROWKUGIRI, VALUE.ToArray());
		}
		/// <summary>
		/// Returns a new array on each call, in the same order as the servings columns of the
		/// header. Any element can be passed as svkind_ja to dic_料理名からSV数.
		/// </summary>
		public static string[] SV種類()
		{
			return new string[]
			{
				MEALBALANCESV.主食,
				MEALBALANCESV.副菜,
				MEALBALANCESV.主菜,
				MEALBALANCESV.牛乳乳製品,
				MEALBALANCESV.果物
			};
		}
		/// <summary>
		/// Groups every row's titleB value under that row's titleA value. Lists keep the order in
		/// which obj.keys() returns rows, and repeated titleB values are kept. For example, titleA
		/// 大分類 over the default rows puts 白がゆ, ご飯・S and the rest of rows 1 to 37 under 主食.
		/// </summary>
		private static Dictionary<string, List<string>> dic_titleTOtitle(DATABASE.textbag obj, string titleA, string titleB)
		{
			// A null textbag gives an empty key array, so the loop never calls obj.item and an
			// empty dictionary is returned.
			int[] array = obj == null ? new int[0] : obj.keys();
			Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
			for (int i = 0; i <= array.Length - 1; i++)
			{
				// A missing cell reads as "", so such rows are grouped under the empty-string key
				// rather than dropped.
				string textA = obj.item(array[i], titleA, "");
				string textB = obj.item(array[i], titleB, "");
				List<string> list = new List<string>();
				// When textA was seen before, its existing list is extended in place, and the
				// reassignment on the next lines stores the same instance.
				if (dictionary.ContainsKey(textA))
				{
					list = dictionary[textA];
				}
				list.Add(textB);
				dictionary[textA] = list;
			}
			return dictionary;
		}
		public static Dictionary<string, List<string>> dic_大分類から料理名(DATABASE.textbag obj)
		{
			return MEALBALANCESV.dic_titleTOtitle(obj, MEALBALANCESV.TITLE_BIGKIND, MEALBALANCESV.TITLE_DISHNAME);
		}
		/// <summary>
		/// Maps each dish name to its number in the column titled svkind_ja, for instance 親子丼 to 2
		/// for 主食 or ピザトースト to 4 for 牛乳・乳製品. Unlike dic_titleTOtitle, obj is used without a null
		/// check.
		/// </summary>
		public static Dictionary<string, double> dic_料理名からSV数(DATABASE.textbag obj, string svkind_ja)
		{
			int[] array = obj.keys();
			Dictionary<string, double> dictionary = new Dictionary<string, double>();
			for (int i = 0; i <= array.Length - 1; i++)
			{
				string key = obj.item(array[i], MEALBALANCESV.TITLE_DISHNAME, "");
				// NaN is passed as the fallback, so a cell that DOUBLE.strTOdbl cannot convert
				// comes back as NaN and is filtered on the next line.
				double num = DOUBLE.strTOdbl(obj.item(array[i], svkind_ja, ""), double.NaN);
				// Rows with no dish name or no numeric value are left out, so the dictionary may
				// hold fewer entries than the table has rows.
				if (!string.IsNullOrEmpty(key) && !double.IsNaN(num))
				{
					// The indexer assignment lets a later row with the same dish name replace the
					// earlier value instead of throwing.
					dictionary[key] = num;
				}
			}
			return dictionary;
		}
		/// <summary>
		/// Finds the first row named mealname_ja and splits its ingredient cell into name-to-gram
		/// pairs. mealname_ja must not be null, since Equals is called on it.
		/// </summary>
		public static Dictionary<string, double> dic_主材料とそのグラム数(DATABASE.textbag obj, string mealname_ja)
		{
			// Stays int.MinValue when no row matches, and that value is then passed to obj.item as
			// the key.
			int key = int.MinValue;
			int[] array = obj.keys();
			for (int i = 0; i <= array.Length - 1; i++)
			{
				string dishname = obj.item(array[i], MEALBALANCESV.TITLE_DISHNAME, "");
				// Only the first matching row is used, and the remaining rows are not scanned.
				if (!string.IsNullOrEmpty(dishname) && mealname_ja.Equals(dishname))
				{
					key = array[i];
					break;
				}
			}
			// The "" default means a dish without an ingredient cell produces an empty dictionary,
			// because the split yields one empty piece and the inner loop never runs for it.
			string zairyou = obj.item(key, MEALBALANCESV.TITLE_ZAIRYOUandGRAMME, "");
			Dictionary<string, double> dictionary = new Dictionary<string, double>();
			// Items are separated by the ideographic comma "、". A space after it, as in " にんじん20",
			// stays at the start of the next item's name.
			string[] pieces = zairyou.Split("、".ToCharArray());
			for (int j = 0; j <= pieces.Length - 1; j++)
			{
				// Tries each split point from the left and keeps the first one whose remainder
				// converts to a number. For "ご飯200", k=0 and k=1 leave "ご飯200" and "飯200". If
				// strTOdbl returns the NaN fallback for those, then k=2 gives the name ご飯 with 200
				// grams. Since k stops at Length-1, the remainder always has at least one
				// character.
				for (int k = 0; k <= pieces[j].Length - 1; k++)
				{
					string name = pieces[j].Substring(0, k);
					string gramtext = pieces[j].Substring(name.Length);
					double gram = string.IsNullOrEmpty(gramtext) ? double.NaN : DOUBLE.strTOdbl(gramtext, double.NaN);
					if (!double.IsNaN(gram))
					{
						// An item whose every remainder fails to convert is omitted. An ingredient
						// name that appears twice keeps the later amount.
						dictionary[name] = gram;
						break;
					}
				}
			}
			return dictionary;
		}
	}
}
