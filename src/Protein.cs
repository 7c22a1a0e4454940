/*
 * Computes protein requirements for children, with pregnancy and lactation additions, from a
 * built-in table and fixed constants. The table has one row per age band and sex, held in separate
 * 年齢範囲 and 性別 cells. Its columns give reference weight, yearly weight gain, body protein percent,
 * storage efficiency, maintenance need per kg and diet utilisation percent. 諸情報 finds the row for
 * a sex and age and returns one of those columns chosen by flags. The calc methods turn such
 * values into maintenance need, new-tissue storage and the estimated average requirement or
 * recommended amount, adding the stage-dependent amounts.
 */
using System;

namespace JalreZa
{
    public static partial class KIJUN2020
    {

        /// <summary>
        /// Holds constants and stateless methods only; the caller supplies the bag to read.
        /// </summary>
        public static class PROTEIN
        {
            /// <summary>
            /// The only table of this class covers ages 1 to 17.
            /// </summary>
            public const string FILENAME_KIDS = "PROTEIN_KIDS.csv";

            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";
            /// <summary>
            /// Passed to textbag.set with the other layout constants. This is the same α and β pair
            /// as the mineral tables.
            /// </summary>
            public const string OUTKUGIRI = "α";
            public const string OUTKUGIRI2 = "β";

            // 母乳中のたんぱく質量（泌乳量0.78L/日 × 母乳中たんぱく質濃度12.6g/L）
            public const double DEFAULT_母乳中たんぱく質量_ProteinMassInBreastMilk = 0.78 * 12.6;
            // 食事性たんぱく質から母乳たんぱく質への転換されると仮定
            public const double DEFAULT_食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein = 70.0; // ( % )


            /// <summary>
            /// Passed to every item_double_minmax call; no cell in this table holds a '～' range.
            /// </summary>
            private const string POINT = ".";
            private const string MINMAXKUGIRI = @"～";
            /// <summary>
            /// Age band header. Its cells are 'from～to', or a single age as handled in 諸情報.
            /// </summary>
            private const string TITLE_AGEMINMAX = @"年齢範囲";

            /// <summary>
            /// Returns the protein table. Sex is a column of its own here, not part of a header.
            /// </summary>
            public static string DEFAULT()
            {
                // Each band has one row per sex. The bands stop at 15～17, so 諸情報 returns err for
                // ages 18 and up as well as for age 0.
                System.Collections.Generic.List<string> Ls = new System.Collections.Generic.List<string>
            {
                "  ,年齢範囲,性別  ,参照体重(kg),体重増加量(kg/年),体たんぱく質(％),蓄積効率(％),良質な動物性たんぱく質における維持必要量(g/kg),日常食混合たんぱく質の利用効率(％),出典",
                "01,1～2    ,だん性,11.5        ,2.1              ,13.2            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "02,1～2    ,女性  ,11.0        ,2.2              ,13.0            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "03,3～5    ,だん性,16.5        ,2.1              ,14.7            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "04,3～5    ,女性  ,16.1        ,2.1              ,13.0            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "05,6～7    ,だん性,22.2        ,2.7              ,15.5            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "06,6～7    ,女性  ,21.9        ,2.5              ,14.1            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "07,8～9    ,だん性,28.0        ,3.2              ,14.5            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "08,8～9    ,女性  ,27.4        ,3.4              ,13.7            ,40          ,0.66                                          ,70                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "09,10～11  ,だん性,35.6        ,4.7              ,13.9            ,40          ,0.66                                          ,75                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "10,10～11  ,女性  ,36.3        ,5.1              ,14.6            ,40          ,0.66                                          ,75                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "11,12～14  ,だん性,49.0        ,5.1              ,13.9            ,40          ,0.66                                          ,80                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "12,12～14  ,女性  ,47.5        ,3.0              ,14.8            ,40          ,0.66                                          ,80                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "13,15～17  ,だん性,59.7        ,2.0              ,15.0            ,40          ,0.66                                          ,85                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧",
                "14,15～17  ,女性  ,51.9        ,0.7              ,11.9            ,40          ,0.66                                          ,85                                ,https://www.mhlw.go.jp/content/10904750/000586557.pdf、https://www.mhlw.go.jp/content/10904750/000586556.pdf　2021年1月14日閲覧"
            };
                // Spaces are removed so that the header texts equal the literal column titles used
                // in 諸情報.
                return string.Join(ROWKUGIRI, Ls.ToArray()).Replace(" ", "");
            }
            /// <summary>
            /// Only loads the table; it makes no lookups.
            /// </summary>
            public static void test()
            {
                textbag bagobj = new textbag();
                bagobj.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);
            }

            /// <summary>
            /// 諸情報の中から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="sex">「だん性」または「女性」を指定する。</param>      
            /// <param name="age">年齢を指定する</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返す</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返す</param>     
            /// <returns>目標量の最小値または最大値を返す</returns>      
            public static double 諸情報(textbag bag, string sex, int age, bool minTRUEmaxFALSE, bool is参照体重kg, bool is体重増加量kg, bool is体たんぱく質percent, bool is蓄積効率percent, bool is良質な動物性たんぱく質における維持必要量_gkg, bool is日常食混合たんぱく質の利用効率percent, double err)
            {
                // Every value starts as NaN, and each one stays NaN unless its flag asks for it.
                double _参照体重kg = double.NaN;
                double _体重増加量kg = double.NaN;
                double _体たんぱく質percent = double.NaN;
                double _蓄積効率percent = double.NaN;
                double _良質な動物性たんぱく質における維持必要量_gkg = double.NaN;
                double _日常食混合たんぱく質の利用効率percent = double.NaN;
                try
                {
                    // Rows are searched by their cells, not by key. The first row whose age range
                    // covers age and whose 性別 cell equals sex exactly is used.
                    int targetkey = int.MinValue;
                    // Rows are scanned in the order the bag returns its keys.
                    int[] keys = bag.keys();
                    for (int i = 0; i <= keys.Length - 1; i += 1)
                    {
                        // The empty default lets IndexOf run on a row with no age cell without
                        // throwing.
                        string agemaxmin = bag.item(keys[i], TITLE_AGEMINMAX, "");
                        int age_min, age_max;
                        age_min = int.MaxValue;
                        age_max = int.MinValue;
                        // A cell without '～' is read as a single age N, giving the range N to N.
                        // If it does not parse, min is int.MaxValue and max int.MinValue, and the
                        // row cannot match.
                        if (agemaxmin.IndexOf(MINMAXKUGIRI) == -1)
                        {
                            age_min = GENERIC.INTEGER.strTOint(agemaxmin, int.MaxValue);
                            age_max = GENERIC.INTEGER.strTOint(agemaxmin, int.MinValue);
                        }
                        else
                        {
                            // 10～11 gives 10 and 11. Unlike the other tables, an empty end falls
                            // back to an impossible value here, so an open range such as 15～ would
                            // match no age.
                            string[] str = agemaxmin.Split(MINMAXKUGIRI.ToCharArray());
                            age_min = GENERIC.INTEGER.strTOint(str[0], int.MaxValue);
                            age_max = GENERIC.INTEGER.strTOint(str[1], int.MinValue);
                        }
                        // Literal column title; it must match the header exactly.
                        string _sex = bag.item(keys[i], "性別", "");

                        // Both the range test and the exact sex test must hold. だん性 aged 10
                        // selects row 09, 10～11.
                        if (age_min <= age && age <= age_max && _sex.Equals(sex))
                        {
                            targetkey = keys[i];
                            break;
                        }
                    }
                    // No matching row means no value can be read, so err is returned before any
                    // column is touched.
                    if (targetkey == int.MinValue)
                    {
                        return err;
                    }

                    // Each requested column is read in its own try. A failed read leaves only that
                    // value NaN, and values not requested stay NaN.
                    _参照体重kg = double.NaN;
                    try
                    {
                        if ((is参照体重kg))
                        {
                            // All reads pass NaN as the failure value, so the return choice below
                            // can tell a failed read from a real number.
                            _参照体重kg = bag.item_double_minmax(targetkey, "参照体重(kg)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }

                    _体重増加量kg = double.NaN;
                    try
                    {
                        if ((is体重増加量kg))
                        {
                            _体重増加量kg = bag.item_double_minmax(targetkey, "体重増加量(kg/年)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }

                    _体たんぱく質percent = double.NaN;
                    try
                    {
                        if ((is体たんぱく質percent))
                        {
                            _体たんぱく質percent = bag.item_double_minmax(targetkey, "体たんぱく質(％)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }

                    _蓄積効率percent = double.NaN;
                    try
                    {
                        if ((is蓄積効率percent))
                        {
                            _蓄積効率percent = bag.item_double_minmax(targetkey, "蓄積効率(％)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }

                    _良質な動物性たんぱく質における維持必要量_gkg = double.NaN;
                    try
                    {
                        if ((is良質な動物性たんぱく質における維持必要量_gkg))
                        {
                            _良質な動物性たんぱく質における維持必要量_gkg = bag.item_double_minmax(targetkey, "良質な動物性たんぱく質における維持必要量(g/kg)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }
                    _日常食混合たんぱく質の利用効率percent = double.NaN;
                    try
                    {
                        if ((is日常食混合たんぱく質の利用効率percent))
                        {
                            _日常食混合たんぱく質の利用効率percent = bag.item_double_minmax(targetkey, "日常食混合たんぱく質の利用効率(％)", POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);
                        }
                    }
                    catch
                    {
                    }
                    // Only one value comes back even when several flags are set. The fixed
                    // priority is body protein, weight gain, reference weight, utilisation
                    // efficiency, maintenance need, then storage efficiency.
                    if ((is体たんぱく質percent))
                    {
                        // A NaN for the chosen value gives err; it does not fall through to the
                        // next flag's value.
                        return double.IsNaN(_体たんぱく質percent) ? err : _体たんぱく質percent;
                    }
                    if ((is体重増加量kg))
                    {
                        return double.IsNaN(_体重増加量kg) ? err : _体重増加量kg;
                    }
                    if ((is参照体重kg))
                    {
                        return double.IsNaN(_参照体重kg) ? err : _参照体重kg;
                    }
                    if ((is日常食混合たんぱく質の利用効率percent))
                    {
                        return double.IsNaN(_日常食混合たんぱく質の利用効率percent) ? err : _日常食混合たんぱく質の利用効率percent;
                    }
                    if ((is良質な動物性たんぱく質における維持必要量_gkg))
                    {
                        return double.IsNaN(_良質な動物性たんぱく質における維持必要量_gkg) ? err : _良質な動物性たんぱく質における維持必要量_gkg;
                    }
                    if ((is蓄積効率percent))
                    {
                        return double.IsNaN(_蓄積効率percent) ? err : _蓄積効率percent;
                    }
                    // No flag set returns err.
                    return err;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// たんぱく質の必要量の計算関数群    
            /// </summary>      
            public static class calc
            {


                /// <summary>
                /// 推定平均必要量または推奨量の値を返す（推定平均必要量、推奨量の違いは必要量の言葉を挿入する）         
                /// </summary>      
                /// <param name="維持必要量_MaintenanceRequirement">維持必要量に関する値を指定する。</param>      
                /// <param name="新生組織蓄積量_NewTissueAccumulation">新生組織蓄積量に関する値を指定する。</param>      
                /// <param name="minTRUEmaxFALSE">TRUEを指定すると推定平均必要量の値を、FALSEを指定すると推奨量の値を返す。</param>    
                /// <returns>推定平均必要量または推奨量の値を返す</returns>      
                public static double 推定平均必要量or推奨量_EstimatedAverageRequirement_or_RecommendedAmount(double 維持必要量_MaintenanceRequirement, double 新生組織蓄積量_NewTissueAccumulation, bool minTRUEmaxFALSE)
                {
                    // The sum is the estimated average requirement. For だん性 10～11, 31.33 + 4.47 =
                    // 35.80 g.
                    double a = 維持必要量_MaintenanceRequirement + 新生組織蓄積量_NewTissueAccumulation;
                    // false scales the sum by 1.25 for the recommended amount, so 35.80 becomes
                    // 44.75 g.
                    if (minTRUEmaxFALSE == false)
                    {
                        a *= 1.25;
                    }

                    return a;
                }

                /// <summary>
                /// 維持必要量の値を返す         
                /// </summary>      
                /// <param name="良質な動物性たんぱく質における維持必要量_MaintenanceRequirementsForGoodAnimalProtein">良質な動物性たんぱく質における維持必要量に関する値を指定する。</param>      
                /// <param name="日常食混合たんぱく質の利用効率_UtilizationEfficiencyOfProteinMixedInDailyDiet">日常食混合たんぱく質の利用効率に関する値を指定する。</param>      
                /// <param name="体重_Weight">体重に関する値を指定する。</param>    
                /// <returns>維持必要量の値を返す</returns>      
                public static double 維持必要量_MaintenanceRequirement(double 良質な動物性たんぱく質における維持必要量_MaintenanceRequirementsForGoodAnimalProtein, double 日常食混合たんぱく質の利用効率_UtilizationEfficiencyOfProteinMixedInDailyDiet, double 体重_Weight)
                {
                    // Per-kg need divided by utilisation as a fraction, times weight. For だん性
                    // 10～11, 0.66 / 0.75 × 35.6 = 31.328 g. A utilisation of 0 divides by zero and
                    // gives infinity, as double arithmetic does.
                    return 良質な動物性たんぱく質における維持必要量_MaintenanceRequirementsForGoodAnimalProtein / (日常食混合たんぱく質の利用効率_UtilizationEfficiencyOfProteinMixedInDailyDiet / 100) * 体重_Weight;
                }
                /// <summary>
                /// 新生組織蓄積量の値を返す         
                /// </summary>      
                /// <param name="たんぱく質蓄積量_AmountOfProteinAccumulated">たんぱく質蓄積量に関する値を指定する。</param>      
                /// <param name="蓄積効率_AccumulationEfficiency">蓄積効率に関する値を指定する。</param>    
                /// <returns>新生組織蓄積量の値を返す</returns>      
                public static double 新生組織蓄積量_NewTissueAccumulation(double たんぱく質蓄積量_AmountOfProteinAccumulated, double 蓄積効率_AccumulationEfficiency)
                {
                    // Accumulated protein divided by efficiency as a fraction. 1.79 / 0.40 ≈ 4.47
                    // g, with the table's efficiency of 40 %.
                    return たんぱく質蓄積量_AmountOfProteinAccumulated / (蓄積効率_AccumulationEfficiency / 100);
                }

                /// <summary>
                /// 授乳に関係した分を維持必要量の値に付加する（授乳と付加しないも含む）         
                /// </summary>      
                /// <param name="addition">授乳のときのみ付加が有効。</param>      
                /// <param name="母乳中たんぱく質量_ProteinMassInBreastMilk">母乳中たんぱく質量_ProteinMassInBreastMilkに関する値を指定する。</param>   
                /// <param name="食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein">食事性たんぱく質から母乳たんぱく質への変換効率に関する値を指定する。</param>    
                /// <returns>授乳に関係した分を維持必要量の値に付加する</returns>      
                public static double 維持必要量への授乳婦における付加量_AdditionalAmountInLactatingWomenToMaintenanceRequirements(string addition, double 母乳中たんぱく質量_ProteinMassInBreastMilk, double 食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein)
                {
                    // Only the exact string 授乳 adds anything. null or any other stage gives 0.
                    if (addition == null || addition.Equals("授乳") == false)
                    {
                        return 0.00;
                    }
                    // With the class constants, 0.78 × 12.6 = 9.828 g per day, divided by 70 /
                    // 100, gives 14.04 g.
                    return 母乳中たんぱく質量_ProteinMassInBreastMilk / (食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein / 100);
                }

                /// <summary>
                /// たんぱく質蓄積量を返す（妊娠と付加しないも含む）       
                /// </summary>      
                /// <param name="児_体重_Weight">児_体重_Weightに関する値を指定する。</param>      
                /// <param name="児_体重増加量_WeightGain">児_体重増加量_WeightGainに関する値を指定する。</param>   
                /// <param name="児_体たんぱく質_BodyProtein">児_体たんぱく質_BodyProteinに関する値を指定する。</param>    
                /// <param name="addition">妊娠のときのみ付加が有効。</param> 
                /// <param name="age">年齢での計算を見分けるため。</param>
                /// <returns>たんぱく質蓄積量の値を返す</returns>      
                public static double たんぱく質蓄積量_AmountOfProteinAccumulated(double 児_体重_Weight, double 児_体重増加量_WeightGain, double 児_体たんぱく質_BodyProtein, int age, string addition)
                {
                    // The weight argument is not used in either term below.
                    double A_年齢 = 0;
                    // The child growth term applies only for ages 1 to 17 and is 0 for any other
                    // age.
                    if (1 <= age && age <= 17)
                    {
                        // kg per year × 1000 / 365 gives g per day, times body protein as a
                        // fraction. For だん性 10～11, 4.7 × 1000 / 365 × 0.139 ≈ 1.79 g.
                        A_年齢 = 児_体重増加量_WeightGain * 1000.00 / 365.00 * (児_体たんぱく質_BodyProtein / 100);
                    }
                    else
                    {
                        A_年齢 = 0;
                    }
                    // The pregnancy term is a fixed number: 1.94 for 妊娠中期 and 8.16 for 妊娠後期. null,
                    // 授乳 or any other string adds 0.
                    double B_妊娠 = 0;
                    // 妊娠初期では妊婦による特別な摂取基準量の付加は考えられない
                    if (addition == null || addition.Equals("妊娠初期"))
                    {
                        B_妊娠 = 0;
                    }
                    // 妊娠中期
                    else if (addition.Equals("妊娠中期"))
                    {
                        B_妊娠 = 1.94;
                    }
                    // 妊娠後期
                    else if (addition.Equals("妊娠後期"))
                    {
                        B_妊娠 = 8.16;
                    }
                    else
                    {
                        B_妊娠 = 0;
                    }
                    // Both terms can apply at once. Age 16 in 妊娠後期 adds 8.16 to that age's growth
                    // term.
                    return A_年齢 + B_妊娠;
                }




            }






        }

    }
}
