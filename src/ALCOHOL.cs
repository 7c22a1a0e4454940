/*
 * Holds a built-in CSV table of liquor categories and looks up rows in it through a textbag that
 * is passed in. Each row has a numeric key, a pair of category names (KIND_A, KIND_B) and optional
 * alcohol-percentage bounds with flags that say whether each bound is inclusive.
 * kindAandkindBtokey turns a name pair into a row key. The two percentage methods and kindAtokindB
 * read column values for that key, or for every key.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class ALCOHOL
    {
        public const string FOLDER = "ALCOHOL";
        public const string FILE = "ALCOHOL.csv";
        public const string FILE202005 = "ALCOHOL.202005.csv";
        public const int TITLEROW = 0;
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";
        public const string OUTKUGIRI = "=";
        public const string OUTKUGIRI2 = "-";
        public const string POINT = ".";

        public const string T_kindA = "KIND_A";
        public const string T_kindB = "KIND_B";
        public const string T_alcoholPercentmin = "ALCOHOL_percentMIN";
        public const string T_alcoholPercentminEQ = "ALCOHOL_percentMINeq";
        public const string T_alcoholPercentmax = "ALCOHOL_percentMAX";
        public const string T_alcoholPercentmaxEQ = "ALCOHOL_percentMAXeq";

        /// <summary>
        /// The header row starts with an empty cell so that column 0 (KEYCOLUMN) holds the row key
        /// and names start at column 1. Rows with only two names leave all four bound columns
        /// empty, so lookups of those columns fall back to the defaults passed to item or
        /// item_double.
        /// </summary>
        public const string DEFAULT
            = "," + T_kindA + "," + T_kindB + "," + T_alcoholPercentmin + "," + T_alcoholPercentminEQ + "," + T_alcoholPercentmax + "," + T_alcoholPercentmaxEQ + "," + ROWKUGIRI
            + "01,発泡性酒類,ビール,"+ ROWKUGIRI
            + "02,発泡性酒類,発泡酒,"+ ROWKUGIRI
            + "03,発泡性酒類,その他の発泡性酒類,0,true,10,false" + ROWKUGIRI
            + "04,醸造酒類,清酒"+ ROWKUGIRI
            + "05,醸造酒類,果実酒"+ ROWKUGIRI
            + "06,醸造酒類,その他の醸造酒"+ ROWKUGIRI
            + "07,蒸留酒類,連続式蒸留焼酎"+ ROWKUGIRI
            + "08,蒸留酒類,単式蒸留焼酎"+ ROWKUGIRI
            + "09,蒸留酒類,ウイスキー"+ ROWKUGIRI
            + "00,蒸留酒類,ブランデー"+ ROWKUGIRI
            + "10,蒸留酒類,原料用アルコール"+ ROWKUGIRI
            + "11,蒸留酒類,スピリッツ"+ ROWKUGIRI
            + "12,混成酒類,合成清酒"+ ROWKUGIRI
            + "13,混成酒類,みりん"+ ROWKUGIRI
            + "14,混成酒類,甘味果実酒"+ ROWKUGIRI
            + "15,混成酒類,リキュール"+ ROWKUGIRI
            + "16,混成酒類,粉末酒"+ ROWKUGIRI
            + "17,混成酒類,雑酒"+ ROWKUGIRI
            + "18,清酒,原料は米、米こうじ及び水,0,true,22,false" + ROWKUGIRI
            + "19,清酒,原料は米、米こうじ、水及び清酒かすその他政令で定める物品,0,true,22,false" + ROWKUGIRI
            + "20,清酒,清酒に清酒かすを加えこしたもの,0,true,22,false" + ROWKUGIRI
            + "21,合成清酒,合成清酒,0,true,16,false" + ROWKUGIRI
            + "22,連続式蒸留焼酎,連続式蒸留焼酎,0,true,36,false" + ROWKUGIRI
            + "23,単式蒸留焼酎,単式蒸留焼酎,0,true,45,true" + ROWKUGIRI
            + "24,みりん,みりん,0,true,15,false" + ROWKUGIRI
            + "25,ビール,ビール,0,true,20,false" + ROWKUGIRI
            + "26,果実酒,果実酒,0,true,20,false" + ROWKUGIRI
            + "27,甘味果実酒,甘味果実酒"+ ROWKUGIRI
            + "28,ウイスキー,ウイスキー(95度未満),0,true,95,false" + ROWKUGIRI
            + "29,ウイスキー,ウイスキー(95度以上),95,true," + ROWKUGIRI
            + "30,ブランデー,ブランデー(95度未満),0,true,95,false" + ROWKUGIRI
            + "31,ブランデー,ブランデー(95度以上),95,true," + ROWKUGIRI
            + "32,原料用アルコール,原料用アルコール,45,false" + ROWKUGIRI
            + "33,発泡酒,発泡酒,0,true,20,false"  + ROWKUGIRI
            + "34,その他の醸造酒,その他の醸造酒,0,true,20,false" + ROWKUGIRI
            + "35,スピリッツ,スピリッツ"+ ROWKUGIRI
            + "36,リキュール,リキュール" + ROWKUGIRI
            + "37,粉末酒,粉末酒" + ROWKUGIRI
            + "38,雑酒,雑酒";


        /// <summary>
        /// Scans every key in order and returns the first whose KIND_A and KIND_B both match
        /// exactly, so if a pair were duplicated the earlier key wins. A row that throws while
        /// being read is skipped. If nothing matches, the caller's err value is returned.
        /// </summary>
        private static int kindAandkindBtokey(in textbag HSobj, in string kindA, in string kindB, in int err)
        {
            try
            {
                int[] keys = HSobj.keys();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    try
                    {
                        string _kindA = HSobj.item(keys[i], T_kindA, "");
                        string _kindB = HSobj.item(keys[i], T_kindB, "");
                        if (kindA.Equals(_kindA) && kindB.Equals(_kindB))
                        {
                            return keys[i];
                        }
                    }
                    catch { }
                }

                return err;
            }
            catch { return err; }
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "true" or "false", ignoring case, and throws on anything
        /// else. Nothing here catches that exception, unlike in AlcoholPercentminmax. When a cell
        /// is missing, "true" is the fallback passed to item. For row 23 and a max query, the
        /// result is true.
        /// </summary>
        public static bool AlcholPercent_isJustOK(textbag HSobj, string kindA, string kindB, bool minTRUEmaxFALSE)
        {
            int key = kindAandkindBtokey(HSobj, kindA, kindB, int.MinValue);
            string min_eq = HSobj.item(key, T_alcoholPercentminEQ, "true");
            string max_eq = HSobj.item(key, T_alcoholPercentmaxEQ, "true");
            bool bmineq = Convert.ToBoolean(min_eq);
            bool bmaxeq = Convert.ToBoolean(max_eq);
            if (minTRUEmaxFALSE) { return bmineq; }
            return bmaxeq;
        }

        /// <summary>
        /// Returns err when the pair is unknown or any read throws. Otherwise, empty cells are read
        /// with 0.0 and 100.0 as their fallbacks. For row 23 the result is 0 for min and 45 for
        /// max.
        /// </summary>
        public static double AlcoholPercentminmax(textbag HSobj, string kindA, string kindB, bool minTRUEmaxFALSE, double err)
        {
            try
            {
                int key = kindAandkindBtokey(HSobj, kindA, kindB, int.MinValue);
                if (key== int.MinValue) { return err; }
                double min= HSobj.item_double(key, T_alcoholPercentmin,POINT, 0.0);
                double max= HSobj.item_double(key, T_alcoholPercentmax,POINT, 100.0);
                // Clamps the bounds to the 0..100 range, so a stored 120 would come back as 100.
                min = Math.Max(min, 0.0);
                max = Math.Min(max, 100.0);
                if (minTRUEmaxFALSE) { return min; }
                return max; 
            }
            catch
            { return err;  }
        }


        /// <summary>
        /// Groups every KIND_B under its KIND_A, in the order of the keys in listK, and keeps
        /// duplicates. For rows 01–03 the result is 発泡性酒類 → [ビール, 発泡酒, その他の発泡性酒類].
        /// </summary>
        public static Dictionary<string, List<string>> kindAtokindB(textbag HSobj)
        {
            var dicKA= HSobj.dic_keyTOstring(T_kindA);
            var dicKB = HSobj.dic_keyTOstring(T_kindB);
            var listK = GENERIC.INTEGER.dickeyTOlist(dicKA);
            Dictionary<string, List<string>> dic= new Dictionary<string, List<string>>();
            for (int i=0;i<= listK.Count - 1;i++)
            {
                try
                {
                    string kA = dicKA[listK[i]];
                    // If a key is missing from dicKB, this lookup throws and the catch below skips
                    // that row.
                    string kB = dicKB[listK[i]];
                    List<string> Li = new List<string>();
                    if (dic.ContainsKey(kA))
                    {
                        Li = dic[kA];
                    }

                    Li.Add(kB);
                    dic[kA] = Li;
                }
                catch { }
            }
            return dic;
        }
    }
}
