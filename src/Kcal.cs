/*
 * Computes estimated energy requirements from two built-in tables read through textbag. The main
 * table has one row per sex and age band, keyed in column 0, with columns for the basal reference
 * value, reference weight, three activity-level multipliers, weight gain and energy density. The
 * second table maps each pregnancy or lactation stage to an added amount. The lookups first find
 * the row, by its 'sex|from～to' cell or by stage name, and then read one named column with
 * item_double_minmax, returning the caller's err on any miss or exception. The calc class combines
 * those numbers: reference value × weight, that × activity level, plus child storage and the stage
 * amount.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {
        /// <summary>
        /// Each lookup takes the bag to read, so the two tables stay separate and the class keeps
        /// no state.
        /// </summary>
        public static class KCAL
        {


            /// <summary>
            /// KIJUN2020_KCAL。
            /// </summary>
            public const string FILENAME = "KCAL.csv";
            /// <summary>
            /// Name of the second table. DEFAULT_ENERGYADDITION builds it, and it is loaded into
            /// its own textbag, not merged with the main table.
            /// </summary>
            public const string FILENAME_EnergyAddition = "KCAL_Energy addition.csv";

            /// <summary>
            /// Both tables share these layout settings: header in row 0, data from row 1, key in
            /// column 0, CRLF rows and comma columns.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = @",";
            public const string OUTKUGIRI = "γ";           //KIJUN2020_KCAL
            public const string OUTKUGIRI2 = "δ";           //KIJUN2020_KCAL　

            /// <summary>
            /// Decimal point and range separator passed with every item_double_minmax call. Ranges
            /// such as 1～2 occur only in the sex-and-age cells, and the numeric cells here are
            /// single numbers.
            /// </summary>
            private const string POINT = ".";
            private const string MINMAXKUGIRI = @"～";
            /// <summary>
            /// Unlike the nutrient tables, sex and age sit in a row cell under this header rather
            /// than in column titles, so every lookup here picks a row by it and a column by a
            /// fixed title.
            /// </summary>
            private const string TITLE_SEXandAGE = "性別および年代";
            /// <summary>
            /// The column titles below must equal the header texts of DEFAULT exactly, after its
            /// spaces are removed.
            /// </summary>
            private const string TITLE_基礎代謝基準値BasalMetabolicReferenceValue = "基礎代謝基準値(kcal/[kg_weight]/day)";
            private const string TITLE_参照体重ReferenceWeight = "参照体重(kg)";
            /// <summary>
            /// This is only a prefix. The headers are 身体活動レベル|１, |２ and |３, and the part after '|'
            /// is the level string used by the two activity-level methods.
            /// </summary>
            private const string TITLE_身体活動レベルPhysicalActivityLevel_LEFT = "身体活動レベル";
            /// <summary>
            /// Weight gain and energy density are filled only in the rows for ages 1 to 17. Adult
            /// rows hold '─'.
            /// </summary>
            private const string TITLE_体重増加量WeightGain = "体重増加量(kg/year)";
            private const string TITLE_エネルギー密度EnergyDensity = "エネルギー密度(kcal/g)";
            /// <summary>
            /// Headers of the energy-addition table: the stage-name column and the added-amount
            /// column.
            /// </summary>
            private const string EnergyAddition_TITLE_ADDITION = "加算属性";
            private const string EnergyAddition_TITLE_ADDITION_DOUBLE = "付加量";



            /// <summary>
            /// Returns the main table text. Each row's second cell is the 'sex|from～to' value that
            /// sexANDageTOkeyint parses.
            /// </summary>
            public static string DEFAULT()
            {
                // '─' marks a cell with no value, for example no low or high activity level at
                // ages 1 to 5 and no growth data from 18 up. What item_double_minmax returns for
                // such a cell is decided by textbag. Row keys are two-digit strings, and the
                // だん性|30～49 row carries key 24 out of sequence.
                List<string> L = new List<string>
            {
                "  ,性別および年代,基礎代謝基準値(kcal/[kg_weight]/day) ,参照体重(kg),身体活動レベル|１,身体活動レベル|２,身体活動レベル|３,体重増加量(kg/year),エネルギー密度(kcal/g),出典",
                "01,だん性|1～2   ,61                                   ,11.5        ,─               ,1.35             ,─               ,2.1                ,3.5                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "02,だん性|3～5   ,54.8                                 ,16.5        ,─               ,1.45             ,─               ,2.1                ,1.5                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "03,だん性|6～7   ,44.3                                 ,22.2        ,1.35             ,1.55             ,1.75             ,2.6                ,2.1                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "04,だん性|8～9   ,40.8                                 ,28          ,1.4              ,1.6              ,1.8              ,3.4                ,2.5                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "05,だん性|10～11 ,37.4                                 ,35.6        ,1.45             ,1.65             ,1.85             ,4.6                ,3                     ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "06,だん性|12～14 ,31                                   ,49          ,1.5              ,1.7              ,1.9              ,4.5                ,1.5                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "07,だん性|15～17 ,27                                   ,59.7        ,1.55             ,1.75             ,1.95             ,2                  ,1.9                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "08,だん性|18～29 ,23.7                                 ,64.5        ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "24,だん性|30～49 ,22.5                                 ,68.1        ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "09,だん性|50～64 ,21.8                                 ,68          ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "10,だん性|65～74 ,21.6                                 ,65          ,1.45             ,1.7              ,1.95             ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "11,だん性|75～   ,21.5                                 ,59.6        ,1.4              ,1.65             ,─               ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "12,女性|1～2     ,59.7                                 ,11          ,─               ,1.35             ,─               ,2.2                ,2.4                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "13,女性|3～5     ,52.2                                 ,16.1        ,─               ,1.45             ,─               ,2.2                ,2                     ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "14,女性|6～7     ,41.9                                 ,21.9        ,1.35             ,1.55             ,1.75             ,2.5                ,2.8                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "15,女性|8～9     ,38.3                                 ,27.4        ,1.4              ,1.6              ,1.8              ,3.6                ,3.2                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "16,女性|10～11   ,34.8                                 ,36.3        ,1.45             ,1.65             ,1.85             ,4.5                ,2.6                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "17,女性|12～14   ,29.6                                 ,47.5        ,1.5              ,1.7              ,1.9              ,3                  ,3                     ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "18,女性|15～17   ,25.3                                 ,51.9        ,1.55             ,1.75             ,1.95             ,0.6                ,4.7                   ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "19,女性|18～29   ,22.1                                 ,50.3        ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "20,女性|30～49   ,21.9                                 ,53          ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "21,女性|50～64   ,20.7                                 ,53.8        ,1.5              ,1.75             ,2                ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "22,女性|65～74   ,20.7                                 ,52.1        ,1.45             ,1.7              ,1.95             ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧",
                "23,女性|75～     ,20.7                                 ,48.8        ,1.4              ,1.65             ,─               ,─                 ,─                    ,https://www.mhlw.go.jp/content/10904750/000586556.pdf p.74、79、80 2021年1月16日閲覧"
            };
                // Spaces are removed after joining, so the aligned layout costs nothing. The
                // header texts must then match the TITLE_ constants exactly, for example 参照体重(kg).
                return string.Join(ROWKUGIRI, L.ToArray()).Replace(" ", "");
            }
            /// <summary>
            /// Four stage rows, each with a single added amount. 妊娠初期 is 50, 妊娠中期 250, 妊娠後期 450 and
            /// 授乳 350.
            /// </summary>
            public static string DEFAULT_ENERGYADDITION()
            {
                List<string> L = new List<string>
            {
                " ,加算属性,付加量,出典",
                "1,妊娠初期,50,https://www.mhlw.go.jp/content/10904750/000586556.pdf p81～82 2021.1.16閲覧",
                "2,妊娠中期,250,https://www.mhlw.go.jp/content/10904750/000586556.pdf p81～82 2021.1.16閲覧",
                "3,妊娠後期,450,https://www.mhlw.go.jp/content/10904750/000586556.pdf p81～82 2021.1.16閲覧",
                "4,授乳,350,https://www.mhlw.go.jp/content/10904750/000586556.pdf p81～82 2021.1.16閲覧"
            };
                // Same space stripping as DEFAULT. A stage name must match the addition argument
                // exactly for its row to be found.
                return string.Join(ROWKUGIRI, L.ToArray()).Replace(" ", "");
            }


            /// <summary>
            /// Builds two separate bags, one per table, because each lookup reads only the table it
            /// is given. The results are discarded.
            /// </summary>
            public static void test()
            {
                // Both bags use the same layout constants, since the two tables share their
                // header, key and separator layout.
                textbag bagobj1 = new textbag();
                bagobj1.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);

                // 女性 aged 26 falls in the row 女性|18～29, whose basal reference value is 22.1.
                基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bagobj1, "女性", 26, true, false, double.NaN);
                // だん性 aged 77 falls in だん性|75～, whose open upper end covers every higher age. Its
                // reference weight is 59.6.
                基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bagobj1, "だん性", 77, false, false, double.NaN);

                // The addition table must be in its own bag. Stage rows have no 性別および年代 cell, and
                // the main-table lookups would find no row in them.
                textbag bagobj2 = new textbag();
                bagobj2.set(DEFAULT_ENERGYADDITION(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);
                string[] additions = new string[] { "妊娠初期", "授乳", "妊娠中期", "妊娠後期" };
                for (int i = 0; i <= additions.Length - 1; i += 1)
                {
                    // Requests the low end for every stage. Since each amount is a single number,
                    // both ends give the same value.
                    妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(bagobj2, additions[i], true, double.NaN);
                }
            }








            /// <summary>
            /// 妊婦および授乳婦のエネルギー付加量を返します。    
            /// </summary>      
            /// <param name="addition">「妊娠初期」「妊娠中期」「妊娠後期」「授乳」を指定してください。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double 妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(textbag bagobj_EnergyAddition, string addition, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // int.MinValue stands for 'not found'. The first row whose 加算属性 cell equals
                    // addition exactly is taken.
                    int ENERGYADDITION_KEY = int.MinValue;
                    int[] keys = bagobj_EnergyAddition.keys();
                    for (int i = 0; i <= keys.Length - 1; i += 1)
                    {
                        // Exact text comparison: 授乳 matches row 4, whose 付加量 is 350.
                        if ((bagobj_EnergyAddition.item(keys[i], EnergyAddition_TITLE_ADDITION, "").Equals(addition)))
                        {
                            ENERGYADDITION_KEY = keys[i];
                            break;
                        }
                    }
                    // An unknown stage returns err without reading any amount.
                    if (ENERGYADDITION_KEY == int.MinValue)
                    {
                        return err;
                    }

                    // The amount column uses the same min/max call as every other lookup.
                    return bagobj_EnergyAddition.item_double_minmax(ENERGYADDITION_KEY, EnergyAddition_TITLE_ADDITION_DOUBLE, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// 性別・年齢・栄養素名から基礎代謝基準値、参照体重の値を最小値または最大値でdoubleで返します。    
            /// </summary>      
            /// <param name="sex">性別</param>      
            /// <param name="age">年齢</param>      
            /// <param name="基礎代謝量BasalMetabolicRateTRUE_参照体重ReferenceWeightFALSE">TRUEだと基礎代謝量の値を、FALSEだと参照体重の値を返します。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double 基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(textbag bagobj, string sex, int age, bool 基礎代謝量BasalMetabolicRateTRUE_参照体重ReferenceWeightFALSE, bool minTRUEmaxFALSE, double err)
            {
                double ret = double.NaN;

                try
                {
                    // The sex and age pick a row here, not a column, and the flag below picks a
                    // fixed column.
                    int GRP_sexandage = function.sexANDageTOkeyint(bagobj, sex, age, int.MinValue);
                    if (GRP_sexandage == int.MinValue)
                    {
                        return err;
                    }

                    // true reads the basal reference value in kcal per kg per day, and false reads
                    // the reference weight in kg. These are the two inputs that
                    // calc.基礎代謝量_BasalMetabolicRate multiplies.
                    if (基礎代謝量BasalMetabolicRateTRUE_参照体重ReferenceWeightFALSE)
                    {
                        ret = bagobj.item_double_minmax(GRP_sexandage, TITLE_基礎代謝基準値BasalMetabolicReferenceValue, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                    }
                    else
                    {
                        ret = bagobj.item_double_minmax(GRP_sexandage, TITLE_参照体重ReferenceWeight, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                    }
                    return ret;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// 体重増加量、またはエネルギー密度の値をdoubleで返します。    
            /// </summary>     
            ///<param name="age">年齢を指定します。（0～100歳）</param>   
            ///<param name="体重増加量WeightGainTRUE_エネルギー密度EnergyDensityFALSE">TRUEを指定すると体重増加量を、FALSEを指定するとエネルギー密度を返します。</param>   
            ///<param name="minTRUEmaxFALSE">TRUEを指定すると値の最小値を、FALSEを指定すると値の最大値を返します。</param>   
            ///<param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param> 
            ///<returns>体重増加量、またはエネルギー密度の値をdoubleで返します。</returns> 
            public static double 体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(textbag bagobj, string sex, int age, bool 体重増加量WeightGainTRUE_エネルギー密度EnergyDensityFALSE, bool minTRUEmaxFALSE, double err)
            {
                double ret = double.NaN;
                try
                {
                    // Same row search as above. Rows for adults hold '─' in both columns read
                    // below.
                    int GRP_sexandage = function.sexANDageTOkeyint(bagobj, sex, age, int.MinValue);
                    if (GRP_sexandage == int.MinValue)
                    {
                        return err;
                    }

                    // Example: だん性 aged 10 is in the row だん性|10～11, which gives weight gain 4.6
                    // and energy density 3.
                    if (体重増加量WeightGainTRUE_エネルギー密度EnergyDensityFALSE)
                    {
                        ret = bagobj.item_double_minmax(GRP_sexandage, TITLE_体重増加量WeightGain, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                    }
                    else
                    {
                        ret = bagobj.item_double_minmax(GRP_sexandage, TITLE_エネルギー密度EnergyDensity, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                    }
                    return ret;
                }
                catch
                {
                    return err;
                }

            }





            /// <summary>
            /// 今回使用した身体活動レベルの情報を得ます。    
            /// </summary>      
            ///<returns>今回使用した身体活動レベルの情報</returns> 
            public static string[] 身体活動レベル一覧_ListOfPhysicalActivityLevels(textbag bagobj)
            {
                // Collects, in header order, the part after '|' of every header that starts with
                // 身体活動レベル. These are the level strings 身体活動レベルから数値 accepts.
                string[] titles = bagobj.titles();
                List<string> ret = new List<string>();
                for (int i = 0; i <= titles.Length - 1; i += 1)
                {
                    try
                    {
                        string title = titles[i];
                        // Null titles are skipped before the prefix check.
                        if (title != null)
                        {
                            string tle = TITLE_身体活動レベルPhysicalActivityLevel_LEFT;
                            // Substring throws for headers shorter than the prefix, such as 出典.
                            // The catch skips those headers.
                            if (title.Substring(0, tle.Length).Equals(tle))
                            {
                                string RET = title;
                                // Only the text after the first '|' is kept, for example '２' from
                                // 身体活動レベル|２.
                                RET = RET.Substring(RET.IndexOf("|") + 1);
                                ret.Add(RET);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return ret.ToArray();
            }
            /// <summary>
            /// 身体活動レベルの文字列から身体活動レベルの値を得ます。    
            /// </summary>      
            ///<param name="age">年齢を指定します。（0～100歳）</param>   
            ///<param name="levelstring">身体活動レベルの文字列を指定します。（身体活動レベル一覧_ListOfPhysicalActivityLevelsの戻り値の要素）</param>   
            ///<param name="minTRUEmaxFALSE">TRUEを指定すると値の最小値を、FALSEを指定すると値の最大値を返します。</param>   
            ///<param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param> 
            ///<returns>身体活動レベルの値</returns> 
            public static double 身体活動レベルから数値(textbag bagobj, string sex, int age, string levelstring, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // An unknown sex or age returns err before any column title is built.
                    int GRP_sexandage = function.sexANDageTOkeyint(bagobj, sex, age, int.MinValue);
                    if (GRP_sexandage == int.MinValue)
                    {
                        return err;
                    }

                    // Rebuilds the full header from a level string, so '２' becomes 身体活動レベル|２. For
                    // 女性 aged 40 that column holds 1.75.
                    string level_ANDlevelsTOactivityによる値 = TITLE_身体活動レベルPhysicalActivityLevel_LEFT + "|" + levelstring;

                    // The level string is not checked against the headers. A level that is not in
                    // the list leaves the result to item_double_minmax, which also receives err.
                    return bagobj.item_double_minmax(GRP_sexandage, level_ANDlevelsTOactivityによる値, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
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
                /// 性別・年齢から性別および年代のkey値を返す。    
                /// </summary>      
                /// <param name="sex">性別</param>      
                /// <param name="age">年齢」</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合は引数errを返します。</param>     
                /// <returns>性別および年代のkey値を返す</returns>      
                public static int sexANDageTOkeyint(textbag bagobj, string sex, int age, int err)
                {
                    // Reads each row's 性別および年代 cell, such as 女性|30～49, splits it into a sex and an
                    // age range, and returns the first row key whose sex matches exactly and whose
                    // range covers age.
                    int ret = err;
                    try
                    {
                        // Rows are tried in the order the bag returns its keys, so key numbering
                        // does not affect which row matches.
                        int[] keys = bagobj.keys();
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            try
                            {
                                // The empty default gives a row without this cell an empty sex, so
                                // it never matches a non-empty sex.
                                string _sexANDageOBJ = bagobj.item(keys[i], TITLE_SEXandAGE, "");
                                string _sex = "";
                                // A cell without '|' leaves _sex empty, so it can only match an
                                // empty sex argument.
                                if ((_sexANDageOBJ != null) && (_sexANDageOBJ.IndexOf("|") != -1))
                                {
                                    _sex = _sexANDageOBJ.Substring(0, _sexANDageOBJ.IndexOf("|"));
                                }
                                // The starting values form a range that no age can satisfy. They
                                // stay in place if the parse below fails.
                                int _age_min = int.MaxValue;
                                int _age_max = int.MinValue;
                                try
                                {
                                    // A cell without '～' throws at [1] after the low end is set.
                                    // max stays int.MinValue, so that row is passed over.
                                    string[] _ageINFOmin_max = _sexANDageOBJ.Substring(_sexANDageOBJ.IndexOf("|") + 1).Split(MINMAXKUGIRI.ToCharArray());
                                    _age_min = GENERIC.INTEGER.strTOint(_ageINFOmin_max[0], 1);
                                    // 75～ splits into [75, ''], and the empty end defaults to
                                    // int.MaxValue, so every age from 75 up matches.
                                    _age_max = GENERIC.INTEGER.strTOint(_ageINFOmin_max[1], int.MaxValue);
                                }
                                catch
                                {
                                }

                                // Sex is compared with Equals on the text before '|'. Row and
                                // column layouts therefore need the same sex strings that the
                                // nutrient tables use in their headers.
                                if ((_sex.Equals(sex)) && (_age_min <= age) && (age <= _age_max))
                                {
                                    ret = keys[i];
                                    break;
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

            }

            /// <summary>
            /// Pure arithmetic on values the caller has already looked up; nothing here reads a
            /// table.
            /// </summary>
            public static class calc
            {
                /// <summary>
                /// 推定エネルギー必要量を返す　      
                /// </summary>      
                /// <param name="基礎代謝量_BasalMetabolicRate">基礎代謝量の値を指定する。</param>      
                /// <param name="身体活動レベル_PhysicalActivityLevel">身体活動レベルの値を指定する。</param>   / <param name="小児のエネルギー蓄積量_EnergyStorageInChildren">小児のエネルギー蓄積量の値を指定する。基本はNaNにしておき、エネルギー蓄積量が小児の場合のみ値を指定する。</param>      
                /// <param name="妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen">妊婦および授乳婦のエネルギー付加量の値を指定する。基本はNaNにしておき、妊婦および授乳婦の場合は値を指定する</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合は引数errを返します。</param>   
                /// <returns>推定エネルギー必要量をdouble値で返します</returns>      
                public static Dictionary<eiyo, double> 推定エネルギー必要量_EstimatedEnergyRequirements(double 基礎代謝量_BasalMetabolicRate, double 身体活動レベル_PhysicalActivityLevel, double 小児のエネルギー蓄積量_EnergyStorageInChildren, double 妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen, Dictionary<eiyo, double> err)
                {
                    try
                    {
                        // Worked example: basal metabolism 1166 kcal × activity level 1.75 =
                        // 2040.5. Child storage 10 and stage amount 250 bring it to 2300.5 kcal.
                        double A = 身体活動レベル_PhysicalActivityLevel * 基礎代謝量_BasalMetabolicRate;
                        // NaN marks an optional term that should be skipped. NaN in the two
                        // required inputs is not tested, so it passes into the result.
                        if (!(double.IsNaN(小児のエネルギー蓄積量_EnergyStorageInChildren)))
                        {
                            A += 小児のエネルギー蓄積量_EnergyStorageInChildren;
                        }
                        if (!(double.IsNaN(妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen)))
                        {
                            A += 妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen;
                        }
                        // The single-entry result is keyed by エネルギー|kcal, the same name and unit
                        // as the 基準栄養素 cells in the vitamin table, so it can serve as the energy
                        // amount those relative lookups take.
                        eiyo energy = new eiyo { name = "エネルギー", tani = "kcal" };
                        return new Dictionary<eiyo, double>
                            {
                                [energy] = A
                            };
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// 基礎代謝量の値を返す    
                /// </summary>      
                /// <param name="基礎代謝基準値_BasalMetabolicReferenceValue">基礎代謝基準値の値を指定する。</param>      
                /// <param name="体重_Weight">体重の値を指定する。</param>    
                /// <returns>基礎代謝量をdouble値で返します。</returns>      
                public static double 基礎代謝量_BasalMetabolicRate(double 基礎代謝基準値_BasalMetabolicReferenceValue, double 体重_Weight)
                {
                    // Example: 女性 18～29 has reference value 22.1 and weight 50.3 kg, so 22.1 ×
                    // 50.3 = 1111.63 kcal per day.
                    return 基礎代謝基準値_BasalMetabolicReferenceValue * 体重_Weight;
                }



                /// <summary>
                /// 小児のエネルギー蓄積量を返す。    
                /// </summary>      
                /// <param name="age">0～100</param>      
                /// <param name="体重増加量WeightGain">体重増加量の値を指定する。</param>      
                /// <param name="エネルギー密度EnergyDensity">エネルギー密度の値を指定する。</param>      
                /// <returns>小児のエネルギー蓄積量の値を返す</returns>      
                public static double 小児のエネルギー蓄積量_EnergyStorageInChildren(int age, double 体重増加量WeightGain, double エネルギー密度EnergyDensity)
                {
                    // Outside ages 1 to 17 this returns 0, not NaN. Passed into 推定エネルギー必要量 it then
                    // adds nothing, which matches the '─' cells for adults.
                    if (1 > age || age > 17)
                    {
                        return 0;
                    }
                    // kg per year × 1000 / 365 gives g per day, and multiplying by kcal per g
                    // gives kcal. For だん性 10～11, 4.6 × 1000 / 365 × 3 ≈ 37.81 kcal per day.
                    return 体重増加量WeightGain * 1000.00 / 365.00 * エネルギー密度EnergyDensity;
                }


            }

        }

    }
}
