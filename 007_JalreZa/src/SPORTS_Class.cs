/*
 * Holds the file locations, separators and row and column layout for a pipe-delimited table of
 * activities and their METs values, plus a method that builds that table's default text.
 */
namespace JalreZa {
    public static partial class SPORTS {
        public static partial class METS {
            public const string FOLDER = "METS";
            public const string FILE = "METS_From2020.csv";
            public const string BACKUP_FOLDER = "Backup";
            public const string BACKUP_FILE = "METS_From2020.csv";

            /// <summary>
            /// Cells are split on "|" and rows on CRLF, so no cell text may contain "|"; the text
            /// DEFAULT builds relies on both.
            /// </summary>
            public const string COLUMNKUGIRI = "|";
            public const string ROWKUGIRI = "\r\n";
            public const string OUTKUGIRI = "★";
            public const string OUTKUGIRI2 = "☆";

            /// <summary>
            /// Row 0 is the header and data begins at row 1; column 0 holds each row's key, e.g.
            /// "4" for jogging.
            /// </summary>
            public const int KEYCOLUMN = 0;
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            public const string POINT = ".";

            /// <summary>
            /// The default table written to FOLDER\FILE when it is missing: the header (cell 0 is
            /// the key column, empty), then one activity per row with its METs value from the
            /// Compendium of Physical Activities.
            /// </summary>
            public static string DEFAULT()
            {
                // The header and every data row have six cells; the header starts with a
                // separator, so its key cell is empty, and the last row has no trailing ROWKUGIRI.
                return COLUMNKUGIRI + TITLE_bigcate + COLUMNKUGIRI + TITLE_bigcate_en + COLUMNKUGIRI + TITLE_smlcate + COLUMNKUGIRI + TITLE_smlcate_en + COLUMNKUGIRI + TITLE_mets + ROWKUGIRI +
                    "1|ウォーキング|Walking|歩行（時速4.0km）|walking, 4.0 km/h|3.0" + ROWKUGIRI +
                    "2|ウォーキング|Walking|速歩（時速5.6km）|walking, brisk, 5.6 km/h|4.3" + ROWKUGIRI +
                    "3|ウォーキング|Walking|かなり速歩（時速6.4km）|walking, very brisk, 6.4 km/h|5.0" + ROWKUGIRI +
                    "4|ランニング|Running|ジョギング|jogging, general|7.0" + ROWKUGIRI +
                    "5|ランニング|Running|ランニング（時速8.0km）|running, 8.0 km/h|8.3" + ROWKUGIRI +
                    "6|ランニング|Running|ランニング（時速9.7km）|running, 9.7 km/h|9.8" + ROWKUGIRI +
                    "7|水泳|Swimming|平泳ぎ|breaststroke, general|5.3" + ROWKUGIRI +
                    "8|水泳|Swimming|背泳ぎ|backstroke, general|4.8" + ROWKUGIRI +
                    "9|エアロビクス|Aerobics|ローインパクト|low impact|5.0" + ROWKUGIRI +
                    "10|エアロビクス|Aerobics|ハイインパクト|high impact|7.3";
            }
        }
    }
}
