/*
 * Groups the FOOD class's fixed folder, file, row, column and separator settings as compile-time
 * constants.
 */
namespace JalreZa
{
    public static partial class FOOD
    {
        public const string FOLDERNAME = "FOOD";
        public const string FILENAME = "FOOD_From20231022.csv";
        public const string BACKUP_FOLDERNAME = "backup";
        /// <summary>
        /// Same name as FILENAME, so only the folder tells the backup apart.
        /// </summary>
        public const string BACKUP_FILENAME = "FOOD_From20231022.csv";
        public const string OUTKUGIRI = "★";
        public const string OUTKUGIRI2 = "-";
        public const int TITLEROW = 0;
        /// <summary>
        /// Rows 1 and 2 fall between TITLEROW and STARTROW.
        /// </summary>
        public const int STARTROW = 3;
        public const int KEYCOLUMN = 1;
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const string MINMAXKUGIRI = "_";
        /// <summary>
        /// These constants have no access modifier, so they are private to FOOD's parts.
        /// </summary>
        const string TITLE_NAME = "食品名";
        const string TITLE_NAMEenglish = "食品名<英称>";
        const string TITLE_BIKOU = "備考";
        const string TITLE_GROUP = "食品群";
        public const double GRAMME_ATARI = 100;
        const string POINT = ".";
    }//public static partial class FOOD
}
