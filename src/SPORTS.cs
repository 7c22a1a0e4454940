/*
 * Groups fixed settings for one CSV file: its folder and name, a backup folder that reuses the
 * same file name, separator strings, and key column and row positions.
 */
namespace JalreZa {
    public static partial class SPORTS {
        public static partial class METS{
            public const string FOLDER = "METS";
            public const string FILE = "METS_From2020.csv";
            public const string BACKUP_FOLDER = "Backup";
            public const string BACKUP_FILE = "METS_From2020.csv";

            public const string COLUMNKUGIRI = "|";
            public const string ROWKUGIRI = "\r\n";
            public const string OUTKUGIRI = "=";
            public const string OUTKUGIRI2 = "-";
            /// <summary>
            /// Positions count from zero, so a STARTROW of 1 is the row just after TITLEROW.
            /// </summary>
            public const int KEYCOLUMN = 0;
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const string POINT = ".";
        }
    }
}
