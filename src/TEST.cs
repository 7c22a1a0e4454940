/*
 * Declares layout constants for a small CSV table: folder and backup folder names, file name,
 * header row, first data row, key column, default content and separators.
 */
namespace JalreZa{
    public static class TEST
    {
        public const string FOLDER = "TEST";
        public const string FOLDER_BACKUP = "backup";
        public const string FILE = "TEST.csv";
        public const int TITLEROW = 0;
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        /// <summary>
        /// Header row with an empty key cell, then three keyed rows.
        /// </summary>
        public const string defaulttext = ",氏名\r\n101,まどか\r\n102,ほむら\r\n103,マミ";
        public const string rowkugiri = "\r\n"; 
        public const string columnkugiri = ",";
        public const string outkugiri = "=";
        public const string out2kugiri = "-";

        public static string[] A()
        {
            return null;
        }

        public static string[] B()
        {
            return null;
        }

    }
}
