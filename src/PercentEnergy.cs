/*
 * Looks up energy-percentage ranges and kcal per gram for the energy-giving nutrients in a
 * built-in table read through textbag. Each row names a first nutrient as 'name|unit', optionally
 * a second nutrient it belongs to, its kcal per gram, and a 'low～high' percentage for each sex and
 * age column. kcalTOpercent reads one end of every row's range in the matching column. For a row
 * that names a second nutrient, it then subtracts that row's percentage from the second nutrient's
 * figure and returns everything keyed by first nutrient. grammekcal reads the kcal per gram of a
 * single nutrient.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {
        /// <summary>
        /// The lookups read only the bag they are given; there is no cached table.
        /// </summary>
        public static class PERCENTENERGY
        {


            /// <summary>
            /// KIJUN2020_PERCENTENERGY。
            /// </summary>
            public const string FILENAME = "PERCENTENERGY.csv";

            /// <summary>
            /// Same layout constants as the other tables, passed to textbag.set in the same order.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = @",";
            public const string OUTKUGIRI = "γ";           //KIJUN2020_PERCENTENERGY
            public const string OUTKUGIRI2 = "δ";           //KIJUN2020_PERCENTENERGY　


            private const string POINT = ".";
            private const string MINMAXKUGIRI = @"～";
            /// <summary>
            /// Holds the row's own name|unit and is the key of every lookup and of the result
            /// dictionary.
            /// </summary>
            private const string TITLE_EIYO_1 = "第1栄養素";
            /// <summary>
            /// Names the row this one is contained in, such as 脂質|g for 飽和脂肪酸, and is blank when
            /// there is none.
            /// </summary>
            private const string TITLE_EIYO_2 = "第2栄養素";



            public static string DEFAULT()
            {
                // The age bands are wider than in the other tables (3～14, 18～49, 65～). Only row 3
                // names a second nutrient, 脂質|g.
                List<string> L = new List<string>
            {
                " ,第1栄養素   ,第2栄養素     ,1gあたりkcal,だん性|1～2  ,だん性|3～14  ,だん性|15～17  ,だん性|18～49  ,だん性|50～64  ,だん性|65～  ,女性|1～2   ,女性|3～14   ,女性|15～17   ,女性|18～49   ,女性|50～64   ,女性|65～      ",
                "1,たんぱく質|g,              ,4           ,13～20       ,13～20        ,13～20         ,13～20         ,14～20         ,15～20       ,13～20      ,13～20       ,13～20        ,13～20        ,14～20        ,15～20",
                "2,脂質|g      ,              ,9           ,20～30       ,20～30        ,20～30         ,20～30         ,20～30         ,20～30       ,20～30      ,20～30       ,20～30        ,20～30        ,20～30        ,20～30",
                "3,飽和脂肪酸|g,脂質|g        ,9           ,0～10        ,0～10         ,0～8           ,0～7           ,0～7           ,0～7         ,0～10       ,0～10        ,0～8          ,0～7          ,0～7          ,0～7",
                "4,炭水化物|g  ,              ,4           ,50～65       ,50～65        ,50～65         ,50～65         ,50～65         ,50～65       ,50～65      ,50～65       ,50～65        ,50～65        ,50～65        ,50～65"
            };
                // Spaces are removed after joining, so the 1gあたりkcal header must match the literal
                // used by grammekcal.
                return string.Join(ROWKUGIRI, L.ToArray()).Replace(" ", "");
            }


            /// <summary>
            /// Loads the default table and reads both ends for one sex and age, discarding the
            /// results.
            /// </summary>
            public static void test()
            {
                textbag bagobj = new textbag();
                bagobj.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);

                // だん性 aged 6 resolves to だん性|3～14. err is null here, so a failure would return
                // null.
                kcalTOpercent(bagobj, "だん性", 6, true, null);
                kcalTOpercent(bagobj, "だん性", 6, false, null);
            }

            /// <summary>
            /// Builds one eiyo per row from 第1栄養素. The second nutrient is not listed separately.
            /// </summary>
            public static eiyo[] list(textbag textobj)
            {
                string[] lists = new string[textobj.keys().Length];
                // The values are copied in the dictionary's order into an array sized by the key
                // count.
                textobj.dic_keyTOstring(TITLE_EIYO_1).Values.CopyTo(lists, 0);
                eiyo[] A_return = new eiyo[lists.Length];
                for (int i = 0; i <= lists.Length - 1; i += 1)
                {
                    string[] str = lists[i].Split("|".ToCharArray());
                    // A first-nutrient cell without '|' throws at str[1] and ends the call.
                    A_return[i] = new eiyo { name = str[0], tani = str[1] };
                }
                return A_return;
            }



            /// <summary>
            /// 総カロリーを100％値としたときの、第1栄養素をパーセントでKeyにして、第1栄養素を差し引いたパーセントの値または、第2栄養素をパーセントの値で返す。    
            /// </summary>      
            /// <param name="sex">「だん性」または「女性」を指定する</param>      
            /// <param name="age">年齢を指定する</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると値の最小値を、FALSEを指定すると値の最大値を返す</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合、引数errd返す</param>     
            /// <returns>総カロリーを100％値としたときの、第1栄養素をパーセントでKeyにして、第1栄養素を差し引いたパーセントの値または、第2栄養素をパーセントの値で返す。</returns>      
            public static Dictionary<eiyo, double> kcalTOpercent(textbag bagobj, string sex, int age, bool minTRUEmaxFALSE, Dictionary<eiyo, double> err)
            {
                try
                {
                    // The column is resolved once and reused for every row.
                    string R_sexandageTITLE = function.sexANDageTOtitlestring(bagobj, sex, age, "");
                    if ((R_sexandageTITLE == null) || (R_sexandageTITLE.Length == 0))
                    {
                        return err;
                    }


                    // Three arrays indexed like keys: the first nutrient, the second nutrient
                    // (null when blank), and the percentage end read from the sex-and-age column.
                    int[] keys = bagobj.keys();
                    eiyo[] EEYKEY = new eiyo[keys.Length];
                    eiyo[] HS2_EEYKEY = new eiyo[keys.Length];
                    // D starts as the raw percentage end and is later reduced by contained
                    // nutrients.
                    double[] D = new double[keys.Length];
                    for (int keysIndex = 0; keysIndex <= keys.Length - 1; keysIndex += 1)
                    {

                        // Each row's first nutrient is read unconditionally. A row whose cell
                        // lacks '|' is handled by the try below.
                        string T_EIYO1 = bagobj.item(keys[keysIndex], TITLE_EIYO_1, "");
                        // A missing '|' throws at str[1]. The catch leaves EEYKEY for that row
                        // null.
                        try
                        {
                            string[] str = T_EIYO1.Split("|".ToCharArray());
                            EEYKEY[keysIndex] = new eiyo { name = str[0], tani = str[1] };
                        }
                        catch
                        {
                        }
                        // A blank second-nutrient cell means the row is not part of any other row.
                        string T_EIYO2 = bagobj.item(keys[keysIndex], TITLE_EIYO_2, "");
                        try
                        {
                            // An explicit null keeps the subtraction loop from using a second
                            // nutrient that does not exist.
                            if ((T_EIYO2 != null) && (T_EIYO2.Length != 0))
                            {
                                string[] str = T_EIYO2.Split("|".ToCharArray());
                                HS2_EEYKEY[keysIndex] = new eiyo { name = str[0], tani = str[1] };
                            }
                            else
                            {
                                HS2_EEYKEY[keysIndex] = null;
                            }

                        }
                        catch
                        {
                        }
                        // Preset to NaN so a row whose read throws still holds a defined value.
                        D[keysIndex] = double.NaN;
                        try
                        {
                            // The bag receives NaN as its failure value, so a missing cell shows
                            // up as NaN in the result.
                            D[keysIndex] = bagobj.item_double_minmax(keys[keysIndex], R_sexandageTITLE, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                        catch
                        {
                        }
                    }
                    // Worked example for だん性 aged 6: 脂質 reads 20～30, and 飽和脂肪酸 reads 0～10 with
                    // 脂質|g as its second nutrient. The min result for 脂質 is 20 - 0 = 20 and the
                    // max is 30 - 10 = 20. 飽和脂肪酸 keeps 0 or 10.
                    for (int index = 0; index <= EEYKEY.Length - 1; index += 1)
                    {
                        try
                        {
                            // Only rows with both a first and a second nutrient trigger a
                            // subtraction.
                            if (EEYKEY[index] != null && (HS2_EEYKEY[index] != null))
                            {
                                int B = 0;
                                // Finds the row whose first nutrient equals this row's second
                                // nutrient. If none matches, B ends at EEYKEY.Length and D[B]
                                // throws; a null EEYKEY[B] throws earlier. Either way the catch
                                // skips this subtraction.
                                for (; B <= EEYKEY.Length - 1; B++)
                                {
                                    if (EEYKEY[B].Equals(HS2_EEYKEY[index]))
                                    {
                                        break;
                                    }
                                }
                                // Subtractions apply in row order to the running values, so a
                                // parent named by several children loses each child's share in
                                // turn.
                                D[B] = D[B] - D[index];
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The result has one entry per row, keyed by the first nutrient.
                    Dictionary<eiyo, double> K = new Dictionary<eiyo, double>();
                    for (int index = 0; index <= EEYKEY.Length - 1; index += 1)
                    {
                        // A null first nutrient throws here, and the outer catch then returns err
                        // for the whole call. Rows with equal keys leave the later row's value.
                        K[EEYKEY[index]] = D[index];
                    }
                    return K;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Looks up one row by its first nutrient and reads the 1gあたりkcal cell. The value is
            /// the same for every sex and age: 9 for 脂質|g and 4 for たんぱく質|g.
            /// </summary>
            public static double grammekcal(textbag bagobj, eiyo eiyoname, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // 栄養素の機能のキー番号
                    int eiyoKEY = int.MinValue;
                    // The helper already returns err instead of throwing. This extra try only
                    // keeps eiyoKEY at int.MinValue if it ever does throw.
                    try
                    {
                        eiyoKEY = function.eiyonameTOkeyint(bagobj, eiyoname, int.MinValue);
                    }
                    catch
                    {
                    }
                    if (eiyoKEY == int.MinValue)
                    {
                        return err;
                    }

                    // The column title is a literal here, not a constant, so it must match the
                    // header text exactly.
                    return bagobj.item_double_minmax(eiyoKEY, "1gあたりkcal", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);

                }
                catch
                {
                    return err;
                }
            }



            /// <summary>
            /// 関数群置き場    
            /// </summary>      
            private static class function
            {


                /// <summary>
                /// 性別と年齢から性別および年代を返します    
                /// </summary>      
                /// <param name="sex">「だん性」「女性」を指定する</param>      
                /// <param name="age">年齢を指定する</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合、引数errを返す</param>     
                /// <returns>引数のageの年齢が、引数のsexの以下のカラム表記と一致するとき、一致した該当文字列を返す。存在しない場合は、引数のerrを返す </returns> 
                public static string sexANDageTOtitlestring(textbag bagobj, string sex, int age, string err)
                {
                    // Returns the first header whose part before '|' equals sex and whose
                    // 'from～to' range contains age, or err when none does.
                    try
                    {
                        string[] titles = bagobj.titles();
                        string ret = err;
                        for (int i = 0; i <= titles.Length - 1; i += 1)
                        {
                            try
                            {
                                // The nutrient and 1gあたりkcal headers contain no sex string and are
                                // skipped here.
                                if (titles[i].IndexOf(sex) != -1)
                                {
                                    string S_sex = titles[i].Split("|".ToCharArray())[0];
                                    int S_age_min = int.MaxValue;
                                    int S_age_max = int.MinValue;
                                    // だん性|65～ splits into [65, ''], and the empty high end falls
                                    // back to int.MaxValue.
                                    string[] AGEs = titles[i].Substring(titles[i].IndexOf("|") + 1).Split(MINMAXKUGIRI.ToCharArray());
                                    S_age_min = GENERIC.INTEGER.strTOint(AGEs[0], 1);
                                    S_age_max = GENERIC.INTEGER.strTOint(AGEs[1], int.MaxValue);
                                    if ((S_sex.Equals(sex)) && (S_age_min <= age) && (age <= S_age_max))
                                    {
                                        ret = titles[i];
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        return ret;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// 栄養素の名前からキーのint値（行のキー）を返す    
                /// </summary>      
                /// <param name="eiyoobj">栄養素の名前を指定する</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合、引数errを返す</param>     
                /// <returns>引数の名前の栄養素が存在する場合はその栄養素の行キーを返す。存在しない場合は、引数のerrを返す </returns> 
                public static int eiyonameTOkeyint(textbag bagobj, eiyo eiyoobj, int err)
                {
                    // Returns the first row key whose 第1栄養素 cell equals name|unit exactly, or err.
                    try
                    {
                        int[] keys = bagobj.keys();
                        int ret = err;
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            string _eiyoANDtani = eiyoobj.name + "|" + eiyoobj.tani;
                            // Only the first-nutrient column is searched, so 脂質|g finds row 2 and
                            // never row 3, where it appears as the second nutrient.
                            string _eiyoANDtani2 = bagobj.item(keys[i], TITLE_EIYO_1, "");
                            if (_eiyoANDtani.Equals(_eiyoANDtani2))
                            {
                                ret = keys[i];
                                break;
                            }
                        }
                        return ret;
                    }
                    catch
                    {
                        return err;
                    }
                }




            }






        }


    }
}
