/*
 * Holds the settings and built-in CSV text for a table of food groups, and converts between a
 * row's integer key and its food-group name. Both lookups walk every key from the passed textbag
 * and read the cell under the T_KIND column. They therefore rely on the bag's title row containing
 * that column name.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class KINDofFOOD
    {
        // タイトル自体を指定（任意の設定にできる）
        public static string FOLDERNAME = "FOODKIND";

        public static string FILENAME = "FOODKIND.csv";
        public static string FILENAME202005 = "FOODKIND.202005.csv";

        public static string BACKUP_FOLDERNAME = "FOODKIND";
        public static string BACKUP_FILENAME = "FOODJUBD.csv";

        // タイトルを固定的に指定（可能な限り修正しない前提）

        public static string OUTKUGIRI = "=";
        public static string OUTKUGIRI2 = "-";
        public static int TITLEROW = 0;
        public static int STARTROW = 1;
        public static int KEYCOLUMN = 0;
        public static string ROWKUGIRI = "\r\n";
        public static string COLUMNKUGIRI = ",";
        public static string T_KIND = "食品群";

        /// <summary>
        /// The first row is the title row: an empty key heading, then T_KIND. Each later row pairs
        /// a two-digit code with a name, joined by ROWKUGIRI and COLUMNKUGIRI.
        /// </summary>
        public static string DEFAULT = "" + ","

+ "食品群"

                        + "\r\n" + "01" + "," + "穀類"

                        + "\r\n" + "02" + "," + "いも及びでん粉類" + ","

                        + "\r\n" + "03" + "," + "砂糖及び甘味類"
                        + "\r\n" + "04" + "," + "豆類"
                        + "\r\n" + "05" + "," + "種実類"
                        + "\r\n" + "06" + "," + "野菜類"
                        + "\r\n" + "07" + "," + "果実類"
                        + "\r\n" + "08" + "," + "きのこ類"
                        + "\r\n" + "09" + "," + "藻類"
                        + "\r\n" + "10" + "," + "魚介類"
                        + "\r\n" + "11" + "," + "肉類"
                        + "\r\n" + "12" + "," + "卵類"
                        + "\r\n" + "13" + "," + "乳類"
                        + "\r\n" + "14" + "," + "油脂類"
                        + "\r\n" + "15" + "," + "菓子類"
                        + "\r\n" + "16" + "," + "し好飲料類"
                        + "\r\n" + "17" + "," + "調味料及び香辛料類"
                        + "\r\n" + "18" + "," + "調理加工食品類";

        /// <summary>
        /// Builds a key-to-name map; for a key whose cell is missing, the entry holds whatever item
        /// returns with the "" default.
        /// </summary>
        public static Dictionary<int, string> intTOkind(textbag HSbag)
        {
            int[] ins = HSbag.keys();
            Dictionary<int, string> newdata = new Dictionary<int, string>();
            for (int i = 0; i <= ins.Length - 1; i++)
            {
                newdata[ins[i]] = HSbag.item(ins[i], T_KIND, "");
            }
            return newdata;
        }

        /// <summary>
        /// Returns the first key, in keys() order, whose name equals kind exactly. err comes back
        /// both when nothing matches and when any call throws, so the two cases look the same to
        /// the caller.
        /// </summary>
        public static int kindTOint(textbag HSbag, string kind, int err)
        {
            try
            {
                int[] ins = HSbag.keys();
                for (int i = 0; i <= ins.Length - 1; i++)
                {
                    string txt = HSbag.item(ins[i], T_KIND, "");
                    // Null cells are skipped so Equals is never called on null.
                    if (txt == null) continue;
                    if (txt.Equals(kind))
                    {
                        return ins[i];
                    }
                }
                return err;
            }
            catch
            {
            }
            return err;
        }

    }
}
