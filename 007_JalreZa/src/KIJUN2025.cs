/*
 * Serves reference intake values as lookups over tables kept in code. Most nested classes hold a
 * MASTER() list of comma-separated rows; a caller wraps that list in a DATABASE.textbag, using the
 * class's own delimiter and row constants, and passes it to the class's static methods. A lookup
 * scans bagobj.keys() for the first row whose age range or life-stage label fits, reads one cell
 * by a column title built from sex, nutrient, unit and min or max, and converts the text to
 * double. A-type classes return those stored amounts, while B-type classes scale stored ratios or
 * percentages by reference amounts the caller supplies in a Dictionary<eiyo, minmaxdbl> and also
 * return the formula as text; the energy and protein classes add equations and fixed constants
 * that callers chain together. No method keeps state between calls, and a row that cannot be found
 * is reported by returning the caller's err argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// Container for all tables and formulas. The classes that declare FOLDERNAME and
    /// BACKUP_FOLDERNAME copy them from the two constants below, so every table resolves to the
    /// same folder pair.
    /// </summary>
    public static class KIJUN2025
    {
        /// <summary>
        /// Because the nested folder constants are initialised from this const, changing it here
        /// changes the folder for every table at compile time; nothing needs editing in the nested
        /// classes.
        /// </summary>
        public const string FOLDERNAME = "KIJUN2025";
        public const string BACKUP_FOLDERNAME = "Backup";

        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ａ類」とされている類。
        /// </summary>
        public static class ミネラル_A類
        {
            /// <summary>
            /// Header is MASTER entry 0 and data start at entry 1. The TITLE_ constants and the
            /// titles built at run time, such as '女性|min', must match the header text character for
            /// character.
            /// </summary>
            public const int TITLEROW = 0;

            /// <summary>
            /// The header names this column 年齢, but a cell holds either an age range ('18～29',
            /// '75～') or a life-stage label such as 妊娠中期. 年齢または加算属性からインデックス tells the two apart by
            /// looking for '～'.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢";

            /// <summary>
            /// Name and unit are read together into an eiyo. A row belongs to a nutrient only when
            /// that pair equals the caller's eiyo, so 食塩 in g and ナトリウム in Na are separate lookups
            /// even though they share the same rows of data.
            /// </summary>
            private const string TITLE_栄養素名 = "栄養素名";
            private const string TITLE_栄養素単位 = "栄養素単位";

            /// <summary>
            /// Data begin right after the header; the textbag receives this along with TITLEROW.
            /// </summary>
            public const int STARTROW = 1;

            /// <summary>
            /// Column 0 holds the integer row key (101 to 315 here). Index lookups return these
            /// keys and every read passes one back to bagobj.item.
            /// </summary>
            public const int KEYCOLUMN = 0;

            /// <summary>
            /// Cells are separated by ',' in the table text. No cell in this table uses an ASCII
            /// comma (the notes use the full-width '、'), which keeps each row's columns aligned
            /// with the header.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            /// <summary>
            /// Aliases of the outer constants. BACKUP_FILENAME and FILENAME hold the same name;
            /// only the folder constants tell the two copies apart.
            /// </summary>
            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "ミネラル_A類.csv";
            public const string FILENAME = "ミネラル_A類.csv";

            /// <summary>
            /// Builds the mineral table: a header, then rows grouped by nutrient, age-band rows
            /// first and life-stage rows after. Age rows fill the sex min/max columns; life-stage
            /// rows fill either 加算min/max or 変更min/max but leave the sex columns empty, so a caller
            /// must use the method that reads the column that is filled. Empty cells mean no value,
            /// and some upper bounds are written as '∞'.
            /// </summary>
            public static string[] MASTER()
            {
                // Reading one row: '199,鉄,mg,30～49,6,7.5,7.5,10.5,5,6,...' gives だん性|min 6,
                // だん性|max 7.5, 女性|min 7.5, 女性|max 10.5, and 女性|鉄分少な目 min 5 and max 6. A fresh List
                // is filled on every call.
                List<string> list = new List<string>()
                { 
                  ",栄養素名,栄養素単位,年齢,だん性|min,だん性|max,女性|min,女性|max,女性|鉄分少な目|min,女性|鉄分少な目|max,加算min,加算max,変更min,変更max,出典"
                , "101,ナトリウム,Na,1～2,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "102,ナトリウム,Na,3～5,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "103,ナトリウム,Na,6～7,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "104,ナトリウム,Na,8～9,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "105,ナトリウム,Na,10～11,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "106,ナトリウム,Na,12～14,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "107,ナトリウム,Na,15～17,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "108,ナトリウム,Na,18～29,0,599,0,599,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "109,ナトリウム,Na,30～49,0,599,0,599,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "110,ナトリウム,Na,50～64,0,599,0,599,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "111,ナトリウム,Na,65～74,0,599,0,599,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "112,ナトリウム,Na,75～,0,599,0,599,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "113,ナトリウム,Na,妊娠初期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "114,ナトリウム,Na,妊娠中期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "115,ナトリウム,Na,妊娠後期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "116,ナトリウム,Na,授乳,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.243-245および281 2024/12/31閲覧 出典より、付加量0gとした。"

                , "117,食塩,g,1～2,,3,,2.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "118,食塩,g,3～5,,3.5,,3.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "119,食塩,g,6～7,,4.5,,4.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "120,食塩,g,8～9,,5,,5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "121,食塩,g,10～11,,6,,6,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "122,食塩,g,12～14,,7,,6.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "123,食塩,g,15～17,,7.5,,6.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "124,食塩,g,妊娠初期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "125,食塩,g,妊娠中期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "126,食塩,g,妊娠後期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"
                , "127,食塩,g,授乳,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.245および281 2024/12/31閲覧 出典より、付加量0gとした。"

                , "128,カリウム,mg,3～5,1100,∞,1000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "129,カリウム,mg,6～7,1300,∞,1200,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "130,カリウム,mg,8～9,1600,∞,1400,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "131,カリウム,mg,10～11,1900,∞,1800,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "132,カリウム,mg,12～14,2400,∞,2200,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "133,カリウム,mg,15～17,2800,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "134,カリウム,mg,18～29,2500,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "135,カリウム,mg,30～49,2500,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "136,カリウム,mg,50～64,2500,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "137,カリウム,mg,65～74,2500,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "138,カリウム,mg,75～,2500,∞,2000,∞,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "139,カリウム,mg,妊娠初期,,,,,,,,,2000,∞,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "140,カリウム,mg,妊娠中期,,,,,,,,,2000,∞,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "141,カリウム,mg,妊娠後期,,,,,,,,,2000,∞,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"
                , "142,カリウム,mg,授乳,,,,,,,,,2000,∞,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.250-252および282 2024/12/31閲覧"

                , "143,カルシウム,mg,1～2,350,450,350,400,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "144,カルシウム,mg,3～5,500,600,450,550,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "145,カルシウム,mg,6～7,500,600,450,550,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "146,カルシウム,mg,8～9,550,650,600,750,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "147,カルシウム,mg,10～11,600,700,600,750,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "148,カルシウム,mg,12～14,850,1000,700,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "149,カルシウム,mg,15～17,650,800,550,650,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "150,カルシウム,mg,18～29,650,800,550,650,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "151,カルシウム,mg,30～49,650,750,550,650,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "152,カルシウム,mg,50～64,600,750,550,650,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "153,カルシウム,mg,65～74,600,750,550,650,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "154,カルシウム,mg,75～,600,750,500,600,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "155,カルシウム,mg,妊娠初期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "156,カルシウム,mg,妊娠中期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "157,カルシウム,mg,妊娠後期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"
                , "158,カルシウム,mg,授乳,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.258および283 2024/12/31閲覧"

                , "159,マグネシウム,mg,1～2,60,70,60,70,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "160,マグネシウム,mg,3～5,80,100,80,100,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "161,マグネシウム,mg,6～7,110,130,110,130,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "162,マグネシウム,mg,8～9,140,170,140,160,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "163,マグネシウム,mg,10～11,180,210,180,220,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "164,マグネシウム,mg,12～14,250,290,240,290,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "165,マグネシウム,mg,15～17,300,360,260,310,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "166,マグネシウム,mg,18～29,280,340,230,280,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "167,マグネシウム,mg,30～49,320,380,240,290,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "168,マグネシウム,mg,50～64,310,370,240,290,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "169,マグネシウム,mg,65～74,290,350,240,280,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "170,マグネシウム,mg,75～,270,330,220,270,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "171,マグネシウム,mg,妊娠初期,,,,,,,30,40,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "172,マグネシウム,mg,妊娠中期,,,,,,,30,40,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "173,マグネシウム,mg,妊娠後期,,,,,,,30,40,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"
                , "174,マグネシウム,mg,授乳,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.261-262および284 2024/12/31閲覧"

                , "175,リン,mg,1～2,600,600,500,500,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "176,リン,mg,3～5,700,700,700,700,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "177,リン,mg,6～7,900,900,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "178,リン,mg,8～9,1000,1000,900,900,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "179,リン,mg,10～11,1100,1100,1000,1000,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "180,リン,mg,12～14,1200,1200,1100,1100,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "181,リン,mg,15～17,1200,1200,1000,1000,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "182,リン,mg,18～29,1000,1000,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "183,リン,mg,30～49,1000,1000,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "184,リン,mg,50～64,1000,1000,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "185,リン,mg,65～74,1000,1000,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "186,リン,mg,75～,1000,1000,800,800,,,,,,,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "187,リン,mg,妊娠初期,,,,,,,,,800,800,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "188,リン,mg,妊娠中期,,,,,,,,,800,800,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "189,リン,mg,妊娠後期,,,,,,,,,800,800,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"
                , "190,リン,mg,授乳,,,,,,,,,800,800,https://www.mhlw.go.jp/content/10904750/001316468.pdf p.266-267および285 2024/12/31閲覧"

                , "191,鉄,mg,1～2,3,4,3,4,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "192,鉄,mg,3～5,3.5,5,3.5,5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "193,鉄,mg,6～7,4.5,6,4.5,6,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "194,鉄,mg,8～9,5.5,7.5,6,8,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "195,鉄,mg,10～11,6.5,9.5,8.5,12.5,6.5,9,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "196,鉄,mg,12～14,7.5,9,9,12.5,6.5,8,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "197,鉄,mg,15～17,7.5,9,7.5,11,5.5,6.5,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "198,鉄,mg,18～29,5.5,7,7,10,5,6,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "199,鉄,mg,30～49,6,7.5,7.5,10.5,5,6,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "200,鉄,mg,50～64,6,7,7.5,10.5,5,6,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "201,鉄,mg,65～74,5.5,7,5,6,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "202,鉄,mg,75～,5.5,6.5,4.5,5.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "203,鉄,mg,妊娠初期,,,,,,,2,2.5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "204,鉄,mg,妊娠中期,,,,,,,7,8.5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "205,鉄,mg,妊娠後期,,,,,,,7,8.5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"
                , "206,鉄,mg,授乳,,,,,,,1.5,2,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.292-295および345 2024/12/31閲覧"

                , "207,亜鉛,mg,1～2,2.5,3.5,2,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "208,亜鉛,mg,3～5,3,4,2.5,3.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "209,亜鉛,mg,6～7,3.5,5,3,4.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "210,亜鉛,mg,8～9,4,5.5,4,5.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "211,亜鉛,mg,10～11,5.5,8,5.5,7.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "212,亜鉛,mg,12～14,7,8.5,6.5,8.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "213,亜鉛,mg,15～17,8.5,10,6,8,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "214,亜鉛,mg,18～29,7.5,9,6,7.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "215,亜鉛,mg,30～49,8,9.5,6.5,8,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "216,亜鉛,mg,50～64,8,9.5,6.5,8,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "217,亜鉛,mg,65～74,7.5,9,6.5,7.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "218,亜鉛,mg,75～,7.5,9,6,7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "219,亜鉛,mg,妊娠初期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "220,亜鉛,mg,妊娠中期,,,,,,,2,2,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "221,亜鉛,mg,妊娠後期,,,,,,,2,2,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"
                , "222,亜鉛,mg,授乳,,,,,,,2.5,3,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.300-302および346 2024/12/31閲覧"

                , "223,銅,mg,1～2,0.3,0.3,0.2,0.3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "224,銅,mg,3～5,0.3,0.4,0.3,0.3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "225,銅,mg,6～7,0.4,0.4,0.4,0.4,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "226,銅,mg,8～9,0.4,0.5,0.4,0.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "227,銅,mg,10～11,0.5,0.6,0.5,0.6,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "228,銅,mg,12～14,0.7,0.8,0.6,0.8,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "229,銅,mg,15～17,0.8,0.9,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "230,銅,mg,18～29,0.7,0.8,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "231,銅,mg,30～49,0.8,0.9,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "232,銅,mg,50～64,0.7,0.9,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "233,銅,mg,65～74,0.7,0.8,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "234,銅,mg,75～,0.7,0.8,0.6,0.7,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "235,銅,mg,妊娠初期,,,,,,,0.1,0.1,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "236,銅,mg,妊娠中期,,,,,,,0.1,0.1,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "237,銅,mg,妊娠後期,,,,,,,0.1,0.1,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"
                , "238,銅,mg,授乳,,,,,,,0.5,0.6,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.306および347 2024/12/31閲覧"

                , "239,マンガン,mg,1～2,1.5,1.5,1.5,1.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "240,マンガン,mg,3～5,2,2,2,2,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "241,マンガン,mg,6～7,2,2,2,2,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "242,マンガン,mg,8～9,2.5,2.5,2.5,2.5,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "243,マンガン,mg,10～11,3,3,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "244,マンガン,mg,12～14,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "245,マンガン,mg,15～17,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "246,マンガン,mg,18～29,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "247,マンガン,mg,30～49,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "248,マンガン,mg,50～64,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "249,マンガン,mg,65～74,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "250,マンガン,mg,75～,3.5,3.5,3,3,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "251,マンガン,mg,妊娠初期,,,,,,,,,3,3,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "252,マンガン,mg,妊娠中期,,,,,,,,,3,3,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "253,マンガン,mg,妊娠後期,,,,,,,,,3,3,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"
                , "254,マンガン,mg,授乳,,,,,,,,,3,3,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.310-311および348 2024/12/31閲覧"

                , "255,ヨウ素,μg,1～2,35,50,35,50,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "256,ヨウ素,μg,3～5,40,60,40,60,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "257,ヨウ素,μg,6～7,55,75,55,75,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "258,ヨウ素,μg,8～9,65,90,65,90,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "259,ヨウ素,μg,10～11,75,110,75,110,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "260,ヨウ素,μg,12～14,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "261,ヨウ素,μg,15～17,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "262,ヨウ素,μg,18～29,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "263,ヨウ素,μg,30～49,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "264,ヨウ素,μg,50～64,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "265,ヨウ素,μg,65～74,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "266,ヨウ素,μg,75～,100,140,100,140,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "267,ヨウ素,μg,妊娠初期,,,,,,,75,110,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "268,ヨウ素,μg,妊娠中期,,,,,,,75,110,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "269,ヨウ素,μg,妊娠後期,,,,,,,75,110,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"
                , "270,ヨウ素,μg,授乳,,,,,,,100,140,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.314-315および349 2024/12/31閲覧"

                , "271,セレン,μg,1～2,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "272,セレン,μg,3～5,10,15,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "273,セレン,μg,6～7,15,15,15,15,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "274,セレン,μg,8～9,15,20,15,20,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "275,セレン,μg,10～11,20,25,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "276,セレン,μg,12～14,25,30,25,30,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "277,セレン,μg,15～17,30,35,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "278,セレン,μg,18～29,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "279,セレン,μg,30～49,25,35,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "280,セレン,μg,50～64,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "281,セレン,μg,65～74,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "282,セレン,μg,75～,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "283,セレン,μg,妊娠初期,,,,,,,5,5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "284,セレン,μg,妊娠中期,,,,,,,5,5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "285,セレン,μg,妊娠後期,,,,,,,5,5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"
                , "286,セレン,μg,授乳,,,,,,,15,20,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.320および350 2024/12/31閲覧"

                , "287,クロム,μg,18～29,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "288,クロム,μg,30～49,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "289,クロム,μg,50～64,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "290,クロム,μg,65～74,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "291,クロム,μg,75～,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "292,クロム,μg,妊娠初期,,,,,,,,,10,10,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "293,クロム,μg,妊娠中期,,,,,,,,,10,10,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "294,クロム,μg,妊娠後期,,,,,,,,,10,10,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"
                , "295,クロム,μg,授乳,,,,,,,,,10,10,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.324-325および351 2024/12/31閲覧"

                , "296,モリブデン,μg,1～2,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "297,モリブデン,μg,3～5,10,10,10,10,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "298,モリブデン,μg,6～7,10,15,10,15,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "299,モリブデン,μg,8～9,15,20,15,15,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "300,モリブデン,μg,10～11,15,20,15,20,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "301,モリブデン,μg,12～14,20,25,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "302,モリブデン,μg,15～17,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "303,モリブデン,μg,18～29,20,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "304,モリブデン,μg,30～49,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "305,モリブデン,μg,50～64,25,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "306,モリブデン,μg,65～74,20,30,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "307,モリブデン,μg,75～,20,25,20,25,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "308,モリブデン,μg,妊娠初期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "309,モリブデン,μg,妊娠中期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "310,モリブデン,μg,妊娠後期,,,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "311,モリブデン,μg,授乳,,,,,,,2.5,3.5,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"

                , "312,モリブデン,μg,,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "313,モリブデン,μg,,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "314,モリブデン,μg,,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                , "315,モリブデン,μg,,,,,,,,,,,,https://www.mhlw.go.jp/content/10904750/001316469.pdf p.328および352 2024/12/31閲覧"
                }
                ;
                // ToArray copies the list, so each caller gets its own array and may change it
                // without affecting later calls.
                return list.ToArray();
            }

            /// <summary>
            /// Smoke test: builds a textbag from MASTER() the way callers must, then runs one
            /// lookup of each kind and discards the results. It makes no assertions.
            /// </summary>
            static public void 試験用()
            {
                // Argument order follows the class constants: rows, row delimiter, column
                // delimiter, key column, start row, title row and the two OUTKUGIRI values. The
                // same call shape recurs in each 試験用 here.
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);


                // Traced: age 12, だん性, no addition, カリウム mg, min. Row 132 ('12～14') is the first
                // カリウム row whose range holds 12, and だん性|min reads 2400. With isFeLess true the
                // method also reads だん性|鉄分少な目|min, a title the header defines only for 女性.
                item(obj, 12, "だん性", "",
                    true,
                    new eiyo() { name = "カリウム", tani = "mg", },
                    true,
                    double.NaN);

                // Traced: the non-empty addition 妊娠中期 makes the lookup ignore age 30 and match the
                // cell text instead, giving row 140, whose 変更min cell holds 2000.
                item_加算属性による変更分(obj, 30, "妊娠中期",
                    new eiyo() { name = "カリウム", tani = "mg", },
                    true,
                    double.NaN);

                // Traced: マグネシウム with 妊娠後期 lands on row 173, whose 加算min cell holds 30.
                item_加算属性による追加分(obj, 30, "妊娠後期",
                    new eiyo() { name = "マグネシウム", tani = "mg", },
                    true,
                    double.NaN);
            }
            /// <summary>
            /// Returns the key of the first row, in the order bagobj.keys() gives, whose eiyo
            /// equals HSeiyo and which fits the request. With HSaddition null or empty the row's
            /// age range must contain age; otherwise the row's raw cell must equal HSaddition
            /// exactly and age is ignored. Returns err when no row fits. A row with no '～' keeps
            /// the whole int range, so with no addition it matches whatever age reaches it, which
            /// makes row order significant.
            /// </summary>
            static int 年齢または加算属性からインデックス(DATABASE.textbag bagobj, int age, string HSaddition, eiyo HSeiyo,  int err)
            {
                // The key list is fetched once per call and scanned linearly; each call rescans
                // the whole table.
                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // These defaults cover the whole int range, so an open side of a range, or a
                    // cell with no '～', excludes no age.
                    int 年齢min = int.MinValue;
                    int 年齢max = int.MaxValue;

                    // Cell forms seen here: '18～29', '75～' with no upper bound, a leading '～' with
                    // no lower bound, or a label such as 授乳.
                    string 年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");
                    // A '～' at the very start or end gets '*' on its empty side so Split yields
                    // text on both sides: '75～' becomes '75～*'.
                    int kugiriI = 年齢または加算属性.IndexOf("～");
                    if (kugiriI == 0)
                        年齢または加算属性 = "*" + 年齢または加算属性;
                    else if (kugiriI == 年齢または加算属性.Length - 1)
                        年齢または加算属性 = 年齢または加算属性 + "*";
                    // Only ranges are parsed; a label leaves the full-range defaults in place.
                    if (kugiriI != -1)
                    {
                        // ToCharArray turns the one-character string into the separator set, so
                        // the split is on the full-width '～' only.
                        string[] ss = 年齢または加算属性.Split("～".ToCharArray());
                        // int.MinValue is passed as the fallback for the lower part and
                        // int.MaxValue for the upper part, matching the defaults above; for '75～*'
                        // the '*' stands in the upper part.
                        年齢min = GENERIC.INTEGER.strTOint(ss[0], int.MinValue);
                        年齢max = GENERIC.INTEGER.strTOint(ss[1], int.MaxValue);
                    }

                    // The cell is read again so the label comparison below sees the original text
                    // rather than the '*'-padded copy built for parsing.
                    年齢または加算属性 = "";
                    年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    var strout栄養素名 = "";
                    var strout栄養素単位 = "";
                    eiyo 栄養素 = null;
                    strout栄養素名 = bagobj.item(keys[i], TITLE_栄養素名, "");
                    strout栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");
                    // Built fresh for each row and compared with HSeiyo through Equals in both
                    // branches below.
                    栄養素 = new eiyo() { name = strout栄養素名, tani = strout栄養素単位 };

                    // Age branch, used only when no addition is given. Bounds are inclusive:
                    // '30～49' accepts ages 30 through 49.
                    if (string.IsNullOrEmpty(HSaddition) && 年齢min <= age && age <= 年齢max && 栄養素.Equals(HSeiyo))
                    {
                        // The first fitting row wins; later rows with overlapping ranges are never
                        // examined.
                        return keys[i];
                    }
                    else if (!string.IsNullOrEmpty(HSaddition) && 年齢または加算属性.Equals(HSaddition) && 栄養素.Equals(HSeiyo))
                    {
                        // Label branch: string.Equals is ordinal, so addition must be spelled
                        // exactly as in the table, e.g. '妊娠中期'.
                        return keys[i];
                    }
                }

                // Reached when no row fits, including when the table has no rows.
                return err;
            }
            /// <summary>
            /// Reads a cell as text and converts it to double, with err as the fallback for the
            /// conversion. Before converting, every '.' from the table is swapped for the current
            /// culture's decimal separator.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                // The empty default keeps str non-null for the Replace call below.
                string str = bagobj.item(key, title, "");

                // Formatting pi gives text like '3.141592653589793'; the character right after the
                // leading '3' is the current culture's decimal separator, '.' in many cultures and
                // ',' in others.
                string pointstr = Math.PI.ToString();
                // Pi is positive, so for the usual formats this Replace leaves the text unchanged
                // and the separator stays at index 1.
                pointstr = pointstr.Replace("+", "");
                // Substring(1) drops the '3'; the next line keeps only the separator character.
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                // Every '.' is replaced, so '2.5' becomes '2,5' under a comma-separator culture;
                // whole-number cells such as '599' pass unchanged.
                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }


            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 栄養素一覧(DATABASE.textbag bagobj)
            {
                // Collects (栄養素名, 栄養素単位) pairs in table order and adds a pair only when Contains
                // finds no equal eiyo already listed. A table with no rows gives an empty array.
                List<eiyo> eiyolist = new List<eiyo> { };


                // Rows are walked in keys() order, so that order decides the order of the result.
                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    eiyo iten = null;
                    var strout栄養素名 = "";
                    var strout栄養素単位 = "";
                    strout栄養素名 = bagobj.item(keys[i], TITLE_栄養素名, "");
                    strout栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");
                    // The eiyo is built from the row's name and unit cells, the same pair the
                    // index lookups compare against.
                    iten = new eiyo() { name = strout栄養素名, tani = strout栄養素単位 };

                    // List.Contains relies on eiyo.Equals; the first row carrying a pair fixes its
                    // position in the result.
                    if (!eiyolist.Contains(iten))
                        eiyolist.Add(iten);
                }

                // An empty table gives an empty array here rather than null.
                return eiyolist.ToArray();

            }
            /// <summary>
            /// Returns the age-based amount for sex from the sex|min or sex|max column of the age
            /// row, overridden by the sex|鉄分少な目 column when isFeLess is true and that cell
            /// converts. When isFeLess is false and addition is 妊娠初期, 妊娠中期, 妊娠後期 or 授乳, the method
            /// calls itself once with isFeLess true. Example: age 30, 女性, isFeLess true, 鉄 mg, max
            /// → row 199 gives 10.5, then 女性|鉄分少な目|max gives 6, so 6 is returned.
            /// </summary>
            public static double item(DATABASE.textbag bagobj, int age , string sex, string addition, bool isFeLess , eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                //まず加算属性の参照栄養素を取得する
                if(isFeLess==false && !string.IsNullOrEmpty(addition))
                    if ( addition.Equals("妊娠初期") || addition.Equals("妊娠中期") || addition.Equals("妊娠後期") ||addition.Equals("授乳"))
                        return item(bagobj , age , sex , addition , true , HSeiyo , minTRUEmaxFALSE , err);

                // An empty addition forces the age branch of the lookup, so addition never picks
                // the row in this method.
                int key = 年齢または加算属性からインデックス(bagobj , age, "" , HSeiyo,  int.MinValue);
                // int.MinValue marks not-found; every key in the shown table is positive, so it
                // cannot clash with a real key.
                if (key == int.MinValue)
                    return err;

                // Titles such as '女性|min' or 'だん性|max'; sex must be spelled exactly as in the
                // header.
                string HS = sex + "|" + (minTRUEmaxFALSE ? "min" : "max");
                // Base value; err is the fallback when the cell does not convert.
                double ddouble = item_double(bagobj, key, HS, err);



                //女性鉄分少な目があれば上書きする
                //もちろん該当行であることが前提条件
                if (isFeLess)
                {
                    // E.g. '女性|鉄分少な目|max'. Only the 鉄 rows for 10～11 through 50～64 fill these
                    // cells, so elsewhere the base value stands.
                    string addHS = sex + "|鉄分少な目|" + (minTRUEmaxFALSE ? "min" : "max");
                    double feLessDbl = item_double(bagobj, key, addHS, double.NaN);
                    // Only a parsed number overrides the base value. An empty cell reads as NaN
                    // here, whatever err is, so the base value is kept.
                    if (!double.IsNaN(feLessDbl))
                        ddouble = feLessDbl;
                }

                // Here the result equals err only when the base cell did not convert and no 鉄分少な目
                // value replaced it.
                return ddouble;
            }
            /// <summary>
            /// Reads 変更min or 変更max from the row whose label equals addition, e.g. カリウム with 授乳 →
            /// row 142 → 2000. Only カリウム, リン, マンガン and クロム fill these columns in the shown table;
            /// the other ten nutrients put their life-stage values in the 加算 columns. With addition
            /// null or empty the age branch picks an age row instead, whose 変更 cells are empty.
            /// </summary>
            public static double item_加算属性による変更分(DATABASE.textbag bagobj, int age ,  string addition , eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                // addition is passed through, so the label branch of the lookup decides the row
                // whenever addition is non-empty.
                int key = 年齢または加算属性からインデックス(bagobj, age, addition, HSeiyo, int.MinValue);
                if (key == int.MinValue)
                    return err;

                // No sex prefix: a life-stage row carries one value pair for everyone.
                string HS = minTRUEmaxFALSE ? "変更min" : "変更max";

                // Converted with err as fallback, so an empty 変更 cell in a row that uses 加算 is
                // returned as whatever the conversion yields for empty text.
                return  item_double(bagobj, key, HS, err);
            }
            /// <summary>
            /// Counterpart of the method above for 加算min/加算max, the columns the other ten nutrients
            /// fill. Example: 鉄 with 妊娠中期 → row 204 → 7 for min and 8.5 for max.
            /// </summary>
            public static double item_加算属性による追加分(DATABASE.textbag bagobj, int age, string addition, eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                // Same row choice as for 変更: the label decides when addition is non-empty, age
                // otherwise.
                int key = 年齢または加算属性からインデックス(bagobj, age, addition, HSeiyo, int.MinValue);
                if (key == int.MinValue)
                    return err;

                // Column picked by the flag alone; no sex prefix.
                string HS = minTRUEmaxFALSE ? "加算min" : "加算max";

                return item_double(bagobj, key, HS, err);
            }
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ｂ類」とされている類。
        /// </summary>
        public static class ビタミン_B類
        {
            /// <summary>
            /// Header at entry 0, data from entry 1, matching the other tables.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            /// <summary>
            /// Here the age column holds only ranges ('1～64', '65～'); life stages are columns of
            /// the same row, not separate rows.
            /// </summary>
            private const string TITLE_年齢 = "年齢";
            /// <summary>
            /// Name and unit of the nutrient whose amount scales the ratio, e.g. エネルギー in kcal or
            /// たんぱく質 in g; together they form the dictionary key looked up in item_stringは計算式.
            /// </summary>
            private const string TITLE_参照栄養素_名称 = "参照栄養素名";
            private const string TITLE_参照栄養素_単位 = "参照栄養素単位";
            /// <summary>
            /// The vitamin's own name and unit, compared as plain strings against HSeiyo's fields
            /// in the index lookup.
            /// </summary>
            private const string TITLE_栄養素名称 = "栄養素名";
            private const string TITLE_栄養素単位 = "栄養素単位";

            /// <summary>
            /// Per-unit ratios: the min result is 最小値 times the reference minimum, the max result
            /// 最大値 times the reference maximum.
            /// </summary>
            private const string TITLE_最小値 = "最小値(B類：参照栄養素の数量1あたり)";
            private const string TITLE_最大値 = "最大値(B類：参照栄養素の数量1あたり)";

            /// <summary>
            /// Prefix of the life-stage columns. A full title is this prefix plus '加算|', the stage
            /// and '|min' or '|max', e.g. '加算属性(参照栄養素によらず加算)|加算|授乳|min'.
            /// </summary>
            private const string TITLE_加算属性_L = "加算属性(参照栄養素によらず加算)|";

            /// <summary>
            /// Column 0 carries the row key; the header leaves its title as three spaces.
            /// </summary>
            public const int KEYCOLUMN = 0;

            /// <summary>
            /// The header has 17 columns; the long コメント cells use only full-width punctuation, so
            /// their text never adds a column.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "ビタミン_B類.csv";
            public const string FILENAME = "ビタミン_B類.csv";

            /// <summary>
            /// Builds the vitamin table, whose values are ratios per unit of a reference nutrient.
            /// Row 101 reads: ビタミンB1 in mg for ages 1～64, 0.0003 to 0.00036 mg per kcal, 0.2 in
            /// both 授乳 columns, and empty cells for the three pregnancy stages. The B6 rows use
            /// たんぱく質 g as reference and fill all four stages.
            /// </summary>
            public static string[] MASTER()
            {
                // Column order after the ratios is 授乳, then 妊娠初期, 妊娠中期 and 妊娠後期, each as a min/max
                // pair.
                List<string> list = new List<string>()
                {
                  "   ,栄養素名,栄養素単位,年齢,参照栄養素名,参照栄養素単位,コメント,最小値(B類：参照栄養素の数量1あたり),最大値(B類：参照栄養素の数量1あたり),加算属性(参照栄養素によらず加算)|加算|授乳|min,加算属性(参照栄養素によらず加算)|加算|授乳|max,加算属性(参照栄養素によらず加算)|加算|妊娠初期|min,加算属性(参照栄養素によらず加算)|加算|妊娠初期|max,加算属性(参照栄養素によらず加算)|加算|妊娠中期|min,加算属性(参照栄養素によらず加算)|加算|妊娠中期|max,加算属性(参照栄養素によらず加算)|加算|妊娠後期|min,加算属性(参照栄養素によらず加算)|加算|妊娠後期|max"
                , "101,ビタミンB1,mg,1～64,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.186-187 2024/12/28閲覧 0.3mg/1000kcal＝0.0003mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0003,0.00036,0.2,0.2,,,,,,"
                , "102,ビタミンB1,mg,65～,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.186-187 2024/12/28閲覧 0.3mg/1000kcal＝0.0003mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0003,0.00036,0.2,0.2,,,,,,"

                , "103,ビタミンB2,mg,1～64,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.190-191 2024/12/29閲覧 0.5mg/1000kcal＝0.0005mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0005,0.0006,0.5,0.6,,,,,,"
                , "104,ビタミンB2,mg,65～,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.190-191 2024/12/29閲覧 0.5mg/1000kcal＝0.0005mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0005,0.0006,0.5,0.6,,,,,,"

                , "105,ナイアシン,mgNE,1～64,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.195-196 2024/12/29閲覧 4.8mg/1000kcal＝0.0048mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0048,0.00576,3,3,,,,,,"
                , "106,ナイアシン,mgNE,65～,エネルギー,kcal,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.195-196 2024/12/29閲覧 4.8mg/1000kcal＝0.0048mg/1kcalとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.0048,0.00576,3,3,,,,,,"

                , "107,ビタミンB6,mg,1～64,たんぱく質,g,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.199-200 2024/12/29閲覧 0.019mg/gとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.019,0.0228,0.2,0.2,0.2,0.2,0.2,0.2,0.2,0.2"
                , "108,ビタミンB6,mg,65～,たんぱく質,g,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.199-200 2024/12/29閲覧 0.019mg/gとして計算。加算属性は参照栄養素（エネルギー）の数量が増えるため加算属性としての加算なし。ただし授乳は参照栄養素の数量と無関係な加算あり。,0.019,0.0228,0.3,0.3,0.2,0.2,0.2,0.2,0.2,0.2"
                };
                // ToArray gives each caller its own copy of the rows.
                return list.ToArray();
            }



            /// <summary>
            /// Smoke test: builds the textbag and runs the two listing methods, discarding their
            /// results.
            /// </summary>
            static public void 試験用()
            {
                // Same constructor arguments as every other table class here.
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);


                栄養素名一覧(obj);
                栄養素名からその栄養素を計算するための参照栄養素のdic(obj);
            }

            /// <summary>
            /// Returns the key of the first row whose age range contains age and whose name and
            /// unit strings equal HSeiyo.name and HSeiyo.tani, or err. Rows whose age cell has no
            /// '～' are skipped. Example: age 70 with ビタミンB1 mg → '1～64' fails, '65～' is padded to
            /// '65～＊', the upper part falls back to int.MaxValue, and row 102 is returned.
            /// </summary>
            static int 年齢と栄養素からインデックス(DATABASE.textbag bagobj, int age , eiyo HSeiyo, int err)
            {
                // Starts as err and changes only on a match.
                int result = err;

                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // Read once per row; only the text on either side of '～' is parsed.
                    var 年齢 = bagobj.item(keys[i], TITLE_年齢, "");

                    //年齢min～max
                    int kugiriI = 年齢.IndexOf("～");
                    // A cell with no '～' is passed over here, unlike the A-type lookups, where
                    // such a row matches any age.
                    if (kugiriI != -1)
                    {
                        // A trailing '～' gets '＊' on the upper side and a leading one gets it on
                        // the lower side, so Split always has two parts to read.
                        if (kugiriI == 年齢.Length - 1)
                            年齢 += "＊";
                        else if (kugiriI == 0)
                            年齢 = "＊" + 年齢;

                        // Splits on the full-width '～' only.
                        string[] split = 年齢.Split("～".ToCharArray());
                        string age_str = split[0] ;
                        string age2_str = split[1] ;
                       

                        // Lower and upper fall back to int.MinValue and int.MaxValue respectively,
                        // so an open side admits every age on that side.
                        int age_min = GENERIC.INTEGER.strTOint(age_str , int.MinValue);
                        int age_max = GENERIC.INTEGER.strTOint(age2_str, int.MaxValue);



                        // Name and unit are compared as plain strings against HSeiyo's fields, so
                        // a null HSeiyo throws here; the only caller in this class calls this
                        // inside its try.
                        var 栄養素名 = bagobj.item(keys[i], TITLE_栄養素名称, "");
                        var 栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");

                        //計算対象の栄養素がこの行であった
                        if ( age_min <= age && age <= age_max && 栄養素名.Equals(HSeiyo.name) && 栄養素単位.Equals(HSeiyo.tani))
                        {
                            // break leaves the loop on the first fit; later rows are not examined.
                            result = keys[i];
                            break;
                        }


                    }
                }




                return result;
            }
            /// <summary>
            /// Same conversion as elsewhere: every '.' in the cell becomes the current culture's
            /// decimal separator, found by formatting pi, before converting with err as fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                // E.g. '3.141592653589793' → '.141592653589793' after Substring(1) → '.' after
                // Substring(0, 1).
                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                // Small ratios such as '0.00036' depend on this swap to keep their fractional part
                // under cultures that use ','.
                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }

            /// <summary>
            /// 栄養素名からその栄養素を計算するための参照栄養素を取得する
            /// </summary>
            /// <returns>計算式</returns>
            public static doubleANDstring item_stringは計算式(
                DATABASE.textbag bagobj,
                Dictionary<eiyo, minmaxdbl> dic_参照栄養素, 
                bool minTRUEmaxFALSE, 
                eiyo HSeiyo, 
                int age, string sex, string addition, doubleANDstring err)
            {
                // Initial formula text; it is rebuilt before the only successful return.
                string sikiHS = "？？？";



                // The try covers the whole computation: a reference nutrient missing from
                // dic_参照栄養素 (KeyNotFoundException from the indexer), a null dictionary or a null
                // HSeiyo all land in the catch and return err.
                try
                {
                    // The row is picked by age and nutrient only; addition plays no part in
                    // choosing it.
                    int key = 年齢と栄養素からインデックス(bagobj, age, HSeiyo , int.MinValue);



                    if (key == int.MinValue)
                        return err;

                    // Both products are computed even though the flag selects one; the formula
                    // text picks its side later.
                    double HS_min = double.NaN;
                    double HS_max = double.NaN;


                    // NaN fallbacks let an empty or unreadable ratio be detected whatever err is.
                    double 最小値 = item_double(bagobj, key, TITLE_最小値, double.NaN);
                    double 最大値 = item_double(bagobj, key, TITLE_最大値, double.NaN);

                    // Both ratios must convert even though only one side is returned.
                    if (double.IsNaN(最小値) || double.IsNaN(最大値))
                        return err;


                    //参照栄養素を取得
                    eiyo 参照栄養素 = new eiyo() 
                    { 
                        name = bagobj.item(key, TITLE_参照栄養素_名称, "") ,
                        tani = bagobj.item(key, TITLE_参照栄養素_単位, "") ,
                    };

                    // Indexer rather than TryGetValue: a missing reference nutrient throws and the
                    // catch turns it into err. For the shown table the dictionary needs エネルギー kcal
                    // for B1, B2 and ナイアシン, and たんぱく質 g for B6.
                    minmaxdbl 参照栄養素の数量 = dic_参照栄養素[参照栄養素];

                    // Worked example: ビタミンB1, age 30, energy 2100 to 2200 kcal → HS_min = 0.0003 ×
                    // 2100 ≈ 0.63 mg and HS_max = 0.00036 × 2200 ≈ 0.792 mg. Min pairs with min
                    // and max with max.
                    HS_min = 最小値 * (参照栄養素の数量.min);
                    HS_max = 最大値 * (参照栄養素の数量.max);


                    // Only the requested side is written out, in the form
                    // 'ratio[unit]×amount[unit]＝result[unit]'. double.ToString uses the current
                    // culture, so the separator in this text follows it.
                    sikiHS = minTRUEmaxFALSE ? (最小値.ToString() + "[" + HSeiyo.tani + "]×" + 参照栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]＝" + HS_min.ToString() + "[" + HSeiyo.tani + "]") : (最大値.ToString() + "[" + HSeiyo.tani + "]×" + 参照栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]＝" + HS_max.ToString() + "[" + HSeiyo.tani + "]");




                    //加算属性を取得
                    double HS_add_min;
                    double HS_add_max;

                    #region 加算属性を取得

                    //こちらの加算属性は参照栄養素に依存しない加算属性
                    //例えば授乳
                    HS_add_min = item_double(bagobj, key, TITLE_加算属性_L + "加算|" + addition + "|min", 0);
                    // Titles are built from addition, e.g. '…|加算|授乳|max'. 0 is passed as the
                    // fallback for both reads; with an empty addition the title becomes
                    // '…|加算||max', which is not a header title. Continuing the example, B1 for 授乳
                    // adds 0.2: 0.63 + 0.2 ≈ 0.83 for min.
                    HS_add_max = item_double(bagobj, key, TITLE_加算属性_L + "加算|" + addition + "|max", 0);
                    #endregion


                    //ここから戻り値を設定
                    return new doubleANDstring()
                    {
                        ddouble = minTRUEmaxFALSE ? (HS_min + HS_add_min) : (HS_max + HS_add_max),

                        sstring = sikiHS,
                    };

                }
                catch
                {
                    // Any exception in the block ends here and the cause is discarded; callers
                    // only see err.
                    return err;
                }


            }

            /// <summary>
            /// 栄養素名からその栄養素を計算するための参照栄養素一覧を取得する
            /// </summary>
            /// <param name="obj"></param>
            /// <returns>null:エラー</returns>
            public static Dictionary<eiyo, eiyo> 栄養素名からその栄養素を計算するための参照栄養素のdic(DATABASE.textbag obj)
            {
                // Maps each row's eiyo to its reference eiyo. The indexer assignment lets a later
                // row with an equal key replace an earlier one; both age rows of each vitamin name
                // the same reference. Shown table: ビタミンB1, B2 and ナイアシン map to エネルギー kcal, ビタミンB6
                // to たんぱく質 g.
                Dictionary<eiyo, eiyo> dic = new Dictionary<eiyo, eiyo>();//key:栄養素　value:その栄養素を計算するための参照栄養素


                // One pass over all rows in keys() order.
                int[] keys = obj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    var 栄養素名 = obj.item(keys[i], TITLE_栄養素名称, "");
                    var 栄養素単位 = obj.item(keys[i], TITLE_栄養素単位, "");
                    eiyo 栄養素 = new eiyo() { name = 栄養素名, tani = 栄養素単位 };

                    var 参照栄養素名 = obj.item(keys[i], TITLE_参照栄養素_名称, "");
                    var 参照栄養素単位 = obj.item(keys[i], TITLE_参照栄養素_単位, "");
                    // Assignment rather than Add, so a second row for the same vitamin does not
                    // throw.
                    dic[栄養素] = new eiyo() { name = 参照栄養素名, tani = 参照栄養素単位 };
                }




                // An empty table gives an empty dictionary.
                return dic;
            }

            /// <summary>
            /// 栄養素名一覧を取得する
            /// </summary>
            /// <param name="obj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 栄養素名一覧(DATABASE.textbag obj)
            {
                // Adds one entry per row with no duplicate check, so the shown table yields eight
                // entries: each vitamin twice, once per age row, in row order.
                List<eiyo> eiyolist = new List<eiyo> { };


                int[] keys = obj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    var 栄養素名 = obj.item(keys[i], TITLE_栄養素名称, "");
                    var 栄養素単位 = obj.item(keys[i], TITLE_栄養素単位, "");
                    eiyo 栄養素 = new eiyo() { name = 栄養素名, tani = 栄養素単位 };

                    // No Contains test here, unlike the de-duplicating lists in the A-type
                    // classes.
                    eiyolist.Add(栄養素);
                }



                return eiyolist.ToArray();
            }




            //出典
            static public string 出典 = "https://www.mhlw.go.jp/content/10904750/001316464.pdf p.129,143 2024/12/28閲覧";
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ａ類」とされている類。
        /// </summary>
        public static class ビタミン_A類
        {
            /// <summary>
            /// Same layout as the mineral table minus the 鉄分少な目 columns: header at entry 0, data
            /// from entry 1, key in column 0.
            /// </summary>
            public const int TITLEROW = 0;

            /// <summary>
            /// One column holds either an age range or a life-stage label; the lookup tells them
            /// apart by '～'.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢";

            /// <summary>
            /// Name and unit form the eiyo that identifies a row.
            /// </summary>
            private const string TITLE_栄養素名 = "栄養素名";
            private const string TITLE_栄養素単位 = "栄養素単位";

            public const int STARTROW = 1;

            public const int KEYCOLUMN = 0;

            /// <summary>
            /// Cells are comma-separated; no cell text in this table contains an ASCII comma.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            /// <summary>
            /// Same file name for both copies; the folder constants tell them apart.
            /// </summary>
            public const string BACKUP_FILENAME = "ビタミン_A類.csv";
            public const string FILENAME = "ビタミン_A類.csv";

            
            /// <summary>
            /// Builds the vitamin table. Within a nutrient, rows are not in age order ('18～64' and
            /// '65～' come before '1～2'); lookups do not depend on that order as long as one
            /// nutrient's ranges do not overlap.
            /// </summary>
            public static string[] MASTER()
            {
                // 葉酸, ビタミンC and ビタミンA fill 加算min/max in their life-stage rows; ビタミンB12, パントテン酸,
                // ビオチン, ビタミンD, E and K fill 変更min/max instead. Reading row 166: ビタミンA in μgRAE for
                // ages 1～2, だん性 300 to 400, 女性 250 to 350.
                List<string> list = new List<string>()
                { 
                  ",栄養素名,栄養素単位,年齢,だん性|min,だん性|max,女性|min,女性|max,加算min,加算max,変更min,変更max,出典"
                , "101,ビタミンB12,μg,18～64,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "102,ビタミンB12,μg,65～,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "103,ビタミンB12,μg,1～2,1.5,1.5,1.5,1.5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "104,ビタミンB12,μg,3～5,1.5,1.5,1.5,1.5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "105,ビタミンB12,μg,6～7,2,2,2,2,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "106,ビタミンB12,μg,8～9,2.5,2.5,2.5,2.5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "107,ビタミンB12,μg,10～11,3,3,3,3,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "108,ビタミンB12,μg,12～14,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "109,ビタミンB12,μg,15～17,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "110,ビタミンB12,μg,妊娠初期,,,,,,,4,4,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "111,ビタミンB12,μg,妊娠中期,,,,,,,4,4,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "112,ビタミンB12,μg,妊娠後期,,,,,,,4,4,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"
                , "113,ビタミンB12,μg,授乳,,,,,,,4,4,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.204-205および238 2024/12/29閲覧"

                , "114,葉酸,μg,18～64,200,240,200,240,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "115,葉酸,μg,65～,200,240,200,240,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "116,葉酸,μg,1～2,70,90,70,90,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "117,葉酸,μg,3～5,80,100,80,100,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "118,葉酸,μg,6～7,110,130,110,130,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "119,葉酸,μg,8～9,130,150,130,150,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "120,葉酸,μg,10～11,150,180,150,180,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "121,葉酸,μg,12～14,190,230,190,230,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "122,葉酸,μg,15～17,200,240,200,240,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "123,葉酸,μg,妊娠初期,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "124,葉酸,μg,妊娠中期,,,,,200,240,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "125,葉酸,μg,妊娠後期,,,,,200,240,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "126,葉酸,μg,授乳,,,,,80,80,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"




                , "127,パントテン酸,mg,18～64,6,6,5,5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.208-209および239 2024/12/29-30参照"
                , "128,パントテン酸,mg,65～,6,6,5,5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "129,パントテン酸,mg,1～2,3,3,3,3,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "130,パントテン酸,mg,3～5,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "131,パントテン酸,mg,6～7,5,5,5,5,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "132,パントテン酸,mg,8～9,6,6,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "133,パントテン酸,mg,10～11,6,6,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "134,パントテン酸,mg,12～14,7,7,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "135,パントテン酸,mg,15～17,7,7,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "136,パントテン酸,mg,妊娠初期,,,,,,,5,5,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "137,パントテン酸,mg,妊娠中期,,,,,,,5,5,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "138,パントテン酸,mg,妊娠後期,,,,,,,5,5,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"
                , "139,パントテン酸,mg,授乳,,,,,,,6,6,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.214-215および240 2024/12/30閲覧"





                , "140,ビオチン,μg,18～64,50,50,50,50,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "141,ビオチン,μg,65～,50,50,50,50,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "142,ビオチン,μg,1～2,20,20,20,20,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "143,ビオチン,μg,3～5,20,20,20,20,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "144,ビオチン,μg,6～7,30,30,30,30,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "145,ビオチン,μg,8～9,30,30,30,30,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "146,ビオチン,μg,10～11,40,40,40,40,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "147,ビオチン,μg,12～14,50,50,50,50,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "148,ビオチン,μg,15～17,50,50,50,50,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "149,ビオチン,μg,妊娠初期,,,,,,,50,50,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "150,ビオチン,μg,妊娠中期,,,,,,,50,50,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "151,ビオチン,μg,妊娠後期,,,,,,,50,50,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"
                , "152,ビオチン,μg,授乳,,,,,,,50,50,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.217-218および241 2024/12/30閲覧"




                , "153,ビタミンC,mg,18～64,80,100,80,100,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "154,ビタミンC,mg,65～,80,100,80,100,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "155,ビタミンC,mg,1～2,30,35,30,35,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "156,ビタミンC,mg,3～5,35,40,35,40,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "157,ビタミンC,mg,6～7,40,50,40,50,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "158,ビタミンC,mg,8～9,50,60,50,60,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "159,ビタミンC,mg,10～11,60,70,60,70,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "160,ビタミンC,mg,12～14,75,90,75,90,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "161,ビタミンC,mg,15～17,80,100,80,100,,,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "162,ビタミンC,mg,妊娠初期,,,,,10,10,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "163,ビタミンC,mg,妊娠中期,,,,,10,10,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "164,ビタミンC,mg,妊娠後期,,,,,10,10,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"
                , "165,ビタミンC,mg,授乳,,,,,40,45,,,https://www.mhlw.go.jp/content/10904750/001316467.pdf p.221および242 2024/12/30閲覧"

                , "166,ビタミンA,μgRAE,1～2,300,400,250,350,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "167,ビタミンA,μgRAE,3～5,350,500,350,500,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "168,ビタミンA,μgRAE,6～7,350,500,350,500,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "169,ビタミンA,μgRAE,8～9,350,500,350,500,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "170,ビタミンA,μgRAE,10～11,450,600,400,600,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "171,ビタミンA,μgRAE,12～14,550,800,500,700,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "172,ビタミンA,μgRAE,15～17,650,900,500,650,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "173,ビタミンA,μgRAE,18～29,600,850,450,650,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "174,ビタミンA,μgRAE,30～49,650,900,500,700,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "175,ビタミンA,μgRAE,50～64,650,900,500,700,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "176,ビタミンA,μgRAE,65～74,600,850,500,700,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "177,ビタミンA,μgRAE,75～,550,800,450,650,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "178,ビタミンA,μgRAE,妊娠初期,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "179,ビタミンA,μgRAE,妊娠中期,,,,,0,0,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "180,ビタミンA,μgRAE,妊娠後期,,,,,60,80,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"
                , "181,ビタミンA,μgRAE,授乳,,,,,300,450,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.152-153および181 2024/12/30閲覧"

                , "182,ビタミンD,μg,1～2,3.5,3.5,3.5,3.5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "183,ビタミンD,μg,3～5,4.5,4.5,4.5,4.5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "184,ビタミンD,μg,6～7,5.5,5.5,5.5,5.5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "185,ビタミンD,μg,8～9,6.5,6.5,6.5,6.5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "186,ビタミンD,μg,10～11,8,8,8,8,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "187,ビタミンD,μg,12～14,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "188,ビタミンD,μg,15～17,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "189,ビタミンD,μg,18～29,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "190,ビタミンD,μg,30～49,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "191,ビタミンD,μg,50～64,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "192,ビタミンD,μg,65～74,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "193,ビタミンD,μg,75～,9,9,9,9,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "194,ビタミンD,μg,妊娠初期,,,,,,,9,9,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "195,ビタミンD,μg,妊娠中期,,,,,,,9,9,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "196,ビタミンD,μg,妊娠後期,,,,,,,9,9,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"
                , "197,ビタミンD,μg,授乳,,,,,,,9,9,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.157-160および182 2024/12/30閲覧"

                , "198,ビタミンE,mg,1～2,3,3,3,3,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "199,ビタミンE,mg,3～5,4,4,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "200,ビタミンE,mg,6～7,4.5,4.5,4,4,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "201,ビタミンE,mg,8～9,5,5,5,5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "202,ビタミンE,mg,10～11,5,5,5.5,5.5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "203,ビタミンE,mg,12～14,6.5,6.5,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "204,ビタミンE,mg,15～17,7,7,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "205,ビタミンE,mg,18～29,6.5,6.5,5,5,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "206,ビタミンE,mg,30～49,6.5,6.5,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "207,ビタミンE,mg,50～64,6.5,6.5,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "208,ビタミンE,mg,65～74,7.5,7.5,7,7,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "209,ビタミンE,mg,75～,7,7,6,6,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "210,ビタミンE,mg,妊娠初期,,,,,,,5.5,5.5,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "211,ビタミンE,mg,妊娠中期,,,,,,,5.5,5.5,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "212,ビタミンE,mg,妊娠後期,,,,,,,5.5,5.5,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"
                , "213,ビタミンE,mg,授乳,,,,,,,5.5,5.5,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.164-165および183 2024/12/30閲覧"

                , "214,ビタミンK,μg,1～2,50,50,60,60,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "215,ビタミンK,μg,3～5,60,60,70,70,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "216,ビタミンK,μg,6～7,80,80,90,90,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "217,ビタミンK,μg,8～9,90,90,110,110,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "218,ビタミンK,μg,10～11,110,110,130,130,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "219,ビタミンK,μg,12～14,140,140,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "220,ビタミンK,μg,15～17,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "221,ビタミンK,μg,18～29,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "222,ビタミンK,μg,30～49,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "223,ビタミンK,μg,50～64,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "224,ビタミンK,μg,65～74,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "225,ビタミンK,μg,75～,150,150,150,150,,,,,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "226,ビタミンK,μg,妊娠初期,,,,,,,150,150,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "227,ビタミンK,μg,妊娠中期,,,,,,,150,150,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "228,ビタミンK,μg,妊娠後期,,,,,,,150,150,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                , "229,ビタミンK,μg,授乳,,,,,,,150,150,https://www.mhlw.go.jp/content/10904750/001316466.pdf p.169-170および184 2024/12/30閲覧"
                };
                // A new array per call.
                return list.ToArray();

            }

            /// <summary>
            /// Smoke test: builds the textbag, runs one lookup of each kind and discards the
            /// results.
            /// </summary>
            static public void 試験用()
            {
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);

                // Traced: age 6, ビタミンB12 → rows 101 to 104 do not contain 6, row 105 ('6～7') does,
                // and だん性|min reads 2.
                item(obj, 6, "だん性",
                    new eiyo() { name = "ビタミンB12", tani = "μg", },
                    true,
                    double.NaN);

                // 妊娠中期 for ビタミンB12 → row 111 → 変更min 4.
                item_加算属性による変更分(obj, 30, "妊娠中期",
                    new eiyo() { name = "ビタミンB12", tani = "μg", },
                    true,
                    double.NaN);

                // 妊娠後期 for 葉酸 → row 125 → 加算min 200.
                item_加算属性による追加分(obj, 30, "妊娠後期",
                    new eiyo() { name = "葉酸", tani = "μg", },
                    true,
                    double.NaN);
            }
            /// <summary>
            /// Same rules as the mineral lookup: the first row in keys() order whose eiyo equals
            /// HSeiyo and whose age range holds age (no addition) or whose raw cell equals
            /// addition; err otherwise. Label rows keep the full int range, so with no addition
            /// they match whatever age reaches them.
            /// </summary>
            static int 年齢または加算属性からインデックス(DATABASE.textbag bagobj, int age, string HSaddition, eiyo HSeiyo, int err)
            {
                // Linear scan on every call.
                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // Full-range defaults let an open side, or a label cell, exclude no age.
                    int 年齢min = int.MinValue;
                    int 年齢max = int.MaxValue;

                    string 年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");
                    // '65～' has '～' last and is padded to '65～*' before splitting.
                    int kugiriI = 年齢または加算属性.IndexOf("～");
                    if (kugiriI == 0)
                        年齢または加算属性 = "*" + 年齢または加算属性;
                    else if (kugiriI == 年齢または加算属性.Length - 1)
                        年齢または加算属性 = 年齢または加算属性 + "*";
                    // Labels skip parsing and keep the defaults.
                    if (kugiriI != -1)
                    {
                        // Split on the full-width '～' only.
                        string[] ss = 年齢または加算属性.Split("～".ToCharArray());
                        // int.MinValue and int.MaxValue are the fallbacks for the lower and upper
                        // parts.
                        年齢min = GENERIC.INTEGER.strTOint(ss[0], int.MinValue);
                        年齢max = GENERIC.INTEGER.strTOint(ss[1], int.MaxValue);
                    }

                    // The raw cell is read again so the label comparison is not affected by the
                    // '*' padding.
                    年齢または加算属性 = "";
                    年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    var strout栄養素名 = "";
                    var strout栄養素単位 = "";
                    eiyo 栄養素 = null;
                    strout栄養素名 = bagobj.item(keys[i], TITLE_栄養素名, "");
                    strout栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");
                    // Row eiyo for the Equals test in both branches.
                    栄養素 = new eiyo() { name = strout栄養素名, tani = strout栄養素単位 };

                    // Age branch, inclusive bounds: '12～14' accepts 12, 13 and 14.
                    if (string.IsNullOrEmpty(HSaddition) && 年齢min <= age && age <= 年齢max && 栄養素.Equals(HSeiyo))
                    {
                        // First fit wins.
                        return keys[i];
                    }
                    else if (!string.IsNullOrEmpty(HSaddition) && 年齢または加算属性.Equals(HSaddition) && 栄養素.Equals(HSeiyo))
                    {
                        // Label branch: exact ordinal match on the cell text, age ignored.
                        return keys[i];
                    }
                }

                // No row fits.
                return err;
            }
            /// <summary>
            /// Cell text to double: '.' is swapped for the current culture's decimal separator,
            /// derived from how pi formats, and err is the conversion fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                // E.g. '3.141592653589793' reduces to '.' in a culture that uses '.'.
                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                // Cells like '1.5' depend on the swap; whole numbers pass unchanged.
                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }


            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 栄養素一覧(DATABASE.textbag bagobj)
            {
                // Distinct (name, unit) pairs in table order; the shown table gives 11 nutrient
                // pairs if eiyo.Equals compares both fields.
                List<eiyo> eiyolist = new List<eiyo> { };


                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    eiyo iten = null;
                    var strout栄養素名 = "";
                    var strout栄養素単位 = "";
                    strout栄養素名 = bagobj.item(keys[i], TITLE_栄養素名, "");
                    strout栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");
                    iten = new eiyo() { name = strout栄養素名, tani = strout栄養素単位 };

                    // Contains relies on eiyo.Equals; the first row of each pair fixes its place.
                    if (!eiyolist.Contains(iten))
                        eiyolist.Add(iten);
                }

                // An empty table gives an empty array.
                return eiyolist.ToArray();

            }
            /// <summary>
            /// Reads sex|min or sex|max from the age row; the lookup gets an empty addition, so
            /// life-stage rows are reached only through the full-range rule. Example: age 70, 女性,
            /// ビタミンA μgRAE, max → row 176 ('65～74') → 700.
            /// </summary>
            public static double item(DATABASE.textbag bagobj,  int age, string sex, eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                // Empty addition forces the age branch.
                int key = 年齢または加算属性からインデックス(bagobj, age, "", HSeiyo, int.MinValue);
                if (key == int.MinValue)
                    return err;


                // Titles such as '女性|max'; sex must match the header spelling.
                string HS = sex + "|" + (minTRUEmaxFALSE ? "min" : "max");

                // err is the fallback if the cell does not convert.
                return item_double(bagobj, key, HS, err);
            }

            /// <summary>
            /// Reads 変更min/max from the life-stage row named by addition. Example: ビタミンD with 授乳 →
            /// row 197 → 9. For 葉酸, C and A these cells are empty; their values sit in 加算.
            /// </summary>
            public static double item_加算属性による変更分(DATABASE.textbag bagobj,  int age , string addition, eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                // With a non-empty addition the label decides the row and age is ignored.
                int key = 年齢または加算属性からインデックス(bagobj, age, addition, HSeiyo, int.MinValue);
                if (key == int.MinValue)
                    return err;

                // No sex prefix: life-stage rows carry one pair.
                string HS = minTRUEmaxFALSE ? "変更min" : "変更max";

                return item_double(bagobj, key, HS , err);
            }
            /// <summary>
            /// Reads 加算min/max from the life-stage row named by addition. Example: ビタミンC with 授乳 →
            /// row 165 → 40 for min, 45 for max.
            /// </summary>
            public static double item_加算属性による追加分(DATABASE.textbag bagobj, int age , string addition, eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                // Same row choice as the 変更 method.
                int key = 年齢または加算属性からインデックス(bagobj, age, addition, HSeiyo, int.MinValue);
                if (key == int.MinValue)
                    return err;

                // Column picked by the flag alone.
                string HS = minTRUEmaxFALSE ? "加算min" : "加算max";

                return item_double(bagobj, key, HS , err);
            }


            public static string 出典 = "https://www.mhlw.go.jp/content/10904750/001316463.pdf p.128 2024/12/22閲覧";
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ａ類」とされている類。
        /// </summary>
        public static class 炭水化物_A類
        {
            /// <summary>
            /// Header at entry 0, data from entry 1.
            /// </summary>
            public const int TITLEROW = 0;

            /// <summary>
            /// Here the header really names this column 年齢または加算属性; cells are ranges or life-stage
            /// labels.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢または加算属性";

            public const int STARTROW = 1;

            /// <summary>
            /// Key column 0; keys in this table start at 102.
            /// </summary>
            public const int KEYCOLUMN = 0;

            /// <summary>
            /// Comma-separated cells, none containing an ASCII comma.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "炭水化物_A類.csv";
            public const string FILENAME = "炭水化物_A類.csv";

            /// <summary>
            /// Builds the fiber table. Header titles combine sex, nutrient name, unit and min/max,
            /// e.g. 'だん性|食物繊維|g|min'; 栄養素一覧 reads the nutrient from these titles. The first range
            /// is '3～5', upper bounds are '∞', and life-stage rows fill only the 女性 columns.
            /// </summary>
            public static string[] MASTER()
            {
                List<string> list = new List<string>()
                {
                  "   ,年齢または加算属性,だん性|食物繊維|g|min,だん性|食物繊維|g|max,女性|食物繊維|g|min,女性|食物繊維|g|max"
                , "102,3～5,8,∞,8,∞"
                , "103,6～7,10,∞,9,∞"
                , "104,8～9,11,∞,11,∞"
                , "105,10～11,13,∞,13,∞"
                , "106,12～14,17,∞,16,∞"
                , "107,15～17,19,∞,18,∞"
                , "108,18～29,20,∞,18,∞"
                , "109,30～49,22,∞,18,∞"
                , "110,50～64,22,∞,18,∞"
                , "111,65～74,21,∞,18,∞"
                , "112,75～,20,∞,17,∞"
                , "113,妊娠初期,,,18,∞"
                , "114,妊娠中期,,,18,∞"
                , "115,妊娠後期,,,18,∞"
                , "116,授乳,,,18,∞"
                };
                // Fresh array per call.
                return list.ToArray();

            }

            /// <summary>
            /// Returns the first row whose range holds age; label rows are passed over because they
            /// contain no '～'. Examples: age 26 → '18～29' → key 108; age 80 → '75～' padded to
            /// '75～＊' → key 112; age 2 → no range holds it → err.
            /// </summary>
            static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
            {
                // Stays err unless a range matches.
                int result = err;

                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // Read once per row.
                    string 年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    //年齢min～max
                    int kugiriI = 年齢または加算属性.IndexOf("～");
                    // Labels such as 授乳 skip the range test.
                    if (kugiriI != -1)
                    {
                        // Padding gives Split two non-empty parts; the '＊' side falls back to the
                        // int extreme.
                        if (kugiriI == 年齢または加算属性.Length - 1)
                            年齢または加算属性 += "＊";
                        else if (kugiriI == 0)
                            年齢または加算属性 = "＊" + 年齢または加算属性;

                        // Split on the full-width '～'.
                        string[] split = 年齢または加算属性.Split("～".ToCharArray());
                        string 年齢min_str = split[0] ;
                        string 年齢max_str = split[1] ;
                       

                        // Fallbacks int.MinValue and int.MaxValue make an open side unbounded.
                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str , int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        // Inclusive on both ends.
                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            // First fitting row wins.
                            break;
                        }


                    }
                }




                return result;
            }
            /// <summary>
            /// Converts a cell after swapping '.' for the current culture's decimal separator,
            /// taken from how pi formats; err is the fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                // E.g. pi as '3,141592653589793' under a comma culture reduces to ','.
                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }


            /// <summary>
            /// Picks the row by age first, then, when addition is non-empty, by the row whose cell
            /// equals addition; a found label row replaces the age row and an unknown label leaves
            /// the age row in place. The title is sex|name|unit|min-or-max from HSeiyo. Example:
            /// 女性, 32, 妊娠後期, 食物繊維 g, min → age row 109, then label row 115, '女性|食物繊維|g|min' → 18.
            /// </summary>
            public static double item(DATABASE.textbag bagobj, string sex , int age, string addition , eiyo HSeiyo ,  bool minTRUEmaxFALSE, double err)
            {
                // Computed even when an addition is given, so a matching label can still supply
                // the row when age lies outside every range.
                int key = 年齢からインデックス(bagobj , age , int.MinValue);




                // Second scan, for the label.
                int[] keys = bagobj.keys();
                // The loop condition tests addition each pass, so with addition null or empty the
                // body never runs.
                for (int i = 0; i <= keys.Length - 1 && !string.IsNullOrEmpty(addition); i++)
                {
                    // Exact ordinal comparison with the raw cell.
                    if (bagobj.item(keys[i], TITLE_年齢または加算属性, "").Equals(addition))
                    {
                        // Replaces the age-based key.
                        key = keys[i];
                        break;
                    }
                }

                // err only when neither age nor label found a row.
                if (key == int.MinValue)
                    return err;

                // E.g. 'だん性|食物繊維|g|max'; HSeiyo's name and unit must match the header pieces
                // exactly.
                string HS = sex + "|" + HSeiyo.name + "|" + HSeiyo.tani + "|" + (minTRUEmaxFALSE ? "min" : "max");
                // err is the conversion fallback.
                return item_double(bagobj, key, HS, err);
                
            }
            /// <summary>
            /// Smoke test with two lookups and the nutrient list, results discarded.
            /// </summary>
            static public void 試験用()
            {
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);




                // Traced above: age row 109 replaced by label row 115, 女性 min 18.
                item(obj, "女性", 32, "妊娠後期", new eiyo() { name = "食物繊維", tani = "g" }, true, double.NaN);
                // Traced: だん性, 26, no addition, max → row 108 → the cell holds '∞'.
                item(obj, "だん性", 26, "", new eiyo() { name = "食物繊維", tani = "g" }, false, double.NaN);
                // Traced: yields one pair, 食物繊維 in g.
                栄養素一覧(obj);
            }
            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 栄養素一覧(DATABASE.textbag bagobj)
            {
                // Derives nutrients from header titles rather than rows: a title split on '|' into
                // at least three parts gives the name from part 1 and the unit from part 2.
                // 'だん性|食物繊維|g|min' → 食物繊維, g; titles without '|' split into one part and are
                // skipped.
                List<eiyo> eiyolist = new List<eiyo> { };


                // Titles come from the header row, so adding a data row never changes this list.
                string[] titles = bagobj.titles();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    string[] split = titles[i].Split("|".ToCharArray());

                    // Three parts are needed to index part 2 without going out of range.
                    if (3 <= split.Length)
                    {
                        eiyo iten = new eiyo() {  name = split[1] , tani = split[2] } ;

                        // Four titles here carry the same pair; Contains, through eiyo.Equals,
                        // keeps one.
                        if (!eiyolist.Contains(iten))
                            eiyolist.Add(iten);
                    }
                }

                // Empty when no title has three or more parts.
                return eiyolist.ToArray();

            }


            public static string 出典 = "https://www.mhlw.go.jp/content/10904750/001316463.pdf p.128 2024/12/22閲覧";
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ａ類」とされている類。
        /// </summary>
        public static class 脂質_A類
        {
            /// <summary>
            /// Header at entry 0, data from entry 1.
            /// </summary>
            public const int TITLEROW = 0;

            /// <summary>
            /// Range or life-stage label in one column.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢または加算属性";

            public const int STARTROW = 1;

            public const int KEYCOLUMN = 0;

            public const string ROWKUGIRI = "\r\n";
            /// <summary>
            /// Comma-separated cells, none containing an ASCII comma.
            /// </summary>
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "脂質_A類.csv";
            public const string FILENAME = "脂質_A類.csv";

            
            /// <summary>
            /// Builds the fatty-acid table. Its titles have three parts, 'sex|name|unit', with no
            /// min/max, and each cell holds one amount, which item reads without a min/max flag.
            /// Life-stage rows fill only the 女性 columns.
            /// </summary>
            public static string[] MASTER()
            {
                List<string> list = new List<string>()
                {
                  "   ,年齢または加算属性,だん性|n-6系脂肪酸|g,女性|n-6系脂肪酸|g,だん性|n-3系脂肪酸|g,女性|n-3系脂肪酸|g"
                , "101,1～2,4,4,0.7,0.7"
                , "102,3～5,6,6,1.2,1"
                , "103,6～7,8,7,1.4,1.2"
                , "104,8～9,8,8,1.5,1.4"
                , "105,10～11,9,9,1.7,1.7"
                , "106,12～14,11,11,2.2,1.7"
                , "107,15～17,13,11,2.2,1.7"
                , "108,18～29,12,9,2.2,1.7"
                , "109,30～49,11,9,2.2,1.7"
                , "110,50～64,11,9,2.3,1.9"
                , "111,65～74,10,9,2.3,2"
                , "112,75～,9,8,2.3,2"
                , "113,妊娠初期,,9,,1.7"
                , "114,妊娠中期,,9,,1.7"
                , "115,妊娠後期,,9,,1.7"
                , "116,授乳,,9,,1.7"
                };
                // Fresh array per call.
                return list.ToArray();

            }

            /// <summary>
            /// Returns the first row whose '～' range holds age, or err. Example: age 10 → '10～11' →
            /// key 105; age 75 or over → '75～' → key 112.
            /// </summary>
            static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
            {
                // Stays err unless a range matches.
                int result = err;

                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    string 年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    //年齢min～max
                    int kugiriI = 年齢または加算属性.IndexOf("～");
                    // Label rows skip the range test.
                    if (kugiriI != -1)
                    {
                        // Padding for an open side; the '＊' part falls back to the int extreme.
                        if (kugiriI == 年齢または加算属性.Length - 1)
                            年齢または加算属性 += "＊";
                        else if (kugiriI == 0)
                            年齢または加算属性 = "＊" + 年齢または加算属性;

                        // Split on the full-width '～'.
                        string[] split = 年齢または加算属性.Split("～".ToCharArray());
                        string 年齢min_str = split[0];
                        string 年齢max_str = split[1];


                        // Fallbacks int.MinValue and int.MaxValue.
                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        // Inclusive bounds.
                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }


                    }
                }




                return result;
            }
            /// <summary>
            /// Converts a cell after swapping '.' for the culture's decimal separator, e.g. '0.7' →
            /// '0,7' under a comma culture.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }


            /// <summary>
            /// Same row choice as 炭水化物_A類.item: age row first, replaced by a label row when
            /// addition matches one. The title is sex|name|unit. Examples: だん性, 26, no addition,
            /// n-6系脂肪酸 g → row 108 → 12; 女性, 32, 妊娠後期 → row 115 → 9.
            /// </summary>
            public static double item(DATABASE.textbag bagobj, string sex, int age, string addition, eiyo HSeiyo, double err)
            {
                // Age key is kept when addition names no row.
                int key = 年齢からインデックス(bagobj, age, int.MinValue);

                int[] keys = bagobj.keys();
                // Runs only for a non-empty addition.
                for (int i = 0; i <= keys.Length - 1 && !string.IsNullOrEmpty(addition); i++)
                {
                    // Exact ordinal comparison with the raw cell.
                    if (bagobj.item(keys[i], TITLE_年齢または加算属性, "").Equals(addition))
                    {
                        key = keys[i];
                        break;
                    }
                }

                // err when neither lookup found a row.
                if (key == int.MinValue)
                    return err;

                // E.g. '女性|n-3系脂肪酸|g'; no min/max suffix in this table.
                string HS = sex + "|" + HSeiyo.name + "|" + HSeiyo.tani ;
                return item_double(bagobj, key, HS, err);

            }
            /// <summary>
            /// Smoke test with two lookups and the nutrient list.
            /// </summary>
            static public void 試験用()
            {
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);




                // Traced: row 115, '女性|n-6系脂肪酸|g' → 9.
                item(obj, "女性", 32, "妊娠後期", new eiyo() { name = "n-6系脂肪酸", tani = "g" }, double.NaN);
                // Traced: row 108, 'だん性|n-6系脂肪酸|g' → 12.
                item(obj, "だん性", 26, "", new eiyo() { name = "n-6系脂肪酸", tani = "g" }, double.NaN);
                栄養素一覧(obj);


            }

            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 栄養素一覧(DATABASE.textbag bagobj)
            {
                // Nutrient pairs read from header titles.
                List<eiyo> eiyolist = new List<eiyo> { };


                string[] titles = bagobj.titles();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    string[] split = titles[i].Split("|".ToCharArray());

                    // Exactly three parts, as in 'だん性|n-6系脂肪酸|g'; titles with another count are
                    // skipped.
                    if (split.Length == 3 ) //だん性|n-6系脂肪酸|g
                    {
                        // Name from part 1, unit from part 2.
                        eiyo iten = new eiyo() { name = split[1], tani = split[2] };

                        // Each pair appears in two titles, one per sex; Contains keeps the first.
                        if (!eiyolist.Contains(iten))
                            eiyolist.Add(iten);
                    }
                }


                // Shown header: n-6系脂肪酸 then n-3系脂肪酸, both in g.
                return eiyolist.ToArray();

            }


            public static string 出典 = "https://www.mhlw.go.jp/content/10904750/001316463.pdf p.128 2024/12/22閲覧";
        }
        /// <summary>
        /// Maps a nutrient to an energy-per-gram pair, in the same form as the ONEgrammeKCALmin/max
        /// arguments of the B-type amount calculations. The shown rows give 9 for the fats and 4
        /// for 糖質 and 炭水化物.
        /// </summary>
        public static class グラムあたりカロリー
        {
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            /// <summary>
            /// Column titles, matched exactly against the header, including the '(g/kcal)' suffix.
            /// </summary>
            private const string TITLE_栄養素名称 = "栄養素名";
            private const string TITLE_栄養素単位 = "単位";
            private const string TITLE_グラムあたりカロリーMIN = "グラムあたりカロリー(g/kcal)min";
            private const string TITLE_グラムあたりカロリーMAX = "グラムあたりカロリー(g/kcal)max";

            public const int KEYCOLUMN = 0;

            /// <summary>
            /// Comma-separated cells with no comma inside any value.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "グラムあたりカロリー.csv";
            public const string FILENAME = "グラムあたりカロリー.csv";

            /// <summary>
            /// One row per nutrient and unit; min and max hold the same value in every shown row.
            /// </summary>
            public static string[] MASTER()
            {
                List<string> list = new List<string>()
                {
                  "   ,栄養素名,単位,グラムあたりカロリー(g/kcal)min,グラムあたりカロリー(g/kcal)max"
                , "101,n-6系脂肪酸,g,9,9"
                , "102,n-3系脂肪酸,g,9,9"
                , "103,飽和脂肪酸,g,9,9"
                , "104,脂質,g,9,9"
                , "105,糖質,g,4,4"
                , "106,炭水化物,g,4,4"
                };
                return list.ToArray();

            }
            /// <summary>
            /// Converts a cell after swapping '.' for the culture's decimal separator; err is the
            /// fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }


            /// <summary>
            /// Linear scan for the first row whose eiyo equals HSeiyo, then reads the min or max
            /// factor; err when no row matches. Example: 脂質 g → row 104 → 9 for either flag.
            /// </summary>
            public static double gあたりkcal(DATABASE.textbag bagobj , eiyo HSeiyo, bool minTRUEmaxFALSE, double err)
            {
                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    string 栄養素名 = bagobj.item(keys[i], TITLE_栄養素名称, "");
                    string 栄養素単位 = bagobj.item(keys[i], TITLE_栄養素単位, "");
                    // Compared through eiyo.Equals, so name and unit must both match the row.
                    eiyo 栄養素 = new eiyo() { name = 栄養素名, tani = 栄養素単位 };

                    // Returns on the first match; later rows are not read.
                    if( 栄養素.Equals(HSeiyo) )
                        return item_double(bagobj, keys[i] , minTRUEmaxFALSE ? TITLE_グラムあたりカロリーMIN : TITLE_グラムあたりカロリーMAX, err);
                    
                }

                // No row for HSeiyo.
                return err;

            }
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ｂ類」とされている類。
        /// </summary>
        public static class 炭水化物_B類
        {
            /// <summary>
            /// Header at entry 0, data from entry 1.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            /// <summary>
            /// Range or life-stage label in one column.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢または加算属性";

            /// <summary>
            /// Reference nutrient name and unit; every shown row names エネルギー in kcal.
            /// </summary>
            private const string TITLE_参照栄養素_名称 = "参照栄養素";
            private const string TITLE_参照栄養素_単位 = "参照栄養素の単位";

            public const int KEYCOLUMN = 0;

            public const string ROWKUGIRI = "\r\n";
            /// <summary>
            /// Comma-separated cells.
            /// </summary>
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "炭水化物_B類.csv";
            public const string FILENAME = "炭水化物_B類.csv";

            /// <summary>
            /// Builds the percentage table: each row gives the 糖質 range as a percentage of the
            /// reference amount, 50 to 65 in every band and stage shown. Life-stage rows fill only
            /// the 女性 columns.
            /// </summary>
            public static string[] MASTER()
            {
                List<string> list = new List<string>()
                {
                  "   ,参照栄養素,参照栄養素の単位,年齢または加算属性,だん性|糖質|min,だん性|糖質|max,女性|糖質|min,女性|糖質|max"
                , "101,エネルギー,kcal,1～2,50,65,50,65"
                , "102,エネルギー,kcal,3～5,50,65,50,65"
                , "103,エネルギー,kcal,6～7,50,65,50,65"
                , "104,エネルギー,kcal,8～9,50,65,50,65"
                , "105,エネルギー,kcal,10～11,50,65,50,65"
                , "106,エネルギー,kcal,12～14,50,65,50,65"
                , "107,エネルギー,kcal,15～17,50,65,50,65"
                , "108,エネルギー,kcal,18～29,50,65,50,65"
                , "109,エネルギー,kcal,30～49,50,65,50,65"
                , "110,エネルギー,kcal,50～64,50,65,50,65"
                , "111,エネルギー,kcal,65～74,50,65,50,65"
                , "112,エネルギー,kcal,75～,50,65,50,65,"
                , "113,エネルギー,kcal,妊娠初期,,,50,65"
                , "113,エネルギー,kcal,妊娠中期,,,50,65"
                , "113,エネルギー,kcal,妊娠後期,,,50,65"
                , "114,エネルギー,kcal,授乳,,,50,65,,,50,65"
                };
                return list.ToArray();

            }

            /// <summary>
            /// Converts a reference amount into grams in two steps: reference × percent / 100 gives
            /// the nutrient's share in the reference unit, then that share is divided by the
            /// energy-per-gram factor. Min uses the lower reference, lower percent and higher
            /// factor; max uses the higher reference, higher percent and lower factor, so the range
            /// is as wide as the inputs allow. The percentages come from the arguments; the row
            /// only names the reference nutrient.
            /// </summary>
            public static doubleANDstring 栄養素の数量_stringは計算式(
                DATABASE.textbag bagobj,
                Dictionary<eiyo, minmaxdbl> dic_参照栄養素, //少なくとも　エネルギーは必要
                eiyo HSeiyo, 
                double percentenergymin , double percentenergymax,
                double ONEgrammeKCALmin , double ONEgrammeKCALmax,
                string sex , int age, string addition,
                bool minTRUEmaxFALSE, doubleANDstring err)
            {
                // Initial text, replaced by the first-step formula below.
                string sikiHS = "？？？";

                // This lookup only decides whether to go on; 参照栄養素の名称 repeats it to read the
                // names.
                int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age,addition, int.MinValue);
                // err when no row fits age and addition.
                if (年齢or加算属性index == int.MinValue)
                    return err;


                //参照栄養素
                eiyo 参照栄養素 = 参照栄養素の名称(bagobj, sex, age, addition, null);

                // A null dictionary or a missing key gives null here and then err, without relying
                // on an exception.
                minmaxdbl 参照栄養素の数量 = (dic_参照栄養素 == null ? null : (!dic_参照栄養素.ContainsKey(参照栄養素) ? null : dic_参照栄養素[参照栄養素]));
                if (参照栄養素の数量 == null)
                    return err;

                //パーセントエネルギーを計算する
                minmaxdbl percentenergy = new minmaxdbl()
                {
                    min = percentenergymin ,
                    max = percentenergymax
                };
                if (percentenergy == null)
                    return err;


                //先に「栄養素の数量」を計算する
                minmaxdbl 栄養素の数量 = new minmaxdbl();
                // Example: energy 2100 to 2200 kcal, 糖質 50 to 65 percent → 2100 × 0.5 = 1050 kcal
                // for min.
                栄養素の数量.min = 参照栄養素の数量.min * (0.01 * percentenergy.min);
                // And 2200 × 0.65 = 1430 kcal for max.
                栄養素の数量.max = 参照栄養素の数量.max * (0.01 * percentenergy.max);
                // First-step text, e.g. '2100[kcal]×50[％]=1050[kcal]'; double.ToString follows the
                // current culture.
                string 第1段目がパーセントエネルギー計算式min = 参照栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]×" + percentenergy.min.ToString() + "[％]=" + 栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]";
                string 第1段目がパーセントエネルギー計算式max = 参照栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]×" + percentenergy.max.ToString() + "[％]=" + 栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]";

                

                // Only the requested side is kept.
                sikiHS = minTRUEmaxFALSE?第1段目がパーセントエネルギー計算式min:第1段目がパーセントエネルギー計算式max;


                minmaxdbl グラムあたりのkcal = new minmaxdbl();
                // The max factor divides the min share, keeping the low end as low as the inputs
                // allow. Continuing with 4 as both factors: 1050 / 4 = 262.5 g.
                グラムあたりのkcal.min = 栄養素の数量.min /ONEgrammeKCALmax ;
                // 1430 / 4 = 357.5 g. A factor of 0 gives infinity, since double division does not
                // throw.
                グラムあたりのkcal.max = 栄養素の数量.max / ONEgrammeKCALmin ;
                // Second-step text, e.g. '1050[kcal]÷4[g/kcal]=262.5[g]'; the result is labelled
                // with HSeiyo.tani.
                string 第2段kcal計算式min = 栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]÷" + ONEgrammeKCALmax.ToString() + "[g/kcal]=" + グラムあたりのkcal.min.ToString() + "[" + HSeiyo.tani + "]";
                string 第2段kcal計算式max = 栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]÷" + ONEgrammeKCALmin.ToString() + "[g/kcal]=" + グラムあたりのkcal.max.ToString() + "[" + HSeiyo.tani + "]";


                // Both steps joined by '→'.
                sikiHS += "→" + ( minTRUEmaxFALSE ? 第2段kcal計算式min : 第2段kcal計算式max);



                // ddouble is the gram amount for the requested side and sstring the two-step
                // formula.
                return new doubleANDstring()
                {
                    sstring = sikiHS,
                    ddouble = minTRUEmaxFALSE? グラムあたりのkcal.min :  グラムあたりのkcal.max,
                };
            }


            /// <summary>
            /// Returns the reference nutrient named in the row picked by age and addition, or err
            /// when no row fits or a read throws. sex is accepted but does not take part in
            /// choosing the row.
            /// </summary>
            public static eiyo 参照栄養素の名称(DATABASE.textbag bagobj,
            string sex , int age, string addition, eiyo err)
            {
                try
                {
                    // Same lookup as in the calculation above.
                    int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age, addition, int.MinValue);
                    if (年齢or加算属性index == int.MinValue)
                        return err;

                    string 参照栄養素名 = bagobj.item(年齢or加算属性index, TITLE_参照栄養素_名称, "");
                    string 参照栄養素単位 = bagobj.item(年齢or加算属性index, TITLE_参照栄養素_単位, "");

                    
                    // A new eiyo per call, suitable as a key for dic_参照栄養素 when its equality
                    // compares name and unit.
                    return new eiyo() { name = 参照栄養素名, tani = 参照栄養素単位 };

                }
                catch
                {

                    // Any exception while reading ends as err.
                    return err;
                }
            }

            /// <summary>
            /// Reads sex|eiyoname|min or max from the chosen row, e.g. '女性|糖質|max' → 65 for age 31.
            /// The value is a percentage, in the form percentenergymin/max expects.
            /// </summary>
            public static double パーセントエネルギー(DATABASE.textbag bagobj, string eiyoname , string sex, int age, string addition, bool minTRUEmaxFALSE, double err)
            {
                int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age, addition, int.MinValue);
                if (年齢or加算属性index == int.MinValue) 
                    return err;

                // E.g. 'だん性|糖質|min'; eiyoname must match the header's middle part.
                string HS = sex + "|" + eiyoname + "|" + (minTRUEmaxFALSE ? "min" : "max");
                // err is the conversion fallback.
                return item_double(bagobj, 年齢or加算属性index, HS, err);
            }


            /// <summary>
            /// Lists distinct nutrient names from header titles that contain '|', taking the part
            /// after the first '|': 'だん性|糖質|min' → 糖質. The shown header yields only 糖質.
            /// </summary>
            public static string[] 栄養素名の文字列一覧(DATABASE.textbag bagobj)
            {
                List<string> eiyolist = new List<string> { };


                string[] titles = bagobj.titles();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    // Titles without '|', such as 参照栄養素, are skipped.
                    if (titles[i].IndexOf("|") != -1)
                    {
                        string[] split = titles[i].Split("|".ToCharArray());

                        if (1 <= split.Length)
                        {
                            // List<string>.Contains compares ordinally, so differently spelled
                            // names count as distinct.
                            if (!eiyolist.Contains(split[1]))
                                eiyolist.Add(split[1]);
                        }
                    }
                }
                // Empty when no title contains '|'.
                return eiyolist.ToArray();

            }


            /// <summary>
            /// Returns the first row whose '～' range holds age. A row without '～' is taken only
            /// when addition is the empty string and that row's cell is empty too. Example: age 31
            /// → '30～49' → key 109.
            /// </summary>
            static int 年齢または加算属性からインデックス(DATABASE.textbag bagobj, int age, string addition, int err)
            {
                // Stays err unless a row is taken.
                int result = err;

                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // Read once per row.
                    string 年齢または加算属性 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    
                    //年齢min～max
                    int kugiriI = 年齢または加算属性.IndexOf("～");
                    if (kugiriI != -1)
                    {
                        // Padding for an open side; the '＊' part falls back to the int extreme.
                        if (kugiriI == 年齢または加算属性.Length - 1)
                            年齢または加算属性 += "＊";
                        else if (kugiriI == 0)
                            年齢または加算属性 = "＊" + 年齢または加算属性;

                        // Split on the full-width '～'.
                        string[] split = 年齢または加算属性.Split("～".ToCharArray());
                        string 年齢min_str = split[0];
                        string 年齢max_str = split[1];


                        // Fallbacks int.MinValue and int.MaxValue.
                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        // Inclusive bounds.
                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }
                    else if ( string.IsNullOrEmpty(addition) && 年齢または加算属性.Equals(addition))
                    {
                        result = keys[i];
                        break;
                    }
                }




                return result;
            }
            /// <summary>
            /// Converts a cell after swapping '.' for the culture's decimal separator, derived from
            /// formatting pi; err is the fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }



            /// <summary>
            /// Smoke test: lists reference nutrients, reads three percentages and one reference
            /// name, discarding results.
            /// </summary>
            static public void 試験用()
            {
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);


                炭水化物_B類を計算するために必要な栄養素一覧(obj);

                var eiyoTOminmax = new Dictionary<eiyo, minmaxdbl>();

                // A dictionary in the shape 栄養素の数量_stringは計算式 takes, with energy 2100 to 2200
                // kcal.
                eiyoTOminmax[new eiyo() { name = "エネルギー", tani = "kcal", }] = new minmaxdbl() { min = 2100, max = 2200 };

                // Traced: 女性, 31, no addition, max → row 109 → 65.
                パーセントエネルギー(obj, "糖質", "女性", 31, "", false, double.NaN);
                パーセントエネルギー(obj, "糖質", "女性", 32, "妊娠中期", false, double.NaN);
                // Traced: だん性, 32, no addition, max → row 109 → 65.
                パーセントエネルギー(obj, "糖質", "だん性", 32, "", false, double.NaN);

                // Traced: age 22 → row 108 → エネルギー kcal.
                参照栄養素の名称(obj, "だん性", 22, "", null);
            }

            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 炭水化物_B類を計算するために必要な栄養素一覧(DATABASE.textbag bagobj)
            {
                // Collects the distinct reference nutrients across rows, i.e. the keys dic_参照栄養素
                // needs for this table; the shown table gives one, エネルギー kcal.
                List<eiyo> eiyolist = new List<eiyo> { };


                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    var 参照栄養素名 = bagobj.item(keys[i], TITLE_参照栄養素_名称, "");
                    var 参照栄養素単位 = bagobj.item(keys[i], TITLE_参照栄養素_単位, "");
                    eiyo 参照栄養素 = new eiyo() { name = 参照栄養素名, tani = 参照栄養素単位 };

                    // Contains relies on eiyo.Equals; every row repeats the same pair here.
                    if (!eiyolist.Contains(参照栄養素))
                        eiyolist.Add(参照栄養素);
                }




                // Empty when the table has no rows.
                return eiyolist.ToArray();

            }

            public static string 出典 = "https://www.mhlw.go.jp/content/10904750/001316464.pdf p.129,143 2024/12/28閲覧";
        }
        /// <summary>
        /// 日本人の食事摂取基準（2025年版）の宣言が「Ｂ類」とされている類。
        /// </summary>
        public static class 脂質_B類
        {
            /// <summary>
            /// Header at entry 0, data from entry 1.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            /// <summary>
            /// Range or life-stage label in one column.
            /// </summary>
            private const string TITLE_年齢または加算属性 = "年齢または加算属性";



            /// <summary>
            /// Reference nutrient columns; every shown row names エネルギー kcal.
            /// </summary>
            private const string TITLE_参照栄養素_名称 = "参照栄養素";
            private const string TITLE_参照栄養素_単位 = "参照栄養素の単位";

            public const int KEYCOLUMN = 0;

            public const string ROWKUGIRI = "\r\n";
            /// <summary>
            /// Comma-separated cells.
            /// </summary>
            public const string COLUMNKUGIRI = ",";//csvMAKEで使用

            public const string OUTKUGIRI = "☆";
            public const string OUTKUGIRI2 = "○";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "脂質_B類.csv";
            public const string FILENAME = "脂質_B類.csv";

            /// <summary>
            /// Two nutrients per row, 飽和脂肪酸 and 脂質, each as a min/max percentage of energy per sex.
            /// The 1～2 row leaves 飽和脂肪酸 empty and life-stage rows fill only 女性. Example: 18～29
            /// gives 0 to 7 for 飽和脂肪酸 and 20 to 30 for 脂質.
            /// </summary>
            public static string[] MASTER()
            {
                List<string> list = new List<string>()
                {
                  "   ,参照栄養素,参照栄養素の単位,年齢または加算属性,だん性|飽和脂肪酸|min,だん性|飽和脂肪酸|max,女性|飽和脂肪酸|min,女性|飽和脂肪酸|max,だん性|脂質|min,だん性|脂質|max,女性|脂質|min,女性|脂質|max"
                , "101,エネルギー,kcal,1～2,,,,,20,30,20,30"
                , "102,エネルギー,kcal,3～5,0,10,0,10,20,30,20,30"
                , "103,エネルギー,kcal,6～7,0,10,0,10,20,30,20,30"
                , "104,エネルギー,kcal,8～9,0,10,0,10,20,30,20,30"
                , "105,エネルギー,kcal,10～11,0,10,0,10,20,30,20,30"
                , "106,エネルギー,kcal,12～14,0,10,0,10,20,30,20,30"
                , "107,エネルギー,kcal,15～17,0,9,0,9,20,30,20,30"
                , "108,エネルギー,kcal,18～29,0,7,0,7,20,30,20,30"
                , "109,エネルギー,kcal,30～49,0,7,0,7,20,30,20,30"
                , "110,エネルギー,kcal,50～64,0,7,0,7,20,30,20,30"
                , "111,エネルギー,kcal,65～74,0,7,0,7,20,30,20,30"
                , "112,エネルギー,kcal,75～,0,7,0,7,20,30,20,30"
                , "113,エネルギー,kcal,妊娠初期,,,0,7,,,20,30"
                , "113,エネルギー,kcal,妊娠中期,,,0,7,,,20,30"
                , "113,エネルギー,kcal,妊娠後期,,,0,7,,,20,30"
                , "114,エネルギー,kcal,授乳,,,0,7,,,20,30"
                };
                return list.ToArray();

            }

            /// <summary>
            /// Same two-step computation as in 炭水化物_B類: reference × percent / 100, then divided by
            /// energy per gram, with the lower factor feeding max and the higher feeding min.
            /// </summary>
            public static doubleANDstring 栄養素の数量_stringは計算式(
                DATABASE.textbag bagobj,
                Dictionary<eiyo, minmaxdbl> dic_参照栄養素, //少なくとも　エネルギーは必要
                eiyo HSeiyo,
                double percentenergymin, double percentenergymax,
                double ONEgrammeKCALmin , double ONEgrammeKCALmax,
                string sex, int age, string addition, bool minTRUEmaxFALSE, doubleANDstring err)
            {
                // Initial text, replaced below.
                string sikiHS = "？？？";

                // Continues only when a row fits age and addition.
                int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age, addition, int.MinValue);
                if (年齢or加算属性index == int.MinValue)
                    return err;


                //参照栄養素
                eiyo 参照栄養素 = 参照栄養素の名称(bagobj, sex, age, addition, null);

                // A null dictionary or missing key gives null and then err.
                minmaxdbl 参照栄養素の数量 = (dic_参照栄養素 == null ? null : (!dic_参照栄養素.ContainsKey(参照栄養素) ? null : dic_参照栄養素[参照栄養素]));
                if (参照栄養素の数量 == null)
                    return err;




                //パーセントエネルギーを計算する
                minmaxdbl percentenergy = new minmaxdbl()
                {
                    min = percentenergymin,
                    max = percentenergymax
                };
                if (percentenergy == null)
                    return err;


                //先に「栄養素の数量」を計算する
                minmaxdbl 栄養素の数量 = new minmaxdbl();
                // Example for 脂質: energy 2100 to 2200 kcal and 20 to 30 percent → 2100 × 0.20 =
                // 420 kcal for min.
                栄養素の数量.min = 参照栄養素の数量.min * (0.01 *percentenergy.min);
                // And 2200 × 0.30 = 660 kcal for max.
                栄養素の数量.max = 参照栄養素の数量.max * (0.01 * percentenergy.max);
                // First-step text for each side; double.ToString follows the current culture.
                string 第1段目がパーセントエネルギー計算式min = 参照栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]×" + percentenergy.min.ToString() + "[％]=" + 栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]";
                string 第1段目がパーセントエネルギー計算式max = 参照栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]×" + percentenergy.max.ToString() + "[％]=" + 栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]";

                // Only the requested side is kept.
                sikiHS = minTRUEmaxFALSE ? 第1段目がパーセントエネルギー計算式min : 第1段目がパーセントエネルギー計算式max;


                minmaxdbl グラムあたりのkcal = new minmaxdbl();
                // With 9 as both factors: 420 / 9 ≈ 46.7 g; a 0 factor gives infinity.
                グラムあたりのkcal.min = 栄養素の数量.min / ONEgrammeKCALmax;
                // 660 / 9 ≈ 73.3 g.
                グラムあたりのkcal.max = 栄養素の数量.max / ONEgrammeKCALmin;
                // Second-step text, labelled with HSeiyo.tani.
                string 第2段kcal計算式min = 栄養素の数量.min.ToString() + "[" + 参照栄養素.tani + "]÷" + ONEgrammeKCALmax.ToString() + "[g/kcal]=" + グラムあたりのkcal.min.ToString() + "[" + HSeiyo.tani + "]";
                string 第2段kcal計算式max = 栄養素の数量.max.ToString() + "[" + 参照栄養素.tani + "]÷" + ONEgrammeKCALmin.ToString() + "[g/kcal]=" + グラムあたりのkcal.max.ToString() + "[" + HSeiyo.tani + "]";


                // Steps joined by '→'.
                sikiHS += "→" + (minTRUEmaxFALSE ? 第2段kcal計算式min : 第2段kcal計算式max);



                // Gram amount and formula for the requested side.
                return new doubleANDstring()
                {
                    sstring = sikiHS,
                    ddouble = minTRUEmaxFALSE ? グラムあたりのkcal.min : グラムあたりのkcal.max,
                };

            }


            /// <summary>
            /// Returns the reference nutrient of the row picked by age and addition, or err; sex is
            /// accepted but does not take part in choosing the row.
            /// </summary>
            public static eiyo 参照栄養素の名称(DATABASE.textbag bagobj,
            string sex, int age, string addition, eiyo err)
            {
                try
                {
                    // Same row lookup as the calculation above.
                    int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age, addition, int.MinValue);
                    if (年齢or加算属性index == int.MinValue)
                        return err;

                    string 参照栄養素名 = bagobj.item(年齢or加算属性index, TITLE_参照栄養素_名称, "");
                    string 参照栄養素単位 = bagobj.item(年齢or加算属性index, TITLE_参照栄養素_単位, "");


                    return new eiyo() { name = 参照栄養素名, tani = 参照栄養素単位 };

                }
                catch
                {

                    // Any exception while reading ends as err.
                    return err;
                }
            }

            /// <summary>
            /// Reads sex|eiyoname|min or max, e.g. 'だん性|飽和脂肪酸|max' for age 32 → row 109 → 7.
            /// </summary>
            public static double パーセントエネルギー(DATABASE.textbag bagobj,string eiyoname, string sex, int age, string addition, bool minTRUEmaxFALSE, double err)
            {
                int 年齢or加算属性index = 年齢または加算属性からインデックス(bagobj, age, addition, int.MinValue);
                if (年齢or加算属性index == int.MinValue)
                    return err;

                // eiyoname must match the header's middle part, 飽和脂肪酸 or 脂質.
                string HS = sex + "|" + eiyoname + "|" + (minTRUEmaxFALSE ? "min" : "max");
                return item_double(bagobj, 年齢or加算属性index, HS, err);
            }



            /// <summary>
            /// Distinct names from titles containing '|': 'だん性|飽和脂肪酸|min' → 飽和脂肪酸; the shown header
            /// gives 飽和脂肪酸 then 脂質.
            /// </summary>
            public static string[] 栄養素名の文字列一覧(DATABASE.textbag bagobj)
            {
                List<string> eiyolist = new List<string> { };


                string[] titles = bagobj.titles();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    if (titles[i].IndexOf("|") != -1) //だん性|飽和脂肪酸|min
                    {
                        string[] split = titles[i].Split("|".ToCharArray());

                        if (1 <= split.Length)
                        {
                            // Ordinal de-duplication across the eight titles.
                            if (!eiyolist.Contains(split[1]))
                                eiyolist.Add(split[1]);
                        }
                    }
                }
                // Empty when no title contains '|'.
                return eiyolist.ToArray();

            }


            /// <summary>
            /// Returns the first row whose '～' range holds age; a row without '～' is taken only
            /// when addition is the empty string and its cell is empty too.
            /// </summary>
            static int 年齢または加算属性からインデックス(DATABASE.textbag bagobj, int age, string addition, int err)
            {
                int result = err;

                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    // Read once per row.
                    string セルの値文字列 = bagobj.item(keys[i], TITLE_年齢または加算属性, "");

                    //年齢min～max
                    int kugiriI = セルの値文字列.IndexOf("～");
                    if (kugiriI != -1)
                    {
                        // Padding for an open side; the '＊' part falls back to the int extreme.
                        if (kugiriI == セルの値文字列.Length - 1)
                            セルの値文字列 += "＊";
                        else if (kugiriI == 0)
                            セルの値文字列 = "＊" + セルの値文字列;

                        // Split on the full-width '～'.
                        string[] split = セルの値文字列.Split("～".ToCharArray());
                        string 年齢min_str = split[0] ;
                        string 年齢max_str = split[1] ;
                       

                        // Fallbacks int.MinValue and int.MaxValue.
                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str , int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        // Inclusive bounds: age 75 or over matches '75～'.
                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }


                    }
                    else if (string.IsNullOrEmpty(addition) && セルの値文字列.Equals(addition))
                    {
                        result = keys[i];
                        break;
                    }
                }




                return result;
            }
            /// <summary>
            /// Converts a cell after swapping '.' for the culture's decimal separator; err is the
            /// fallback.
            /// </summary>
            static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
            {
                string str = bagobj.item(key, title, "");

                string pointstr = Math.PI.ToString();
                pointstr = pointstr.Replace("+", "");
                pointstr = pointstr.Substring(1);
                pointstr = pointstr.Substring(0, 1);

                return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
            }



            /// <summary>
            /// Smoke test, results discarded.
            /// </summary>
            static public void 試験用()
            {
                DATABASE.textbag obj = new DATABASE.textbag(
                    MASTER(),
                    ROWKUGIRI, COLUMNKUGIRI,
                    KEYCOLUMN,
                    STARTROW,
                    TITLEROW,
                    OUTKUGIRI, OUTKUGIRI2);


                脂質_B類を計算するために必要な栄養素一覧(obj);

                var eiyoTOminmax = new Dictionary<eiyo, minmaxdbl>();

                // Dictionary shape expected by the amount calculation: energy 2100 to 2200 kcal.
                eiyoTOminmax[new eiyo() { name = "エネルギー", tani = "kcal", }] = new minmaxdbl() { min = 2100, max = 2200 };

                // Traced: 女性, 31, no addition, max → row 109 → 7.
                パーセントエネルギー(obj, "飽和脂肪酸" , "女性", 31, "", false, double.NaN);
                パーセントエネルギー(obj, "飽和脂肪酸", "女性", 32, "妊娠中期", false, double.NaN);
                パーセントエネルギー(obj, "飽和脂肪酸", "だん性", 32, "", false, double.NaN);

                // Traced: age 22 → row 108 → エネルギー kcal.
                参照栄養素の名称(obj, "だん性", 22, "", null);
            }
            /// <summary>
            /// 栄養素の一覧を重複なしに取得する
            /// </summary>
            /// <param name="bagobj"></param>
            /// <returns>null:エラー</returns>
            public static eiyo[] 脂質_B類を計算するために必要な栄養素一覧(DATABASE.textbag bagobj)
            {
                // Distinct reference nutrients; one, エネルギー kcal, for the shown table.
                List<eiyo> eiyolist = new List<eiyo> { };


                int[] keys = bagobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    var 参照栄養素名 = bagobj.item(keys[i], TITLE_参照栄養素_名称, "");
                    var 参照栄養素単位 = bagobj.item(keys[i], TITLE_参照栄養素_単位, "");
                    eiyo 参照栄養素 = new eiyo() { name = 参照栄養素名, tani = 参照栄養素単位 };

                    // Contains relies on eiyo.Equals.
                    if (!eiyolist.Contains(参照栄養素))
                        eiyolist.Add(参照栄養素);
                }




                return eiyolist.ToArray();

            }

            public static string 出典 = "https://www.mhlw.go.jp/content/10904750/001316463.pdf p.126 2024/12/24閲覧";
        }
        /// <summary>
        /// Energy equations plus nested tables. The formula methods need no textbag; each nested
        /// table class carries its own MASTER and lookup.
        /// </summary>
        public static class エネルギー_A類
        {
            public const string 出典 = "https://www.mhlw.go.jp/stf/newpage_44138.html 2024/12/21以降閲覧";

            public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
            public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
            public const string BACKUP_FILENAME = "基礎代謝量基準値.csv";
            /// <summary>
            /// The same file name as the nested 基礎代謝量基準値 class.
            /// </summary>
            public const string FILENAME = "基礎代謝量基準値.csv";




            public const string 国立健康栄養研究所の式_出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p.65 2024/12/21以降閲覧";
            public const string HarrisBenedictの式_出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p.65 2024/12/21以降閲覧";
            public const string Schofieldの式_出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p.65 2024/12/21以降閲覧";
            public const string FAO_WHO_UNUの式_出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p.65 2024/12/21以降閲覧";
            public const string 推定エネルギー必要量_一般_出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p70 2024/12/21閲覧";

            /// <summary>
            /// Returns the value for sex from weight, height and age, only for ages 20 to 74;
            /// outside that band both results stay err. The bracket is in megajoules per day, and ×
            /// 1000 / 4.186 converts it to kcal at 4.186 kJ per kcal. Example: 70 kg, 170 cm, age
            /// 30 → 0.0481×70 + 0.0234×170 − 0.0138×30 − 0.4235 = 6.5075 → ≈ 1554.6 kcal for だん性;
            /// the 女性 constant 0.9708 gives ≈ 1423.8.
            /// </summary>
            public static double 国立健康栄養研究所の式(string sex, double weight_kg, double height_cm, int age, double err)
            {
                double dan = err;
                double woman = err;
                if (20 <= age && age <= 74)
                {
                    // The two lines differ only in the constant term.
                    dan    = (0.0481 * weight_kg + 0.0234 * height_cm - 0.0138 * age - 0.4235) * 1000 / 4.186;
                    woman  = (0.0481 * weight_kg + 0.0234 * height_cm - 0.0138 * age - 0.9708) * 1000 / 4.186;
                }

                // Equals is called on sex itself, so sex must not be null; text other than SEX.だん性
                // or SEX.女性 returns err.
                if (sex.Equals(SEX.だん性))
                    return dan;
                else if (sex.Equals(SEX.女性))
                    return woman;

                return err;
            }
            /// <summary>
            /// Applies no age bounds, so any age gives a number. Example: だん性, 70 kg, 170 cm, age
            /// 30 → 66.473 + 962.612 + 850.561 − 202.65 = 1676.996 kcal.
            /// </summary>
            public static double HarrisBenedictの式(string sex, double weight_kg, double height_cm, int age, double err)
            {
                double dan = 66.473 + (13.7516 * weight_kg) + (5.0033 * height_cm) - (6.755 * age);
                double woman = 655.0955 + (9.5634 * weight_kg) + (1.8496 * height_cm) - (4.6756 * age);

                // Same sex rule: sex must not be null, and unmatched text returns err.
                if (sex.Equals(SEX.だん性))
                    return dan;
                else if (sex.Equals(SEX.女性))
                    return woman;

                return err;
            }


            
            
            /// <summary>
            /// Weight-only equations by age band (18–29, 30–59, 60 and over); height_cm does not
            /// enter them, and ages under 18 leave err. Example: だん性, 70 kg, age 30 → 0.048×70 +
            /// 3.653 = 7.013 MJ → ≈ 1675.3 kcal.
            /// </summary>
            public static double Schofieldの式(string sex, double weight_kg, double height_cm, int age, double err)
            {
                double dan = err;
                double woman = err;
                if (18 <= age && age <= 29)
                {
                    dan = (0.063 * weight_kg + 2.896) * 1000 / 4.186;
                    woman = (0.062 * weight_kg + 2.036) * 1000 / 4.186;
                }
                // The bands are disjoint, so at most one block assigns.
                if (30 <= age && age <= 59)
                {
                    dan = (0.048 * weight_kg + 3.653) * 1000 / 4.186;
                    woman = (0.034 * weight_kg + 3.538) * 1000 / 4.186;
                }
                // No upper bound: 60 and every higher age use this pair.
                if (60 <= age)
                {
                    dan = (0.049 * weight_kg + 2.459) * 1000 / 4.186;
                    woman = (0.038 * weight_kg + 2.755) * 1000 / 4.186;
                }

                // sex must not be null; unmatched text returns err.
                if (sex.Equals(SEX.だん性))
                    return dan;
                else if (sex.Equals(SEX.女性))
                    return woman;

                return err;
            }
            /// <summary>
            /// Age-banded equations in kJ per day, with height turned from cm into m by / 100, then
            /// divided by 4.186 into kcal. Example: だん性, 70 kg, 170 cm, age 30 → 47.2×70 + 66.9×1.7
            /// + 3769 = 7186.73 kJ → ≈ 1716.8 kcal. Ages under 18 leave err.
            /// </summary>
            public static double FAO_WHO_UNUの式(string sex, double weight_kg, double height_cm, int age, double err)
            {
                double dan = err;
                double woman = err;
                if (18 <= age && age <= 29)
                {
                    dan = ((64.4 * weight_kg) - (113.0 * height_cm / 100) + 3000.0) / 4.186;
                    woman = ((55.6 * weight_kg) + (1397.4 * height_cm / 100) + 146.0) / 4.186;
                }
                if (30 <= age && age <= 59)
                {
                    dan = ((47.2 * weight_kg) + (66.9 * height_cm / 100) + 3769.0) / 4.186;
                    woman = ((36.4 * weight_kg) - (104.6 * height_cm / 100) + 3619) / 4.186;
                }
                // Open-ended band for 60 and over.
                if (60 <= age)
                {
                    dan = ((36.8 * weight_kg) + (4719.5 * height_cm / 100) - 4481) / 4.186;
                    woman = ((38.5 * weight_kg) + (2665.2 * height_cm / 100) - 1264) / 4.186;
                }



                // sex must not be null; unmatched text returns err.
                if (sex.Equals(SEX.だん性))
                    return dan;
                else if (sex.Equals(SEX.女性))
                    return woman;

                return err;
            }

            /// <summary>
            /// Per-kg reference × weight × activity level. Example: 22.5 × 70 × 1.75 = 2756.25
            /// kcal/day. The level is a ratio, so a stored 175 must first be divided by 100, as
            /// 身体活動レベル基準値 does.
            /// </summary>
            public static double 推定エネルギー必要量_一般(
                       double 体重1kgあたりの基礎代謝量基準値,
                       double 体重,
                       double 身体活動レベル基準値)
            {
                return 体重1kgあたりの基礎代謝量基準値 * 体重 * 身体活動レベル基準値;
            }

            /// <summary>
            /// 年齢と性別からエネルギー蓄積量の算出のために必要な変数を導出するクラス
            /// </summary>
            public static class 推定エネルギー必要量_小児
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p.70-71 2024/12/21閲覧";
                public const int TITLEROW = 0;

                private const string TITLE_体重増加量 = "体重増加量(kg/year)";
                private const string TITLE_エネルギー密度 = "エネルギー密度(kcal/g)";

                /// <summary>
                /// Age bounds sit in separate columns here, so no '～' parsing is needed; an empty
                /// bound falls back to the int extreme.
                /// </summary>
                private const string TITLE_年齢min = "年齢min";
                private const string TITLE_年齢max = "年齢max";

                public const int STARTROW = 1;

                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";//csvMAKEで使用

                public const string OUTKUGIRI = "☆";
                public const string OUTKUGIRI2 = "○";

                public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
                public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
                public const string BACKUP_FILENAME = "推定エネルギー必要量（小児）.csv";
                public const string FILENAME = "推定エネルギー必要量（小児）.csv";

                /// <summary>
                /// Per sex: reference weight, weight gain, energy density and tabulated daily
                /// storage for ages 1 to 17 in seven bands.
                /// </summary>
                public static string[] MASTER()
                {
                    List<string> list = new List<string>()
                    {
                      "   ,年齢min,年齢max,だん性|参照体重kg,だん性|体重増加量(kg/year),だん性|エネルギー密度(kcal/g),だん性|エネルギー蓄積量(kcal/day),女性|参照体重kg,女性|体重増加量(kg/year),女性|エネルギー密度(kcal/g),女性|エネルギー蓄積量(kcal/day)"
                    , "101,1,2,11.5,2.1,3.5,20,11.0,2.2,2.4,15" 
                    , "102,3,5,16.5,2.1,1.5,10,16.1,2.2,2.0,10" 
                    , "103,6,7,22.2,2.6,2.1,15,21.9,2.5,2.8,20" 
                    , "104,8,9,28.0,3.4,2.5,25,27.4,3.6,3.2,30" 
                    , "105,10,11,35.6,4.6,3.0,40,36.3,4.5,2.6,30" 
                    , "106,12,14,49.0,4.5,1.5,20,47.5,3.0,3.0,25" 
                    , "107,15,17,59.7,2.0,1.9,10,51.9,0.7,4.7,10"
                    };
                    // Fresh array per call.
                    return list.ToArray();

                }

                /// <summary>
                /// Converts a cell after swapping '.' for the culture's decimal separator; err is
                /// the fallback.
                /// </summary>
                static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
                {
                    string str = bagobj.item(key, title, "");

                    string pointstr = Math.PI.ToString();
                    pointstr = pointstr.Replace("+", "");
                    pointstr = pointstr.Substring(1);
                    pointstr = pointstr.Substring(0, 1);

                    return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
                }
                /// <summary>
                /// Returns the first row with 年齢min ≤ age ≤ 年齢max; age 0, or 18 and over, finds
                /// none and gets err.
                /// </summary>
                static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
                {
                    int result = err;

                    int[] keys = bagobj.keys();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        string 年齢min_str = bagobj.item(keys[i], TITLE_年齢min, "");
                        string 年齢max_str = bagobj.item(keys[i], TITLE_年齢max, "");

                        // Fallbacks make an empty bound unbounded on that side.
                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }

                    return result;
                }
                /// <summary>
                /// Reads sex|体重増加量(kg/year) from the age row. Example: 女性, age 6 → row 103 → 2.5.
                /// </summary>
                public static double 体重増加量(DATABASE.textbag bagobj , int age, string sex, double err)
                {
                    string HS = sex + "|体重増加量(kg/year)";




                    int index = 年齢からインデックス(bagobj, age, int.MinValue);

                    // No band holds age.
                    if (index == int.MinValue)
                        return err;


                    return item_double(bagobj, index, HS, err);
                }
                /// <summary>
                /// Same pattern for sex|エネルギー密度(kcal/g); 女性, age 6 → 2.8.
                /// </summary>
                public static double エネルギー密度(DATABASE.textbag bagobj, int age, string sex, double err)
                {
                    string HS = sex + "|エネルギー密度(kcal/g)";




                    int index = 年齢からインデックス(bagobj, age, int.MinValue);

                    if (index == int.MinValue)
                        return err;


                    return item_double(bagobj, index, HS, err);
                }
                /// <summary>
                /// kg per year × 1000 / 365 gives g per day; × kcal per g gives kcal per day.
                /// Example: 2.5 × 1000 / 365 ≈ 6.85 g/day × 2.8 ≈ 19.2 kcal/day, beside the
                /// tabulated 20.
                /// </summary>
                public static double エネルギー蓄積量(double 体重増加量_kg_year, double エネルギー密度_kcal_g)
                {
                    return 体重増加量_kg_year * 1000 / 365 * エネルギー密度_kcal_g;
                }

                /// <summary>
                /// Smoke test: chains the two reads into エネルギー蓄積量 for 女性 age 6.
                /// </summary>
                public static void 試験用()
                {
                    DATABASE.textbag obj = new DATABASE.textbag(
                      MASTER(),
                      ROWKUGIRI, COLUMNKUGIRI,
                      KEYCOLUMN,
                      STARTROW,
                      TITLEROW,
                      OUTKUGIRI, OUTKUGIRI2);


                    double 体重増加量kg_year = 体重増加量(obj, 6, SEX.女性, double.NaN);
                    double エネルギー密度_kcal_g = エネルギー密度(obj, 6, SEX.女性, double.NaN);
                    エネルギー蓄積量(体重増加量kg_year, エネルギー密度_kcal_g);
                }
            }

            /// <summary>
            /// Per sex: basal rate per kg of weight, reference weight and the rate at that weight,
            /// by age band.
            /// </summary>
            public static class 基礎代謝量基準値
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p66 2024/12/21閲覧";
                public const int TITLEROW = 0;

                private const string TITLE_体重1kgあたり基礎代謝量基準値 = "体重1kgあたり基礎代謝量基準値(kcal/[kg weight]/day)";
                private const string TITLE_参照体重_kg = "参照体重(kg)";
                private const string TITLE_参照体重の場合の基礎代謝量基準値_kg_day = "参照体重の場合の基礎代謝量基準値(kg/day)";


                private const string TITLE_年齢min = "年齢min";
                private const string TITLE_年齢max = "年齢max";


                public const int STARTROW = 1;

                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";//csvMAKEで使用

                public const string OUTKUGIRI = "☆";
                public const string OUTKUGIRI2 = "○";

                public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
                public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
                public const string BACKUP_FILENAME = "基礎代謝量基準値.csv";
                public const string FILENAME = "基礎代謝量基準値.csv";

                /// <summary>
                /// Row '111,75,,…' leaves 年齢max empty, so its upper bound falls back to
                /// int.MaxValue and the row covers 75 and over.
                /// </summary>
                public static string[] MASTER()
                {
                    List<string> list = new List<string>()
                    {
                      "   ,年齢min,年齢max,だん性|体重1kgあたり基礎代謝量基準値(kcal/[kg weight]/day),だん性|参照体重(kg),だん性|参照体重の場合の基礎代謝量基準値(kg/day),女性|体重1kgあたり基礎代謝量基準値(kcal/[kg weight]/day),女性|参照体重(kg),女性|参照体重の場合の基礎代謝量基準値(kg/day)"
                    , "100,1,2,61.0,11.5,700,59.7,11.0,660"
                    , "101,3,5,54.8,16.5,900,52.2,16.1,840"
                    , "102,6,7,44.3,22.2,980,41.9,21.9,920"
                    , "103,8,9,40.8,28.0,1140,38.3,27.4,1050"
                    , "104,10,11,37.4,35.6,1330,34.8,36.3,1260"
                    , "105,12,14,31.0,49.0,1520,29.6,47.5,1410"
                    , "106,15,17,27.0,59.7,1610,25.3,51.9,1310"
                    , "107,18,29,23.7,63.0,1490,22.1,51.0,1130"
                    , "108,30,49,22.5,70.0,1570,21.9,53.3,1170"
                    , "109,50,64,21.8,69.1,1510,20.7,54.0,1120"
                    , "110,65,74,21.6,64.4,1390,20.7,52.6,1090"
                    , "111,75,,21.5,61.0,1310,20.7,49.3,1020"
                    };
                    // Fresh array per call.
                    return list.ToArray();

                }



                /// <summary>
                /// First row with 年齢min ≤ age ≤ 年齢max; age 0 finds none.
                /// </summary>
                static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
                {
                    int result = err;

                    int[] keys = bagobj.keys();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        string 年齢min_str = bagobj.item(keys[i], TITLE_年齢min, "");
                        string 年齢max_str = bagobj.item(keys[i], TITLE_年齢max, "");

                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }



                    return result;
                }
                /// <summary>
                /// Reads the per-kg value for sex and age, returning err for an empty cell before
                /// any conversion. Example: 女性, age 13 → row 105 (12 to 14) → 29.6.
                /// </summary>
                public static double 体重1kgあたり基礎代謝量基準値(DATABASE.textbag bagobj, string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);

                    if (index == int.MinValue)
                        return err;


                    // Built from sex; must match the header text exactly, including '(kcal/[kg
                    // weight]/day)'.
                    string HS = sex + "|体重1kgあたり基礎代謝量基準値(kcal/[kg weight]/day)";




                    string result = bagobj.item(index, HS, "");
                    // An empty cell returns err before conversion.
                    if (string.IsNullOrEmpty(result))
                        return err;



                    // Decimal separator of the current culture, derived from formatting pi.
                    string pointstr = Math.PI.ToString();
                    pointstr = pointstr.Replace("+", "");
                    pointstr = pointstr.Substring(1);
                    pointstr = pointstr.Substring(0, 1);

                    // '29.6' becomes '29,6' under a comma culture.
                    result = result.Replace(".", pointstr);



                    return GENERIC.DOUBLE.strTOdbl(result, err);
                }
                /// <summary>
                /// Same steps for sex|参照体重(kg); 女性, age 13 → 47.5.
                /// </summary>
                public static double 参照体重(DATABASE.textbag bagobj, string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);

                    if (index == int.MinValue)
                        return err;


                    // Must match the header text exactly.
                    string HS = sex + "|参照体重(kg)";




                    string result = bagobj.item(index, HS, "");
                    // Empty cell → err.
                    if (string.IsNullOrEmpty(result))
                        return err;



                    string pointstr = Math.PI.ToString();
                    pointstr = pointstr.Replace("+", "");
                    pointstr = pointstr.Substring(1);
                    pointstr = pointstr.Substring(0, 1);

                    result = result.Replace(".", pointstr);



                    return GENERIC.DOUBLE.strTOdbl(result, err);
                }
                /// <summary>
                /// Per-kg value × weight: 29.6 × 47.5 = 1406 kcal/day, beside the tabulated 1410.
                /// </summary>
                public static double 基礎代謝基準値(double 体重1kgあたり基礎代謝量基準値_kcal_kgWeight_day, double 体重_kg)
                {
                    return 体重1kgあたり基礎代謝量基準値_kcal_kgWeight_day * 体重_kg;
                }
                /// <summary>
                /// Smoke test: 女性, age 13, result discarded.
                /// </summary>
                public static void 試験用()
                {
                    DATABASE.textbag obj = new DATABASE.textbag(
                      MASTER(),
                      ROWKUGIRI, COLUMNKUGIRI,
                      KEYCOLUMN,
                      STARTROW,
                      TITLEROW,
                      OUTKUGIRI, OUTKUGIRI2);

                    double 基準値 = 体重1kgあたり基礎代謝量基準値(obj, SEX.女性, 13, double.NaN);
                }
            }



            /// <summary>
            /// Activity-level table by age band; the three level names are column titles.
            /// </summary>
            public static class 身体活動レベルおよび身体活動レベル基準値
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p67 2024/12/21閲覧";
                public const int TITLEROW = 0;

                private const string TITLE_年齢min = "年齢min";
                private const string TITLE_年齢max = "年齢max";



                public const int STARTROW = 1;

                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";//csvMAKEで使用

                public const string OUTKUGIRI = "☆";
                public const string OUTKUGIRI2 = "○";

                public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
                public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
                public const string BACKUP_FILENAME = "身体活動レベルおよび身体活動レベル基準値.csv";
                public const string FILENAME = "身体活動レベルおよび身体活動レベル基準値.csv";

                /// <summary>
                /// Levels are stored × 100; '―' marks a level not given for an age band, and row
                /// '112,75,,140,170,' leaves 高い empty for 75 and over.
                /// </summary>
                public static string[] MASTER()
                {
                    List<string> list = new List<string>()
                    {
                      "   ,年齢min,年齢max,低い,ふつう,高い"
                    , "101,1,2,―,135,―"
                    , "102,3,5,―,145,―"
                    , "103,6,7,135,155,175"
                    , "104,8,9,140,160,180"
                    , "105,10,11,145,165,185"
                    , "106,12,14,150,170,190"
                    , "107,15,17,155,175,195"
                    , "108,18,29,150,175,200"
                    , "109,30,49,150,175,200"
                    , "110,50,64,150,175,200"
                    , "111,65,74,150,170,190"
                    , "112,75,,140,170,"
                    };
                    // Fresh array per call.
                    return list.ToArray();
                }
                /// <summary>
                /// Returns the three level constants in 低い, ふつう, 高い order, as long as none of them
                /// contains ','.
                /// </summary>
                public static string[] 身体活動レベル一覧()
                {
                    return (身体活動レベル.低い + "," + 身体活動レベル.ふつう + "," + 身体活動レベル.高い).Split(',');
                }



                /// <summary>
                /// First row with 年齢min ≤ age ≤ 年齢max; the last row's empty max covers 75 and over.
                /// </summary>
                static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
                {
                    int result = err;

                    int[] keys = bagobj.keys();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        string 年齢min_str = bagobj.item(keys[i], TITLE_年齢min, "");
                        string 年齢max_str = bagobj.item(keys[i], TITLE_年齢max, "");

                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }

                    return result;
                }
                /// <summary>
                /// The level string is used directly as the column title, so it must equal 低い, ふつう
                /// or 高い. The stored value is divided by 100: age 14, 高い → row 106 → 190 → 1.9.
                /// </summary>
                public static double 身体活動レベル基準値(DATABASE.textbag bagobj, int age, string 身体活動レベル, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);

                    // No band holds age.
                    if (index == int.MinValue)
                        return err;



                    // The column title is the level argument itself.
                    string 身体活動レベル文字列 = bagobj.item(index, 身体活動レベル, "");
                    // An empty cell, e.g. 高い for 75 and over, returns err before conversion.
                    if (string.IsNullOrEmpty(身体活動レベル文字列))
                        return err;

                    // This conversion does not swap '.' for the culture separator; the cells are
                    // whole numbers.
                    return GENERIC.DOUBLE.strTOdbl(身体活動レベル文字列, double.NaN) / 100;
                }

                /// <summary>
                /// Smoke test: age 14, 高い, result discarded.
                /// </summary>
                public static void 試験用()
                {
                    DATABASE.textbag obj = new DATABASE.textbag(
                        MASTER(),
                        ROWKUGIRI, COLUMNKUGIRI,
                        KEYCOLUMN,
                        STARTROW,
                        TITLEROW,
                        OUTKUGIRI, OUTKUGIRI2);



                    double 身体活動レベルの値 = 身体活動レベル基準値(obj, 14, 身体活動レベル.高い, double.NaN);
                }
            }


            /// <summary>
            /// Fixed pregnancy constants for the energy addition; 授乳 is handled by the next class.
            /// </summary>
            public static class 推定エネルギー必要量_加算属性_授乳以外
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316461.pdf p72 2024/12/21閲覧";

                /// <summary>
                /// Returns the value for 妊娠初期, 妊娠中期 or 妊娠後期, and err for anything else, including
                /// null or empty.
                /// </summary>
                public static double 消費エネルギーの変化量(string addition, double err)
                {
                    if (string.IsNullOrEmpty(addition)) 
                        return err;

                    // Compared with the LIFESTAGE constants by ordinal Equals.
                    if (addition.Equals(LIFESTAGE.妊娠初期))
                        return 19;
                    if (addition.Equals(LIFESTAGE.妊娠中期))
                        return 77;
                    if (addition.Equals(LIFESTAGE.妊娠後期))
                        return 285;

                    // Any other text, including 授乳.
                    return err;


                }
                /// <summary>
                /// Same shape as the method above, with the storage values per stage.
                /// </summary>
                public static double エネルギー蓄積量(string addition, double err)
                {
                    if (string.IsNullOrEmpty(addition))
                        return err;


                    if (addition.Equals(LIFESTAGE.妊娠初期))
                        return 44;
                    if (addition.Equals(LIFESTAGE.妊娠中期))
                        return 167;
                    if (addition.Equals(LIFESTAGE.妊娠後期))
                        return 170;


                    // Any other text.
                    return err;
                }

                /// <summary>
                /// Sum of the two parts: 妊娠後期 285 + 170 = 455, 妊娠中期 77 + 167 = 244, 妊娠初期 19 + 44 =
                /// 63.
                /// </summary>
                public static double エネルギー付加量(double 消費エネルギーの変化量, double エネルギー蓄積量)
                {
                    return 消費エネルギーの変化量 + エネルギー蓄積量;
                }
            }
            /// <summary>
            /// Lactation counterpart: breast-milk energy minus the energy from weight loss.
            /// </summary>
            public static class 推定エネルギー必要量_加算属性_授乳
            {
                /// <summary>
                /// Returns 517.14 only for LIFESTAGE.授乳; err otherwise, including null.
                /// </summary>
                public static double 母乳のエネルギー量(string addition, double err)
                {
                    if (string.IsNullOrEmpty(addition) || !addition.Equals(LIFESTAGE.授乳))
                        return err;

                    return 517.14;
                }
                /// <summary>
                /// Returns 173.33333333333334 only for 授乳; err otherwise.
                /// </summary>
                public static double 体重減少分のエネルギー量(string addition, double err)
                {
                    if (string.IsNullOrEmpty(addition) || !addition.Equals(LIFESTAGE.授乳))
                        return err;

                    return 173.33333333333334;
                }
                /// <summary>
                /// Difference, not sum: 517.14 − 173.333… ≈ 343.81.
                /// </summary>
                public static double エネルギー付加量(double 母乳のエネルギー量, double 体重減少分のエネルギー量)
                {
                    return 母乳のエネルギー量 - 体重減少分のエネルギー量;
                }
            }

            
        }
        /// <summary>
        /// Protein requirement pieces: a maintenance value per kg adjusted by a dietary efficiency
        /// from a table, plus lactation and growth additions that callers combine.
        /// </summary>
        public static class たんぱく質_A類
        {
            public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316462.pdf p89-90 2024/12/22閲覧";

            /// <summary>
            /// 0.66 for age 1 and over, err below 1.
            /// </summary>
            public static double 良質な動物性たんぱく質における維持必要量(int age, double err)
            {
                if ( 1 > age)
                    return err;

                return 0.66;
            }
            /// <summary>
            /// Divides by the efficiency as a fraction: 0.66 / (90 × 0.01) ≈ 0.733 g per kg. Double
            /// division does not throw, so a 0 percent gives infinity rather than reaching the
            /// catch.
            /// </summary>
            public static double 体重1kgあたり維持必要量(double 良質な動物性たんぱく質における維持必要量,
            double 日常食混合たんぱく質の利用効率percent, double err)
            {
                try
                {
                    return 良質な動物性たんぱく質における維持必要量 / (日常食混合たんぱく質の利用効率percent * 0.01);
                }
                catch
                {
                    return err;
                }
            }
            /// <summary>
            /// Chains the tabulated efficiency and the fixed 0.66; NaN fallbacks let either missing
            /// piece be detected before err is returned. Example: age 16 → 85 → 0.66 / 0.85 ≈
            /// 0.776.
            /// </summary>
            public static double 体重1kgあたり維持必要量(DATABASE.textbag bagobj, int age, double err)
            {
                // Needs a textbag built from 日常食混合たんぱく質の利用効率.MASTER().
                double 日常食混合たんぱく質の利用効率percent = 日常食混合たんぱく質の利用効率.日常食混合たんぱく質の利用効率_(bagobj, age, double.NaN);
                if (double.IsNaN(日常食混合たんぱく質の利用効率percent))
                    return err;

                double 良質な動物性たんぱく質における維持必要量 = たんぱく質_A類.良質な動物性たんぱく質における維持必要量(age, double.NaN);
                if (double.IsNaN(良質な動物性たんぱく質における維持必要量))
                    return err;


                return 体重1kgあたり維持必要量(良質な動物性たんぱく質における維持必要量, 日常食混合たんぱく質の利用効率percent, err);
            }
            
            /// <summary>
            /// Per-kg value × weight: 0.733 × 60 ≈ 44 g/day.
            /// </summary>
            public static double 実効たんぱく質維持必要量(double 体重1kgあたり維持必要量, double 体重kg)
            {
                return 体重1kgあたり維持必要量 * 体重kg;
            }


            /// <summary>
            /// Efficiency table by age band.
            /// </summary>
            public static class 日常食混合たんぱく質の利用効率
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316462.pdf p90 2024/12/22閲覧";

                public const int TITLEROW = 0;
                private const string TITLE_年齢min = "年齢min";
                private const string TITLE_年齢max = "年齢max";
                private const string TITLE_日常食混合たんぱく質の利用効率 = "日常食混合たんぱく質の利用効率(％)";

                public const int STARTROW = 1;

                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";//csvMAKEで使用

                public const string OUTKUGIRI = "☆";
                public const string OUTKUGIRI2 = "○";

                public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
                public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
                public const string BACKUP_FILENAME = "日常食混合たんぱく質の利用効率.csv";
                public const string FILENAME = "日常食混合たんぱく質の利用効率.csv";


                /// <summary>
                /// Ages use separate min/max columns; '01' and '09' carry leading zeros, and the
                /// last row's max is blank, converted by strTOint with int.MaxValue as fallback.
                /// </summary>
                public static string[] MASTER()
                {
                    List<string> list = new List<string>()
                    {

                          "   ,年齢min,年齢max,日常食混合たんぱく質の利用効率(％)"
                        , "100,01,09,70"
                        , "101,10,11,75"
                        , "102,12,14,80"
                        , "103,15,17,85"
                        , "104,18,  ,90"

                    };
                    // Fresh array per call.
                    return list.ToArray();

                }

                /// <summary>
                /// First row with 年齢min ≤ age ≤ 年齢max; age 0 finds none.
                /// </summary>
                static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
                {
                    int result = err;

                    int[] keys = bagobj.keys();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        string 年齢min_str = bagobj.item(keys[i], TITLE_年齢min, "");
                        string 年齢max_str = bagobj.item(keys[i], TITLE_年齢max, "");

                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }

                    return result;
                }

                /// <summary>
                /// Returns the efficiency percent. Example: age 16 → row 103 → 85.
                /// </summary>
                public static double 日常食混合たんぱく質の利用効率_(DATABASE.textbag bagobj, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);
                    if (index == int.MinValue)
                        return err;


                    string result = bagobj.item(index, TITLE_日常食混合たんぱく質の利用効率, "");
                    // Empty cell → err.
                    if (string.IsNullOrEmpty(result))
                        return err;


                    // Converted without the separator swap; the values are whole numbers.
                    return GENERIC.DOUBLE.strTOdbl(result, err);
                }

                /// <summary>
                /// Smoke test: age 16.
                /// </summary>
                public static void 試験用()
                {
                    DATABASE.textbag obj = new DATABASE.textbag(
                      MASTER(),
                      ROWKUGIRI, COLUMNKUGIRI,
                      KEYCOLUMN,
                      STARTROW,
                      TITLEROW,
                      OUTKUGIRI, OUTKUGIRI2);


                    double 利用効率 = 日常食混合たんぱく質の利用効率_(obj, 16, double.NaN);
                }
            }
            /// <summary>
            /// Lactation protein addition.
            /// </summary>
            public static class 付加量
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316462.pdf p90 2024/12/22閲覧";


                /// <summary>
                /// 9.828 for 授乳, err otherwise.
                /// </summary>
                public static double 母乳中のたんぱく質量(string addition, double err)
                {
                    if (!string.IsNullOrEmpty(addition) && addition.Equals(LIFESTAGE.授乳))
                        return 9.828;
                    return err;
                }
                /// <summary>
                /// 0.7 for 授乳, err otherwise.
                /// </summary>
                public static double 食事性たんぱく質から母乳中のたんぱく質への変換効率(string addition, double err)
                {
                    if (!string.IsNullOrEmpty(addition) && addition.Equals(LIFESTAGE.授乳))
                        return 0.7;
                    return err;
                }
                /// <summary>
                /// Milk protein / conversion efficiency: 9.828 / 0.7 = 14.04 g/day. addition must
                /// be 授乳, or err is returned even when both numbers are valid.
                /// </summary>
                public static double 授乳婦における付加量(string addition, double 母乳中のたんぱく質量, double 食事性たんぱく質から母乳中のたんぱく質への変換効率, double err)
                {
                    if (string.IsNullOrEmpty(addition))
                        return err;
                    if (!addition.Equals(LIFESTAGE.授乳))
                        return err;

                    return 母乳中のたんぱく質量 / 食事性たんぱく質から母乳中のたんぱく質への変換効率;
                }

                /// <summary>
                /// Fetches both constants with NaN fallbacks and returns err when either is
                /// missing, that is, for any stage other than 授乳.
                /// </summary>
                public static double 授乳婦における付加量(string addition, double err)
                {
                    double 母乳中のたんぱく質量 = 付加量.母乳中のたんぱく質量(addition, double.NaN);
                    double 食事性たんぱく質から母乳中のたんぱく質への変換効率 = 付加量.食事性たんぱく質から母乳中のたんぱく質への変換効率(addition, double.NaN);
                    if ( double.IsNaN(母乳中のたんぱく質量) ||
                         double.IsNaN(食事性たんぱく質から母乳中のたんぱく質への変換効率))
                        return err;

                    return 付加量.授乳婦における付加量(addition, 母乳中のたんぱく質量, 食事性たんぱく質から母乳中のたんぱく質への変換効率, err);
                }
            }
            /// <summary>
            /// Growth addition for children: per-sex table of weight gain, body protein share,
            /// protein storage per kg and storage efficiency.
            /// </summary>
            public static class 新生組織蓄積量_小児
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316462.pdf p91 2024/12/22閲覧";

                public const int TITLEROW = 0;
                private const string TITLE_年齢min = "年齢min";
                private const string TITLE_年齢max = "年齢max";
                private const string TITLE_体重増加量 = "体重増加量(kg/year)";
                private const string TITLE_体たんぱく質 = "体たんぱく質(％)";
                private const string TITLE_たんぱく質蓄積量 = "たんぱく質蓄積量(g/[kgweight]/day)";
                private const string TITLE_蓄積効率 = "蓄積効率(％)";

                public const int STARTROW = 1;

                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";//csvMAKEで使用

                public const string OUTKUGIRI = "☆";
                public const string OUTKUGIRI2 = "○";

                public const string FOLDERNAME = KIJUN2025.FOLDERNAME;
                public const string BACKUP_FOLDERNAME = KIJUN2025.BACKUP_FOLDERNAME;
                public const string BACKUP_FILENAME = "新生組織蓄積量（小児）.csv";
                public const string FILENAME = "新生組織蓄積量（小児）.csv";


                /// <summary>
                /// Rows cover ages 1 to 17 in seven bands; efficiency is 40 in each row.
                /// </summary>
                public static string[] MASTER()
                {
                    List<string> list = new List<string>()
                    {
                      "   ,年齢min,年齢max,だん性|参照体重(kg),だん性|体重増加量(kg/year),だん性|体たんぱく質(％),だん性|たんぱく質蓄積量(g/[kgweight]/day),だん性|蓄積効率(％),女性|参照体重(kg),女性|体重増加量(kg/year),女性|体たんぱく質(％),女性|たんぱく質蓄積量(g/[kgweight]/day),女性|蓄積効率(％)"
                    , "100,1,2,11.5,2.1,13.2,0.064,40,11.0,2.2,13.0,0.070,40"
                    , "101,3,5,16.5,2.1,14.7,0.050,40,16.1,2.2,14.1,0.051,40"
                    , "102,6,7,22.2,2.6,15.5,0.051,40,21.9,2.5,14.1,0.045,40"
                    , "103,8,9,28.0,3.4,14.5,0.046,40,27.4,3.6,13.7,0.046,40"
                    , "104,10,11,35.6,4.6,13.9,0.050,40,36.3,4.5,14.6,0.057,40"
                    , "105,12,14,49.0,4.5,13.9,0.039,40,47.5,3.0,14.8,0.026,40"
                    , "106,15,17,59.7,2.0,15.0,0.014,40,51.9,0.7,11.9,0.004,40"
                    };
                    return list.ToArray();
                }


                /// <summary>
                /// Smoke test: だん性, age 8 → row 103 → 3.4.
                /// </summary>
                public static void 試験用()
                {
                    DATABASE.textbag obj = new DATABASE.textbag(
                      MASTER(),
                      ROWKUGIRI, COLUMNKUGIRI,
                      KEYCOLUMN,
                      STARTROW,
                      TITLEROW,
                      OUTKUGIRI, OUTKUGIRI2);


                    double 体重増加量kgyear = 新生組織蓄積量_小児.体重増加量(obj, SEX.だん性, 8, double.NaN);
                }
                /// <summary>
                /// Converts a cell after swapping '.' for the culture's decimal separator.
                /// </summary>
                static double item_double(DATABASE.textbag bagobj, int key, string title, double err)
                {
                    string str = bagobj.item(key, title, "");

                    string pointstr = Math.PI.ToString();
                    pointstr = pointstr.Replace("+", "");
                    pointstr = pointstr.Substring(1);
                    pointstr = pointstr.Substring(0, 1);

                    return GENERIC.DOUBLE.strTOdbl(str.Replace(".", pointstr), err);
                }
                /// <summary>
                /// First row with 年齢min ≤ age ≤ 年齢max; age 0, or 18 and over, gets err.
                /// </summary>
                static int 年齢からインデックス(DATABASE.textbag bagobj, int age, int err)
                {
                    int result = err;

                    int[] keys = bagobj.keys();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        string 年齢min_str = bagobj.item(keys[i], TITLE_年齢min, "");
                        string 年齢max_str = bagobj.item(keys[i], TITLE_年齢max, "");

                        int 年齢min = GENERIC.INTEGER.strTOint(年齢min_str, int.MinValue);
                        int 年齢max = GENERIC.INTEGER.strTOint(年齢max_str, int.MaxValue);

                        if (年齢min <= age && age <= 年齢max)
                        {
                            result = keys[i];
                            break;
                        }
                    }

                    return result;
                }
                /// <summary>
                /// Reads sex|体重増加量(kg/year) for the age row; a missing row returns err.
                /// </summary>
                public static double 体重増加量(DATABASE.textbag bagobj,  string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);
                    if (index == int.MinValue)
                        return err;

                    return item_double(bagobj, index, sex + "|体重増加量(kg/year)", double.NaN);

                }
                /// <summary>
                /// Reads sex|体たんぱく質(％), e.g. だん性, age 1 → 13.2.
                /// </summary>
                public static double 体たんぱく質(DATABASE.textbag bagobj,  string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);
                    if (index == int.MinValue)
                        return err;

                    return item_double(bagobj, index, sex + "|体たんぱく質(％)", double.NaN);
                }
                /// <summary>
                /// Reads the tabulated storage per kg per day, e.g. 女性, age 12 → 0.026.
                /// </summary>
                public static double たんぱく質蓄積量(DATABASE.textbag bagobj,  string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);
                    if (index == int.MinValue)
                        return err;

                    return item_double(bagobj, index, sex + "|たんぱく質蓄積量(g/[kgweight]/day)", double.NaN);
                }
                /// <summary>
                /// Computes storage per kg per day: gain in g/day × body protein fraction / weight.
                /// Example: だん性, 1–2 → 2.1 × 1000 / 365 ≈ 5.753 × 0.132 ≈ 0.759 / 11.5 ≈ 0.066,
                /// beside the tabulated 0.064. A weight of 0 gives infinity.
                /// </summary>
                public static double たんぱく質蓄積量(double 体重kg,
                double 体重増加量kgyear, double 体たんぱく質percent, double err)
                {
                    return 体重増加量kgyear * 1000 / 365 *(体たんぱく質percent *0.01) / 体重kg;
                }
                /// <summary>
                /// Reads sex|蓄積効率(％), 40 in every shown row.
                /// </summary>
                public static double 蓄積効率(DATABASE.textbag bagobj, string sex, int age, double err)
                {
                    int index = 年齢からインデックス(bagobj, age, int.MinValue);
                    if (index == int.MinValue)
                        return err;

                    return item_double(bagobj, index, sex + "|蓄積効率(％)", double.NaN);
                }
                /// <summary>
                /// Storage / efficiency fraction: 0.064 / 0.40 = 0.16.
                /// </summary>
                public static double 新生組織蓄積量(double たんぱく質蓄積量, double 蓄積効率percent)
                {
                    return たんぱく質蓄積量 / (蓄積効率percent * 0.01);
                }

                /// <summary>
                /// Reads tabulated storage and efficiency for sex and age, returns err if either is
                /// NaN, then divides. Example: 女性, age 12 → 0.026 / 0.40 = 0.065.
                /// </summary>
                public static double 新生組織蓄積量(DATABASE.textbag bagobj,  string sex, int age, double err)
                {
                    double たんぱく質蓄積量 = 新生組織蓄積量_小児.たんぱく質蓄積量(bagobj, sex, age, double.NaN);
                    double 蓄積効率percent = 新生組織蓄積量_小児.蓄積効率(bagobj, sex, age, double.NaN);

                    // NaN rather than err from the reads marks a missing piece.
                    if (double.IsNaN(たんぱく質蓄積量) || double.IsNaN(蓄積効率percent))
                        return err;



                    return 新生組織蓄積量(たんぱく質蓄積量, 蓄積効率percent);

                }

                
            }

            /// <summary>
            /// Pregnancy growth addition with fixed values per stage.
            /// </summary>
            public static class 新生組織蓄積量_加算属性
            {
                public const string 出典 = "https://www.mhlw.go.jp/content/10904750/001316462.pdf p91-92 2024/12/22閲覧";
            

                /// <summary>
                /// Null returns err; an empty string passes the null check and, matching no stage,
                /// also returns err.
                /// </summary>
                public static double 体たんぱく質蓄積量(string addition, double err)
                {
                    if (addition == null)
                        return err;


                    // 0.0 for 妊娠初期 is a value, not a missing result.
                    if (addition.Equals(LIFESTAGE.妊娠初期))
                        return 0.0;
                    if (addition.Equals(LIFESTAGE.妊娠中期))
                        return 1.94;
                    if (addition.Equals(LIFESTAGE.妊娠後期))
                        return 8.16;


                    return err;
                }

                /// <summary>
                /// 37 for each pregnancy stage; other text returns err.
                /// </summary>
                public static double たんぱく質の蓄積効率percent(string addition, double err)
                {
                    if (addition == null)
                        return err;


                    if (addition.Equals(LIFESTAGE.妊娠初期))
                        return 37;
                    if (addition.Equals(LIFESTAGE.妊娠中期))
                        return 37;
                    if (addition.Equals(LIFESTAGE.妊娠後期))
                        return 37;



                    return err;
                }

                /// <summary>
                /// Divides by percent / 100: 8.16 / 0.37 ≈ 22.05 for 妊娠後期, 1.94 / 0.37 ≈ 5.24 for
                /// 妊娠中期, 0 for 妊娠初期.
                /// </summary>
                public static double 新生組織蓄積量(double 体たんぱく質蓄積量, double たんぱく質の蓄積効率percent)
                {
                    return 体たんぱく質蓄積量 / (たんぱく質の蓄積効率percent / 100);
                }
            }
        }
    }
}
