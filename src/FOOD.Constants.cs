/*
 * Holds the shared constants of the partial class FOOD: the data and backup file names, column
 * header titles, row and column positions, and the separator strings used to split the CSV text.
 */
namespace JalreZa
{
    public static partial class FOOD
    {
        public const string FOLDERNAME = "FOOD";
        public const string FILENAME = "FOOD_From20201115.csv";
        public const string BACKUP_FOLDERNAME = "FOOD";
        public const string BACKUP_FILENAME = "FOOD_From20201115.csv";

        private const string TITLE_NAME = "食品名";
        private const string TITLE_NAMEenglish = "食品名<英称>";
        private const string TITLE_BIKOU = "備考";
        private const string TITLE_GROUP = "食品群";
        public const string OUTKUGIRI = "=";
        public const string OUTKUGIRI2 = "-";

        public const int TITLEROW = 0;
        public const int STARTROW = 2;

        public const int KEYCOLUMN = 1;

        /// <summary>
        /// Rows split on the two-character CRLF pair, so text with bare LF line endings would not
        /// split on this value.
        /// </summary>
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = @",";
        public const string MINMAXKUGIRI = @"_";

        public const double GRAMME_ATARI = 100;
        private const string POINT = @".";
    }
}
