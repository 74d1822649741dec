namespace JalreZa {
    public static partial class SPORTS {
        public static partial class METS {
            /// <summary>
            /// Folder and file names for the METS table; the backup copy uses the same file name,
            /// so only the folder tells the two apart.
            /// </summary>
            public const string FOLDER = "METS";
            public const string FILE = "METS_From2020.csv";
            public const string BACKUP_FOLDER = "Backup";
            public const string BACKUP_FILE = "METS_From2020.csv";

            /// <summary>
            /// Columns split on "|" and rows on CRLF, so a field holding either breaks the parse.
            /// </summary>
            public const string COLUMNKUGIRI = "|";
            public const string ROWKUGIRI = "\r\n";
            public const string OUTKUGIRI = "★";
            public const string OUTKUGIRI2 = "☆";

            public const int KEYCOLUMN = 0;
            /// <summary>
            /// The header sits at row 0, so data is read from row 1.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;

            public const string POINT = ".";
        }
    }
}
