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
            public const int KEYCOLUMN = 0;
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const string POINT = ".";
            private const string TITLE_bigcate = "大項目";
            private const string TITLE_bigcate_en = "大項目（英字）";
            private const string TITLE_smlcate = "個別活動";
            private const string TITLE_smlcate_en = "個別活動（英字）";
            private const string TITLE_mets = "メッツ";
        }
    }
}
