/*
 * Holds the Japanese era table as built-in CSV text and answers two questions about it through a
 * textbag parsed from that text: which era names exist, and on what day a named era starts or
 * ends. DEFAULT() yields the raw table. EraList() wraps that table in a textbag using this class's
 * delimiters and row and column layout. EraDay() takes any such bag, finds an era by its kanji
 * name and turns its start or end cells into a DateTime. Both lookups go by the column titles kept
 * in the private constants, so those titles and the table's header row must stay identical, and
 * EraDay never throws but hands back the caller's fallback date.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    //アプリケーション固有情報

    public static class JAPANESE_ERA
    {
        /// <summary>
        /// Row 0 of the table is the header whose cells name the columns; every title-based lookup
        /// below depends on it.
        /// </summary>
        public const int TITLEROW = 0;
        /// <summary>
        /// Data rows begin right after the header, at row 1, which in DEFAULT() is the row keyed 1
        /// (大化).
        /// </summary>
        public const int STARTROW = 1;
        /// <summary>
        /// Column 0 holds the integer row key (1 to 250 in DEFAULT()); its header cell is empty, so
        /// no title names it.
        /// </summary>
        public const int KEYCOLUMN = 0;
        /// <summary>
        /// Folder, file and backup names are public for code outside this class; nothing in this
        /// class reads them, since it works only from DEFAULT() or a bag it is handed.
        /// </summary>
        public const string FOLDERNAME = "JAPANESE_ERA";
        public const string FILENAME = "JAPANESE_ERA_From202109.csv";
        public const string BACKUP = "BackUp";
        /// <summary>
        /// Titles used for lookups; each must match a header cell of the table text character for
        /// character, so editing a header in DEFAULT() without editing the matching constant makes
        /// EraList or EraDay find nothing.
        /// </summary>
        private const string TITLE_GENGO = "漢字", TITLE_GENGO_YOMI = "よみ", TITLE_STARTYEAR = "開始年", TITLE_STARTMONTH = "開始月", TITLE_STARTDAY = "開始日",
            TITLE_GOALYEAR = "終了年", TITLE_GOALMONTH = "終了月", TITLE_GOALDAY = "終了日";
        /// <summary>
        /// Rows are split on CRLF, and DEFAULT() joins its rows with this same constant, so the two
        /// stay in step if it is changed.
        /// </summary>
        public const string ROWKUGIRI = "\r\n";
        /// <summary>
        /// Cells are split on commas, which is why a reading cell separates its alternatives with
        /// semicolons instead.
        /// </summary>
        public const string COLUMNKUGIRI = ",";
        /// <summary>
        /// Passed to item_int with each numeric cell; the table's numbers are plain integers, and
        /// no cell in DEFAULT() contains this character.
        /// </summary>
        private const string POINT = ".";
        /// <summary>
        /// Both star marks are handed to the textbag constructor in EraList(); the table text
        /// itself contains neither.
        /// </summary>
        public const string OUTKUGIRI = "★";
        public const string OUTKUGIRI2 = "☆";
        /// <summary>
        /// GENGOKANJI,GENGOYOMI,HAJIMEYEAR,HAJIMEMONTH,HAJIMEDAY,OWARIYEAR,OWARIMONTH,OWARIDAY
        /// </summary>
        public static string DEFAULT()
        {
            // The header's first cell is empty because column 0 is the key; after it come kanji,
            // reading, start year, start month twice, start day, then end year, month and day, ten
            // cells per row like every data row. Each row repeats its start month in both month
            // columns, so either gives the same number: row 1 reads key 1, 大化, reading ;たいか, start
            // 645/7/17, end 650/3/22. Rows 3 and 5 have an empty name and reading, and 令和 has
            // three empty end cells. Key order is not chronology: row 168 starts in 1338, after
            // row 167 starting in 1384.
            return ",漢字,よみ,開始年,開始月,開始月,開始日,終了年,終了月,終了日" + ROWKUGIRI +
                "1,大化,;たいか,645,7,7,17,650,3,22" + ROWKUGIRI +
                "2,白雉,;はくち,650,3,3,22,654,11,24" + ROWKUGIRI +
                "3,,,654,11,11,24,686,8,14" + ROWKUGIRI +
                "4,朱鳥,;しゅちょう;すちょう;あかみどり,686,8,8,14,686,10,1" + ROWKUGIRI +
                "5,,,686,10,10,1,701,5,3" + ROWKUGIRI +
                "6,大宝,;たいほう;だいほう,701,5,5,3,704,6,16" + ROWKUGIRI +
                "7,慶雲,;けいうん;きょううん,704,6,6,16,708,2,7" + ROWKUGIRI +
                "8,和銅,;わどう,708,2,2,7,715,10,3" + ROWKUGIRI +
                "9,霊亀,;れいき,715,10,10,3,717,12,24" + ROWKUGIRI +
                "10,養老,;ようろう,717,12,12,24,724,3,3" + ROWKUGIRI +
                "11,神亀,;じんき,724,3,3,3,729,9,2" + ROWKUGIRI +
                "12,天平,;てんぴょう,729,9,9,2,749,5,4" + ROWKUGIRI +
                "13,天平感宝,;てんぴょうかんぽう,749,5,5,4,749,8,19" + ROWKUGIRI +
                "14,天平勝宝,;てんぴょうしょうほう,749,8,8,19,757,9,6" + ROWKUGIRI +
                "15,天平宝字,;てんぴょうほうじ,757,9,9,6,765,2,1" + ROWKUGIRI +
                "16,天平神護,;てんぴょうじんご,765,2,2,1,767,9,13" + ROWKUGIRI +
                "17,神護景雲,;じんごけいうん,767,9,9,13,770,10,23" + ROWKUGIRI +
                "18,宝亀,;ほうき,770,10,10,23,781,1,30" + ROWKUGIRI +
                "19,天応,;てんおう;てんのう,781,1,1,30,782,9,30" + ROWKUGIRI +
                "20,延暦,;えんりゃく,782,9,9,30,806,6,8" + ROWKUGIRI +
                "21,大同,;だいどう,806,6,6,8,810,10,20" + ROWKUGIRI +
                "22,弘仁,;こうにん,810,10,10,20,824,2,8" + ROWKUGIRI +
                "23,天長,;てんちょう,824,2,2,8,834,2,14" + ROWKUGIRI +
                "24,承和,;じょうわ;しょうわ,834,2,2,14,848,7,16" + ROWKUGIRI +
                "25,嘉祥,;じょうわ;しょうわ,848,7,7,16,851,6,1" + ROWKUGIRI +
                "26,仁寿,;にんじゅ,851,6,6,1,854,12,23" + ROWKUGIRI +
                "27,斉衡,;さいこう,854,12,12,23,857,3,20" + ROWKUGIRI +
                "28,天安,;てんあん;てんなん,857,3,3,20,859,5,20" + ROWKUGIRI +
                "29,貞観,;じょうがん,859,5,5,20,877,6,1" + ROWKUGIRI +
                "30,元慶,;がんぎょう,877,6,6,1,885,3,11" + ROWKUGIRI +
                "31,仁和,;じょうわ;しょうわ,885,3,3,11,889,5,30" + ROWKUGIRI +
                "32,寛平,;かんぴょう;かんぺい;かんへい,889,5,5,30,898,5,20" + ROWKUGIRI +
                "33,昌泰,;しょうたい,898,5,5,20,901,8,31" + ROWKUGIRI +
                "34,延喜,;えんぎ,901,8,8,31,923,5,29" + ROWKUGIRI +
                "35,延長,;えんちょう,923,5,5,29,931,5,16" + ROWKUGIRI +
                "36,承平,;じょうへい;しょうへい,931,5,5,16,938,6,22" + ROWKUGIRI +
                "37,天慶,;てんぎょう;てんきょう,938,6,6,22,947,5,15" + ROWKUGIRI +
                "38,天暦,;てんりゃく,947,5,5,15,957,11,21" + ROWKUGIRI +
                "39,天徳,;てんとく,957,11,11,21,961,3,5" + ROWKUGIRI +
                "40,応和,;おうわ,961,3,3,5,964,8,19" + ROWKUGIRI +
                "41,康保,;こうほう,964,8,8,19,968,9,8" + ROWKUGIRI +
                "42,安和,;あんな;あんわ,968,9,9,8,970,5,3" + ROWKUGIRI +
                "43,天禄,;てんろく,970,5,5,3,974,1,16" + ROWKUGIRI +
                "44,天延,;てんえん,974,1,1,16,976,8,11" + ROWKUGIRI +
                "45,貞元,;じょうげん,976,8,8,11,978,12,31" + ROWKUGIRI +
                "46,天元,;てんげん,978,12,12,31,983,5,29" + ROWKUGIRI +
                "47,永観,;えいかん,983,5,5,29,985,5,19" + ROWKUGIRI +
                "48,寛和,;かんな;かんわ,985,5,5,19,987,5,5" + ROWKUGIRI +
                "49,永延,;えいえん,987,5,5,5,989,9,10" + ROWKUGIRI +
                "50,永祚,;えいそ,989,9,9,10,990,11,26" + ROWKUGIRI +
                "51,正暦,;しょうりゃく,990,11,11,26,995,3,25" + ROWKUGIRI +
                "52,長徳,;ちょうとく,995,3,3,25,999,2,1" + ROWKUGIRI +
                "53,長保,;ちょうほう,999,2,2,1,1004,8,8" + ROWKUGIRI +
                "54,寛弘,;かんこう,1004,8,8,8,1013,2,8" + ROWKUGIRI +
                "55,長和,;ちょうわ,1013,2,2,8,1017,5,21" + ROWKUGIRI +
                "56,寛仁,;かんにん,1017,5,5,21,1021,3,17" + ROWKUGIRI +
                "57,治安,;じあん,1021,3,3,17,1024,8,19" + ROWKUGIRI +
                "58,万寿,;まんじゅ,1024,8,8,19,1028,8,18" + ROWKUGIRI +
                "59,長元,;ちょうげん,1028,8,8,18,1037,5,9" + ROWKUGIRI +
                "60,長暦,;ちょうりゃく,1037,5,5,9,1040,12,16" + ROWKUGIRI +
                "61,長久,;ちょうきゅう,1040,12,12,16,1044,12,16" + ROWKUGIRI +
                "62,寛徳,;かんとく,1044,12,12,16,1046,5,22" + ROWKUGIRI +
                "63,永承,;えいしょう;えいじょう,1046,5,5,22,1053,2,2" + ROWKUGIRI +
                "64,天喜,;てんき;てんぎ,1053,2,2,2,1058,9,19" + ROWKUGIRI +
                "65,康平,;こうへい,1058,9,9,19,1065,9,4" + ROWKUGIRI +
                "66,治暦,;じりゃく,1065,9,9,4,1069,5,6" + ROWKUGIRI +
                "67,延久,;えんきゅう,1069,5,5,6,1074,9,16" + ROWKUGIRI +
                "68,承保,;じょうほう;しょうほう,1074,9,9,16,1077,12,5" + ROWKUGIRI +
                "69,承暦,;じょうりゃく;しょうりゃく,1077,12,12,5,1081,3,22" + ROWKUGIRI +
                "70,永保,;えいほう,1081,3,3,22,1084,3,15" + ROWKUGIRI +
                "71,応徳,;おうとく,1084,3,3,15,1087,5,11" + ROWKUGIRI +
                "72,寛治,;かんじ,1087,5,5,11,1095,1,23" + ROWKUGIRI +
                "73,嘉保,;かほう,1095,1,1,23,1097,1,3" + ROWKUGIRI +
                "74,永長,;えいちょう,1097,1,1,3,1097,12,27" + ROWKUGIRI +
                "75,承徳,;じょうとく;しょうとく,1097,12,12,27,1099,9,15" + ROWKUGIRI +
                "76,康和,;こうわ,1099,9,9,15,1104,3,8" + ROWKUGIRI +
                "77,長治,;ちょうじ,1104,3,3,8,1106,5,13" + ROWKUGIRI +
                "78,嘉承,;かしょう;かじょう,1106,5,5,13,1108,9,9" + ROWKUGIRI +
                "79,天仁,;てんにん,1108,9,9,9,1110,7,31" + ROWKUGIRI +
                "80,天永,;てんえい,1110,7,7,31,1113,8,25" + ROWKUGIRI +
                "81,永久,;えいきゅう,1113,8,8,25,1118,4,25" + ROWKUGIRI +
                "82,元永,;げんえい,1118,4,4,25,1120,5,9" + ROWKUGIRI +
                "83,保安,;ほうあん,1120,5,5,9,1124,5,18" + ROWKUGIRI +
                "84,天治,;てんじ,1124,5,5,18,1126,2,15" + ROWKUGIRI +
                "85,大治,;だいじ,1126,2,2,15,1131,2,28" + ROWKUGIRI +
                "86,天承,;てんしょう;てんじょう,1131,2,2,28,1132,9,21" + ROWKUGIRI +
                "87,長承,;ちょうしょう,1132,9,9,21,1135,6,10" + ROWKUGIRI +
                "88,保延,;ほうえん,1135,6,6,10,1141,8,13" + ROWKUGIRI +
                "89,永治,;えいじ,1141,8,8,13,1142,5,25" + ROWKUGIRI +
                "90,康治,;こうじ,1142,5,5,25,1144,3,28" + ROWKUGIRI +
                "91,天養,;てんよう,1144,3,3,28,1145,8,12" + ROWKUGIRI +
                "92,久安,;きゅうあん,1145,8,8,12,1151,2,14" + ROWKUGIRI +
                "93,仁平,;にんぺい;にんぴょう,1151,2,2,14,1154,12,4" + ROWKUGIRI +
                "94,久寿,;きゅうじゅ,1154,12,12,4,1156,5,18" + ROWKUGIRI +
                "95,保元,;ほうげん,1156,5,5,18,1159,5,9" + ROWKUGIRI +
                "96,平治,;へいじ,1159,5,5,9,1160,2,18" + ROWKUGIRI +
                "97,永暦,;えいりゃく,1160,2,2,18,1161,9,24" + ROWKUGIRI +
                "98,応保,;おうほう;おうほ,1161,9,9,24,1163,5,4" + ROWKUGIRI +
                "99,長寛,;ちょうかん,1163,5,5,4,1165,7,14" + ROWKUGIRI +
                "100,永万,;えいまん,1165,7,7,14,1166,9,23" + ROWKUGIRI +
                "101,仁安,;にんあん,1166,9,9,23,1169,5,6" + ROWKUGIRI +
                "102,嘉応,;かおう,1169,5,5,6,1171,5,27" + ROWKUGIRI +
                "103,承安,;しょうあん,1171,5,5,27,1175,8,16" + ROWKUGIRI +
                "104,安元,;あんげん,1175,8,8,16,1177,8,29" + ROWKUGIRI +
                "105,治承,;じしょう,1177,8,8,29,1181,8,25" + ROWKUGIRI +
                "106,養和,;ようわ,1181,8,8,25,1182,6,29" + ROWKUGIRI +
                "107,寿永,;じゅえい,1182,6,6,29,1184,5,27" + ROWKUGIRI +
                "108,元暦,;げんりゃく,1184,5,5,27,1185,9,9" + ROWKUGIRI +
                "109,文治,;ぶんじ,1185,9,9,9,1190,5,16" + ROWKUGIRI +
                "110,建久,;けんきゅう,1190,5,5,16,1199,5,23" + ROWKUGIRI +
                "111,正治,;しょうじ,1199,5,5,23,1201,3,19" + ROWKUGIRI +
                "112,建仁,;けんにん,1201,3,3,19,1204,3,23" + ROWKUGIRI +
                "113,元久,;げんきゅう,1204,3,3,23,1206,6,5" + ROWKUGIRI +
                "114,建永,;けんえい,1206,6,6,5,1207,11,16" + ROWKUGIRI +
                "115,承元,;じょうげん,1207,11,11,16,1211,4,23" + ROWKUGIRI +
                "116,建暦,;けんりゃく,1211,4,4,23,1214,1,18" + ROWKUGIRI +
                "117,建保,;けんぽう,1214,1,1,18,1219,5,27" + ROWKUGIRI +
                "118,承久,;じょうきゅう,1219,5,5,27,1222,5,25" + ROWKUGIRI +
                "119,貞応,;じょうおう,1222,5,5,25,1224,12,31" + ROWKUGIRI +
                "120,元仁,;げんにん,1224,12,12,31,1225,5,28" + ROWKUGIRI +
                "121,嘉禄,;かろく,1225,5,5,28,1228,1,18" + ROWKUGIRI +
                "122,安貞,;あんてい,1228,1,1,18,1229,3,31" + ROWKUGIRI +
                "123,寛喜,;かんき,1229,3,3,31,1232,4,23" + ROWKUGIRI +
                "124,貞永,;じょうえい,1232,4,4,23,1233,5,25" + ROWKUGIRI +
                "125,天福,;てんぷく,1233,5,5,25,1234,11,27" + ROWKUGIRI +
                "126,文暦,;ぶんりゃく,1234,11,11,27,1235,11,1" + ROWKUGIRI +
                "127,嘉禎,;かてい,1235,11,11,1,1238,12,30" + ROWKUGIRI +
                "128,暦仁,;りゃくにん,1238,12,12,30,1239,3,13" + ROWKUGIRI +
                "129,延応,;えんおう,1239,3,3,13,1240,8,5" + ROWKUGIRI +
                "130,仁治,;にんじ,1240,8,8,5,1243,3,18" + ROWKUGIRI +
                "131,寛元,;かんげん,1243,3,3,18,1247,4,5" + ROWKUGIRI +
                "132,宝治,;ほうじ,1247,4,4,5,1249,5,2" + ROWKUGIRI +
                "133,建長,;けんちょう,1249,5,5,2,1256,10,24" + ROWKUGIRI +
                "134,康元,;こうげん,1256,10,10,24,1257,3,31" + ROWKUGIRI +
                "135,正嘉,;しょうか,1257,3,3,31,1259,4,20" + ROWKUGIRI +
                "136,正元,;しょうげん,1259,4,4,20,1260,5,24" + ROWKUGIRI +
                "137,文応,;ぶんおう,1260,5,5,24,1261,3,22" + ROWKUGIRI +
                "138,弘長,;こうちょう,1261,3,3,22,1264,3,27" + ROWKUGIRI +
                "139,文永,;ぶんえい,1264,3,3,27,1275,5,22" + ROWKUGIRI +
                "140,建治,;けんじ,1275,5,5,22,1278,3,23" + ROWKUGIRI +
                "141,弘安,;こうあん,1278,3,3,23,1288,5,29" + ROWKUGIRI +
                "142,正応,;しょうおう,1288,5,5,29,1293,9,6" + ROWKUGIRI +
                "143,永仁,;えいにん,1293,9,9,6,1299,5,25" + ROWKUGIRI +
                "144,正安,;しょうあん,1299,5,5,25,1302,12,10" + ROWKUGIRI +
                "145,乾元,;けんげん,1302,12,12,10,1303,9,16" + ROWKUGIRI +
                "146,嘉元,;かげん,1303,9,9,16,1307,1,18" + ROWKUGIRI +
                "147,徳治,;とくじ,1307,1,1,18,1308,11,22" + ROWKUGIRI +
                "148,延慶,;えんきょう,1308,11,11,22,1311,5,17" + ROWKUGIRI +
                "149,応長,;おうちょう,1311,5,5,17,1312,4,27" + ROWKUGIRI +
                "150,正和,;しょうわ,1312,4,4,27,1317,3,16" + ROWKUGIRI +
                "151,文保,;ぶんぽう,1317,3,3,16,1319,5,18" + ROWKUGIRI +
                "152,元応,;げんおう,1319,5,5,18,1321,3,22" + ROWKUGIRI +
                "153,元亨,;げんこう,1321,3,3,22,1324,12,25" + ROWKUGIRI +
                "154,正中,;しょうちゅう,1324,12,12,25,1326,5,28" + ROWKUGIRI +
                "155,嘉暦,;かりゃく,1326,5,5,28,1329,9,22" + ROWKUGIRI +
                "156,元徳,;げんとく,1329,9,9,22,1332,5,23" + ROWKUGIRI +
                "157,元弘,;げんこう,1331,9,9,11,1334,3,5" + ROWKUGIRI +
                "158,正慶,;しょうきょう;しょうけい,1332,5,5,23,1333,7,7" + ROWKUGIRI +
                "159,建武,;けんむ,1334,3,3,5,1336,4,11" + ROWKUGIRI +
                "160,延元,;えんげん,1336,4,4,11,1340,5,25" + ROWKUGIRI +
                "161,興国,;こうこく,1340,5,5,25,1347,1,20" + ROWKUGIRI +
                "162,正平,;しょうへい,1347,1,1,20,1370,8,16" + ROWKUGIRI +
                "163,建徳,;けんとく,1370,8,8,16,1372,5,4" + ROWKUGIRI +
                "164,文中,;ぶんちゅう,1372,5,5,4,1375,6,26" + ROWKUGIRI +
                "165,天授,;てんじゅ,1375,6,6,26,1381,3,6" + ROWKUGIRI +
                "166,弘和,;こうわ,1381,3,3,6,1384,5,18" + ROWKUGIRI +
                "167,元中,;げんちゅう,1384,5,5,18,1392,11,19" + ROWKUGIRI +
                "168,暦応,;りゃくおう;れきおう;こうえい,1338,10,10,11,1342,6,1" + ROWKUGIRI +
                "169,康永,;こうえい,1342,6,6,1,1345,11,15" + ROWKUGIRI +
                "170,貞和,;じょうわ;ていわ,1345,11,11,15,1350,4,4" + ROWKUGIRI +
                "171,観応,;かんのう;かんおう,1350,4,4,4,1352,11,4" + ROWKUGIRI +
                "172,文和,;ぶんな;ぶんわ,1352,11,11,4,1356,4,29" + ROWKUGIRI +
                "173,延文,;えんぶん,1356,4,4,29,1361,5,4" + ROWKUGIRI +
                "174,康安,;こうあん,1361,5,5,4,1362,10,11" + ROWKUGIRI +
                "175,貞治,;じょうじ;ていじ,1362,10,10,11,1368,3,7" + ROWKUGIRI +
                "176,応安,;おうあん,1368,3,3,7,1375,3,29" + ROWKUGIRI +
                "177,永和,;えいわ,1375,3,3,29,1379,4,9" + ROWKUGIRI +
                "178,康暦,;こうりゃく,1379,4,4,9,1381,3,20" + ROWKUGIRI +
                "179,永徳,;えいとく,1381,3,3,20,1384,3,19" + ROWKUGIRI +
                "180,至徳,;しとく,1384,3,3,19,1387,10,5" + ROWKUGIRI +
                "181,嘉慶,;かきょう;かけい,1387,10,10,5,1389,3,7" + ROWKUGIRI +
                "182,康応,;こうおう,1389,3,3,7,1390,4,12" + ROWKUGIRI +
                "183,明徳,;めいとく,1390,4,4,12,1394,8,2" + ROWKUGIRI +
                "184,応永,;おうえい,1394,8,8,2,1428,6,10" + ROWKUGIRI +
                "185,正長,;しょうちょう,1428,6,6,10,1429,10,3" + ROWKUGIRI +
                "186,永享,;えいきょう,1429,10,10,3,1441,3,10" + ROWKUGIRI +
                "187,嘉吉,;かきつ,1441,3,3,10,1444,2,23" + ROWKUGIRI +
                "188,文安,;ぶんあん,1444,2,2,23,1449,8,16" + ROWKUGIRI +
                "189,宝徳,;ほうとく,1449,8,8,16,1452,8,10" + ROWKUGIRI +
                "190,享徳,;きょうとく,1452,8,8,10,1455,9,6" + ROWKUGIRI +
                "191,康正,;こうしょう,1455,9,9,6,1457,10,16" + ROWKUGIRI +
                "192,長禄,;ちょうろく,1457,10,10,16,1461,2,1" + ROWKUGIRI +
                "193,寛正,;かんしょう,1461,2,2,1,1466,3,14" + ROWKUGIRI +
                "194,文正,;ぶんしょう,1466,3,3,14,1467,4,9" + ROWKUGIRI +
                "195,応仁,;おうにん,1467,4,4,9,1469,6,8" + ROWKUGIRI +
                "196,文明,;ぶんめい,1469,6,6,8,1487,8,9" + ROWKUGIRI +
                "197,長享,;ちょうきょう,1487,8,8,9,1489,9,16" + ROWKUGIRI +
                "198,延徳,;えんとく,1489,9,9,16,1492,8,12" + ROWKUGIRI +
                "199,明応,;めいおう,1492,8,8,12,1501,3,18" + ROWKUGIRI +
                "200,文亀,;ぶんき,1501,3,3,18,1504,3,16" + ROWKUGIRI +
                "201,永正,;えいしょう,1504,3,3,16,1521,9,23" + ROWKUGIRI +
                "202,大永,;だいえい,1521,9,9,23,1528,9,3" + ROWKUGIRI +
                "203,享禄,;きょうろく,1528,9,9,3,1532,8,29" + ROWKUGIRI +
                "204,天文,;てんぶん,1532,8,8,29,1555,11,7" + ROWKUGIRI +
                "205,弘治,;こうじ,1555,11,11,7,1558,3,18" + ROWKUGIRI +
                "206,永禄,;えいろく,1558,3,3,18,1570,5,27" + ROWKUGIRI +
                "207,元亀,;げんき,1570,5,5,27,1573,8,25" + ROWKUGIRI +
                "208,天正,;てんしょう,1573,8,8,25,1593,1,10" + ROWKUGIRI +
                "209,文禄,;ぶんろく,1593,1,1,10,1596,12,16" + ROWKUGIRI +
                "210,慶長,;けいちょう,1596,12,12,16,1615,9,5" + ROWKUGIRI +
                "211,元和,;げんな,1615,9,9,5,1624,4,17" + ROWKUGIRI +
                "212,寛永,;かんえい,1624,4,4,17,1645,1,13" + ROWKUGIRI +
                "213,正保,;しょうほう,1645,1,1,13,1648,4,7" + ROWKUGIRI +
                "214,慶安,;けいあん,1648,4,4,7,1652,10,20" + ROWKUGIRI +
                "215,承応,;じょうおう,1652,10,10,20,1655,5,18" + ROWKUGIRI +
                "216,明暦,;めいれき,1655,5,5,18,1658,8,21" + ROWKUGIRI +
                "217,万治,;まんじ,1658,8,8,21,1661,5,23" + ROWKUGIRI +
                "218,寛文,;かんぶん,1661,5,5,23,1673,10,30" + ROWKUGIRI +
                "219,延宝,;えんぽう,1673,10,10,30,1681,11,9" + ROWKUGIRI +
                "220,天和,;てんな,1681,11,11,9,1684,4,5" + ROWKUGIRI +
                "221,貞享,;じょうきょう,1684,4,4,5,1688,10,23" + ROWKUGIRI +
                "222,元禄,;げんろく,1688,10,10,23,1704,4,16" + ROWKUGIRI +
                "223,宝永,;ほうえい,1704,4,4,16,1711,6,11" + ROWKUGIRI +
                "224,正徳,;しょうとく,1711,6,6,11,1716,8,9" + ROWKUGIRI +
                "225,享保,;きょうほう,1716,8,8,9,1736,6,7" + ROWKUGIRI +
                "226,元文,;げんぶん,1736,6,6,7,1741,4,12" + ROWKUGIRI +
                "227,寛保,;かんぽう,1741,4,4,12,1744,4,3" + ROWKUGIRI +
                "228,延享,;えんきょう,1744,4,4,3,1748,8,5" + ROWKUGIRI +
                "229,寛延,;かんえん,1748,8,8,5,1751,12,14" + ROWKUGIRI +
                "230,宝暦,;ほうれき,1751,12,12,14,1764,6,30" + ROWKUGIRI +
                "231,明和,;めいわ,1764,6,6,30,1772,12,10" + ROWKUGIRI +
                "232,安永,;あんえい,1772,12,12,10,1781,4,25" + ROWKUGIRI +
                "233,天明,;てんめい,1781,4,4,25,1789,2,19" + ROWKUGIRI +
                "234,寛政,;かんせい,1789,2,2,19,1801,3,19" + ROWKUGIRI +
                "235,享和,;きょうわ,1801,3,3,19,1804,3,22" + ROWKUGIRI +
                "236,文化,;ぶんか,1804,3,3,22,1818,5,26" + ROWKUGIRI +
                "237,文政,;ぶんせい,1818,5,5,26,1831,1,23" + ROWKUGIRI +
                "238,天保,;てんぽう,1831,1,1,23,1845,1,9" + ROWKUGIRI +
                "239,弘化,;こうか,1845,1,1,9,1848,4,1" + ROWKUGIRI +
                "240,嘉永,;かえい,1848,4,4,1,1855,1,15" + ROWKUGIRI +
                "241,安政,;あんせい,1855,1,1,15,1860,4,8" + ROWKUGIRI +
                "242,万延,;まんえん,1860,4,4,8,1861,3,29" + ROWKUGIRI +
                "243,文久,;ぶんきゅう,1861,3,3,29,1864,3,27" + ROWKUGIRI +
                "244,元治,;げんじ,1864,3,3,27,1865,5,1" + ROWKUGIRI +
                "245,慶応,;けいおう,1865,5,5,1,1868,10,23" + ROWKUGIRI +
                "246,明治,;めいじ,1868,1,1,25,1912,7,29" + ROWKUGIRI +
                "247,大正,;たいしょう,1912,7,7,30,1926,12,24" + ROWKUGIRI +
                "248,昭和,;しょうわ,1926,12,12,25,1989,1,7" + ROWKUGIRI +
                "249,平成,;へいせい,1989,1,1,8,2019,4,30" + ROWKUGIRI +
                "250,令和,;れいわ,2019,5,5,1,,,";
        }
        /// <summary>
        /// 現有リストを検索する
        /// </summary>
        public static List<string> EraList(textbag HSbag)
        {
            // Collects the 漢字 cell of the bag's rows as a map from row key to name, with a fresh
            // empty dictionary supplied as the second argument.
            Dictionary<int, string> keyTOgengo = HSbag.dic_keyTOstring(TITLE_GENGO, new Dictionary<int, string>());
            // Keys.Count equals the number of values, so the array is exactly big enough for the
            // CopyTo below, and an empty map gives an empty array and so an empty list.
            string[] gengoarr = new string[keyTOgengo.Keys.Count];
            // Names land in the order the dictionary enumerates its values, and the returned list
            // keeps that order; a Dictionary does not promise that this is key order.
            keyTOgengo.Values.CopyTo(gengoarr, 0);
            // The array is turned into the List<string> that callers receive.
            return GENERIC.STRING.arrTOlist(gengoarr);
        }
        /// <summary>
        /// 現有リスト（DEFAULT の表から）
        /// </summary>
        public static List<string> EraList()
        {
            // Parses the whole built-in table into a new textbag on every call, using the
            // delimiters, key column, title row and start row that DEFAULT() was written for, then
            // delegates to the bag-based overload; each call pays for that parse again.
            return EraList(new textbag(DEFAULT(), ROWKUGIRI, COLUMNKUGIRI, KEYCOLUMN, TITLEROW, STARTROW, OUTKUGIRI, OUTKUGIRI2));
        }
        /// <summary>
        /// Finds the first row whose 漢字 cell equals Era exactly and returns that era's start date
        /// (startTRUEendFALSE true) or end date (false), or err whenever the row, any of the three
        /// cells or the date itself cannot be produced. Example with the DEFAULT() table:
        /// EraDay(bag, "平成", true, err) stops at key 249 and returns 1989-01-08; with false it
        /// returns 2019-04-30.
        /// </summary>
        public static DateTime EraDay(textbag HSbag, string Era, bool startTRUEendFALSE, DateTime err)
        {
            // The catch below turns every exception, such as a null HSbag or a date DateTime
            // rejects, into err, so callers compare the result with err rather than catching.
            try
            {
                // int.MinValue marks that no row has been found yet; the keys in DEFAULT() run
                // from 1 to 250, so it cannot clash with a real key there.
                int row = int.MinValue;
                int year, month, day;
                // Scans keys in the order keys() returns them, so if two rows share a name the
                // first one met wins; the search is linear in the number of rows.
                int[] akey = HSbag.keys(new int[0]);
                for (int I = 0; I <= akey.Length - 1; I++)
                {
                    // The empty-string fallback plus the null check guard the comparison, and
                    // string.Equals keeps the match exact and case-sensitive; a null Era never
                    // matches and falls through to err.
                    string gengo = HSbag.item(akey[I], TITLE_GENGO, "");
                    if (gengo != null && gengo.Equals(Era))
                    {
                        // The row key, not the loop index, is kept, because item_int below
                        // addresses rows by key.
                        row = akey[I];
                        break;
                    }
                }
                // No row matched the name, which also covers an empty bag.
                if (row == int.MinValue)
                {
                    return err;
                }
                year = int.MinValue;
                month = int.MinValue;
                day = int.MinValue;
                // true reads the three start cells and false the three end cells; the start month
                // is read under the 開始月 title, which heads two columns holding the same value.
                if (startTRUEendFALSE)
                {
                    // int.MinValue is the fallback handed to item_int for each cell, so a cell
                    // that cannot be read as a number comes back as the same sentinel tested
                    // below.
                    year = HSbag.item_int(row, TITLE_STARTYEAR, POINT, int.MinValue);
                    month = HSbag.item_int(row, TITLE_STARTMONTH, POINT, int.MinValue);
                    day = HSbag.item_int(row, TITLE_STARTDAY, POINT, int.MinValue);
                }
                else
                {
                    // For 令和 all three end cells are empty, so when item_int falls back for them,
                    // asking for its end date leads to err through the check below.
                    year = HSbag.item_int(row, TITLE_GOALYEAR, POINT, int.MinValue);
                    month = HSbag.item_int(row, TITLE_GOALMONTH, POINT, int.MinValue);
                    day = HSbag.item_int(row, TITLE_GOALDAY, POINT, int.MinValue);
                }
                // Any part left at the sentinel means the date is incomplete, and err is returned
                // rather than building a partial date.
                if (year == int.MinValue || month == int.MinValue || day == int.MinValue)
                {
                    return err;
                }
                // DateTime throws ArgumentOutOfRangeException for a month outside 1 to 12, a day
                // past the month's end or a year outside 1 to 9999, and the catch turns that into
                // err; the numbers are used as given, so 大化's start becomes DateTime(645, 7, 17).
                return new DateTime(year, month, day);
            }
            catch
            {
                // err comes back unchanged here as on every other failure path, so a caller cannot
                // tell a missing name from an unreadable cell or an invalid date.
                return err;
            }
        }
    }
}
