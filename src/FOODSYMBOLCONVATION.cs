/*
 * Resolves nutrient values that a food table writes as symbols, such as a cell reading Tr, into
 * numbers. It looks them up in a conversion table whose rows are nutrients and whose columns after
 * name and unit are symbols. The instance class loads the table text through add, which must run
 * before item, and caches the row found for each nutrient. The static class holds the default
 * table text and resolves a symbol against a textbag instead. In both, a string that names no
 * symbol column is handed to GENERIC.DOUBLE.strTOdbl with the caller's err as fallback.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public class foodsymbolconvation
    {
        /// <summary>
        /// Title row index, first data row, and the titles that locate a row's name and unit cells.
        /// COLUMNCOUNT is the minimum width a data row is padded to before those cells are read.
        /// </summary>
        private static int TITLEROW = 0;
        private static int STARTROW = 1;
        private static int COLUMNCOUNT = 2;
        private static string KUGIRI = ",";
        private static string TITLEROW_NAME = "栄養素名";
        private static string TITLEROW_TANI = "単位";

        /// <summary>
        /// Every line of the table text as split by add; blank entries are kept here and skipped
        /// when scanned.
        /// </summary>
        private string[] p_arr;

        /// <summary>
        /// Cache from nutrient to its row index in p_arr, filled by item the first time a nutrient
        /// is found.
        /// </summary>
        private Dictionary<eiyo, int> eiyoTOrow = new Dictionary<eiyo, int>();
        /// <summary>
        /// Maps each title cell, both bare and wrapped in angle brackets, to its column index, so
        /// "Tr" and "&lt;Tr&gt;" reach the same column.
        /// </summary>
        private Dictionary<string, int> titleTOcolumn = new Dictionary<string, int>();

        /// <summary>
        /// Loads the table text and registers the title row's columns; titleTOcolumn and eiyoTOrow
        /// are not cleared here.
        /// </summary>
        public void add(string HStext)
        {
            // Split treats CR and LF as separate separator characters, so each CRLF yields an
            // empty entry between rows. "t\r\nr1\r\nr2" becomes ["t", "", "r1", "", "r2"]: the
            // title stays at index 0, data rows land at even indexes, and item skips the blanks.
            p_arr = HStext.Split("\r\n".ToCharArray());
            string[] temparr = p_arr[TITLEROW].Split(KUGIRI.ToCharArray());

            for (int i = 0; i <= temparr.Length - 1; i++)
            {
                titleTOcolumn[temparr[i]] = i; // 日本語タイトル

                // The bracketed form lets a caller pass a symbol exactly as written in a food
                // cell, such as "<Tr>", and still reach the column.
                titleTOcolumn["<" + temparr[i] + ">"] = i;
            }
        }

        /// <summary>
        /// Returns the number a symbol stands for under one nutrient. With the default table text
        /// loaded, the water row in g has 0.1 under Tr, so item(water g, "Tr", false, err) finds
        /// that row, reads its Tr column and returns 0.1. Any exception returns err.
        /// </summary>
        public double item(eiyo HSeiyo, string HSmoji, bool minTRUEmaxFALSE, double err)
        {
            try
            {
                // A string that is no column title is not a symbol, so it is parsed as a plain
                // number.
                if (!(titleTOcolumn.ContainsKey(HSmoji)))
                {
                    return GENERIC.DOUBLE.strTOdbl(HSmoji, err);
                }

                int temprow = int.MinValue;
                while (true)
                {
                    // A cache hit breaks at once. Otherwise the scan below caches the matching row
                    // under an eiyo built from that row, and the loop repeats to read it back. So
                    // the cache must treat two eiyo with the same name and unit as equal.
                    if (eiyoTOrow.ContainsKey(HSeiyo) == true)
                    {
                        temprow = eiyoTOrow[HSeiyo];
                        break;
                    }

                    int i;
                    for (i = STARTROW; i <= p_arr.Length - 1; i++)
                    {
                        // Skips the empty entries left between rows by CRLF splitting, and any
                        // other blank line.
                        if (p_arr[i] != null && !p_arr[i].Equals(""))
                        {
                            string[] temparr = p_arr[i].Split(KUGIRI.ToCharArray());

                            // Cells added by padding are null and become empty strings through ??.
                            // A title absent from titleTOcolumn throws, and the empty catch leaves
                            // that field as it was.
                            System.Array.Resize<string>(ref temparr, System.Math.Max(temparr.Length, COLUMNCOUNT));

                            eiyo ee = new eiyo();
                            try { ee.name = temparr[titleTOcolumn[TITLEROW_NAME]] ?? ""; }
                            catch { }
                            try { ee.tani = temparr[titleTOcolumn[TITLEROW_TANI]] ?? ""; }
                            catch { }

                            // Only the first row with the same name and unit is cached; the break
                            // stops the scan there.
                            if (ee.name.Equals(HSeiyo.name) && ee.tani.Equals(HSeiyo.tani))
                            {
                                eiyoTOrow.Add(ee, i);
                                break;
                            }
                        }
                    }
                    // The for loop only ends past the last line when no row matched, so the
                    // nutrient has no row and the symbol is parsed as a plain number.
                    if (p_arr.Length - 1 < i)
                    {
                        return GENERIC.DOUBLE.strTOdbl(HSmoji, err);
                    }
                }

                int inti;
                if (titleTOcolumn.ContainsKey(HSmoji))
                {
                    inti = titleTOcolumn[HSmoji];
                }
                else if (titleTOcolumn.ContainsKey("<" + HSmoji + ">"))
                {
                    inti = titleTOcolumn[HSmoji];
                }
                else
                {
                    return err;
                }

                // The cached value is the row index, not the split cells, so the row is split
                // again on every call; a column beyond the row's cells throws and returns err.
                string texti = p_arr[temprow].Split(KUGIRI.ToCharArray())[inti];

                if (minTRUEmaxFALSE)
                {
                    return 0;
                }
                return GENERIC.DOUBLE.strTOdbl(texti, err);
            }
            catch
            {
                return err;
            }
        }
    }

    // 食品別の栄養素毎にメタ記号を定義し、そのメタ記号の翻訳定義表
    public static class FOODSYMBOLCONVATION
    {
        /// <summary>
        /// Storage names and layout of the default conversion table: the title row at 0, key column
        /// 0, data from row 1, commas between cells, CRLF between rows, and '.' as the decimal mark
        /// passed to item_double.
        /// </summary>
        public const string FOLDERNAME = "FOOD_SYMBOLCONVATION";
        public const string FILENAME = "FOOD_SYMBOLCONVATION.csv";
        public const int TITLEROW = 0;
        public const string T_EIYONAME = "栄養素名";
        public const string T_EIYOTANI = "単位";
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        public const string POINT = ".";
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const string OUTKUGIRI = "=";
        public const string OUTKUGIRI2 = "-";

        /// <summary>
        /// Default table text: a title row with an empty key cell, the name and unit titles, and
        /// the symbol columns Tr and 0, followed by one row per nutrient with a two-digit key.
        /// Because "0" is itself a column title, a cell reading exactly 0 resolves through this
        /// table: 0.01 for water in g, and 0.1 for energy in kcal.
        /// </summary>
        public const string DEFAULT = ""
                    + COLUMNKUGIRI + T_EIYONAME + COLUMNKUGIRI + T_EIYOTANI + COLUMNKUGIRI + "Tr" + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "01" + COLUMNKUGIRI + "n-6系脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "02" + COLUMNKUGIRI + "n-3系脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "03" + COLUMNKUGIRI + "脂質（n-3、n-6系計算用）g" + COLUMNKUGIRI + "システムでは使用しない" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "04" + COLUMNKUGIRI + "エネルギー" + COLUMNKUGIRI + "kcal" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "05" + COLUMNKUGIRI + "エネルギー" + COLUMNKUGIRI + "kJ" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "06" + COLUMNKUGIRI + "水分" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "07" + COLUMNKUGIRI + "たんぱく質" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "08" + COLUMNKUGIRI + "アミノ酸組成によるたんぱく質" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "09" + COLUMNKUGIRI + "脂質" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "10" + COLUMNKUGIRI + "脂質のトリアシルグリセロール当量" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "11" + COLUMNKUGIRI + "飽和脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "12" + COLUMNKUGIRI + "一価不飽和脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "13" + COLUMNKUGIRI + "多価不飽和脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "14" + COLUMNKUGIRI + "コレステロール" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "15" + COLUMNKUGIRI + "炭水化物" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "16" + COLUMNKUGIRI + "利用可能炭水化物（単糖当量）" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "17" + COLUMNKUGIRI + "食物繊維（水溶性）" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "18" + COLUMNKUGIRI + "食物繊維（不溶性）" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "19" + COLUMNKUGIRI + "食物繊維（総量）" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "20" + COLUMNKUGIRI + "灰分" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "21" + COLUMNKUGIRI + "ナトリウム" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "22" + COLUMNKUGIRI + "カリウム" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "23" + COLUMNKUGIRI + "カルシウム" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "24" + COLUMNKUGIRI + "マグネシウム" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "25" + COLUMNKUGIRI + "リン" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "26" + COLUMNKUGIRI + "鉄" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "27" + COLUMNKUGIRI + "亜鉛" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "28" + COLUMNKUGIRI + "銅" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "29" + COLUMNKUGIRI + "マンガン" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "30" + COLUMNKUGIRI + "ヨウ素" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "31" + COLUMNKUGIRI + "セレン" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "32" + COLUMNKUGIRI + "クロム" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "33" + COLUMNKUGIRI + "モリブデン" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "34" + COLUMNKUGIRI + "ビタミンＡ（レチノール当量）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "35" + COLUMNKUGIRI + "ビタミンＡ（αカロテン）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "36" + COLUMNKUGIRI + "ビタミンＡ（βカロテン）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "37" + COLUMNKUGIRI + "ビタミンＡ（β－クリプトキサンチン）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "38" + COLUMNKUGIRI + "ビタミンＡ（β－カロテン当量）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "39" + COLUMNKUGIRI + "ビタミンＡ（レチノール当量）" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "40" + COLUMNKUGIRI + "ビタミンＤ" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "41" + COLUMNKUGIRI + "ビタミンＥ（α－トコフェノール）" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "42" + COLUMNKUGIRI + "ビタミンＥ（β－トコフェノール）" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "43" + COLUMNKUGIRI + "ビタミンＥ（γ－トコフェノール）" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "44" + COLUMNKUGIRI + "ビタミンＥ（δ－トコフェノール）" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "45" + COLUMNKUGIRI + "ビタミンＫ" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "46" + COLUMNKUGIRI + "ビタミンＢ１" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "47" + COLUMNKUGIRI + "ビタミンＢ２" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "48" + COLUMNKUGIRI + "ナイアシン" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "49" + COLUMNKUGIRI + "ビタミンＢ６" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "50" + COLUMNKUGIRI + "ビタミンＢ１２" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "0.1" + COLUMNKUGIRI + "0.01"
                    + ROWKUGIRI + "51" + COLUMNKUGIRI + "葉酸" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "52" + COLUMNKUGIRI + "パントテン酸" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "0.01" + COLUMNKUGIRI + "0.001"
                    + ROWKUGIRI + "53" + COLUMNKUGIRI + "ビオチン" + COLUMNKUGIRI + "μg" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "54" + COLUMNKUGIRI + "ビタミンＣ" + COLUMNKUGIRI + "mg" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "55" + COLUMNKUGIRI + "食塩相当量" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0.1"
                    + ROWKUGIRI + "56" + COLUMNKUGIRI + "アルコール" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "57" + COLUMNKUGIRI + "硝酸イオン" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "58" + COLUMNKUGIRI + "テオブロミン" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "59" + COLUMNKUGIRI + "カフェイン" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "60" + COLUMNKUGIRI + "タンニン" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "61" + COLUMNKUGIRI + "ポリフェノール" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "62" + COLUMNKUGIRI + "酢酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "63" + COLUMNKUGIRI + "調理油" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "64" + COLUMNKUGIRI + "有機酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "65" + COLUMNKUGIRI + "重量変化率" + COLUMNKUGIRI + "%" + COLUMNKUGIRI + COLUMNKUGIRI + "0"
                    + ROWKUGIRI + "66" + COLUMNKUGIRI + "廃棄率" + COLUMNKUGIRI + "%" + COLUMNKUGIRI + "1" + COLUMNKUGIRI + "0.1";

        /// <summary>
        /// Resolves HSstring for nutrient HSeiyo against a conversion table loaded into HSobj. The
        /// angle brackets are stripped first. Then each row whose name and unit equal HSeiyo is
        /// read in the column titled by the stripped string, and the first value that is not NaN is
        /// returned. With the default table, "&lt;Tr&gt;" for water in g becomes "Tr" and returns
        /// 0.1.
        /// </summary>
        public static double stringTOdouble(textbag HSobj, eiyo HSeiyo, string HSstring, double err)
        {
            string T1 = "<";
            string T2 = ">";

            // 栄養価の算出根拠とする栄養素を特定するメタ記号の<>の括弧を除去
            if (HSstring != null && HSstring.Length != 0)
            {
                // Brackets are removed only when the string both starts with < and ends with >, so
                // "<Tr" stays as it is and "<>" becomes empty.
                if (HSstring.Substring(0, T1.Length).Equals(T1)
                    && HSstring.Substring(HSstring.Length - T2.Length).Equals(T2))
                {
                    HSstring = HSstring.Substring(T1.Length);
                    HSstring = HSstring.Substring(0, HSstring.Length - T2.Length);
                }
            }

            // 栄養素毎に存在する限り計算
            int[] keys = HSobj.keys();
            for (int i = 0; i <= keys.Length - 1; i++)
            {
                string eiyoname = HSobj.item(keys[i], T_EIYONAME, "");
                string eiyotani = HSobj.item(keys[i], T_EIYOTANI, "");

                // 栄養素記号を含む栄養素であれば計算
                eiyo TEMPEIYO = new eiyo();
                TEMPEIYO.name = eiyoname;
                TEMPEIYO.tani = eiyotani;
                // The match rests on HSeiyo.Equals against a fresh eiyo, so eiyo equality must
                // compare name and unit.
                if (HSeiyo.Equals(TEMPEIYO))
                {
                    // Using NaN as the fallback lets a row without a usable value in that column
                    // be passed over rather than returned.
                    double value = HSobj.item_double(keys[i], HSstring, POINT, double.NaN);
                    if (double.IsNaN(value) == false)
                    {
                        return value;
                    }
                }
            }

            // 栄養素記号を含む栄養素に値がなければ、strTODOUBLE計算
            return GENERIC.DOUBLE.strTOdbl(HSstring, err);
        }
    }
}
