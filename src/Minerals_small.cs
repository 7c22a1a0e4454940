/*
 * Looks up goal ranges for trace minerals in a built-in table read through textbag. Iron has two
 * rows, told apart by the 鉄分少な目 column. Each lookup takes an isFeLess flag with the nutrient and
 * either sex and age or a stage. The helper picks the row whose name, unit and flag all match, the
 * column comes from the age header or a 加算| title, and item_double_minmax reads the cell. When the
 * flagged row is missing, or in the age lookup its cell gives NaN, the method calls itself once
 * with the flag off, so a flagged request falls back to the ordinary row.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {

        /// <summary>
        /// Only the bag passed in is read; the class keeps no state between calls.
        /// </summary>
        public static class MINERALS_SMALL
        {

            /// <summary>
            /// KIJUN2020_MINRERALS_SMALL。
            /// </summary>
            public const string FILENAME = "MINERAKLS_SMALL.csv";

            /// <summary>
            /// Same layout as the other tables: CRLF rows, comma columns, header in row 0, data
            /// from row 1, key in column 0.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = @",";
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            /// <summary>
            /// The same α and β pair as MINERALS_LARGE, passed on to textbag.set only.
            /// </summary>
            public const string OUTKUGIRI = "α";        //KIJUN2020_MINERALS_SMALL
            public const string OUTKUGIRI2 = "β";        //KIJUN2020_MINERALS_SMALL　

            /// <summary>
            /// Range separator for both cells and age headers, for example 8～10 and 65～69.
            /// </summary>
            private const string MINMAXKUGIRI = @"～";
            private const string TITLE_EIYONAME = "栄養素名";
            /// <summary>
            /// Header of the flag column. A row is flagged only when its cell equals
            /// TITLE_IsFeLESS_TRUE exactly, so a blank or any other text counts as unflagged.
            /// </summary>
            private const string TITLE_IsFeLESS = @"鉄分少な目";
            /// <summary>
            /// The comparison is case-sensitive, so 'true' in a cell does not flag the row.
            /// </summary>
            private const string TITLE_IsFeLESS_TRUE = @"TRUE";

            private const string POINT = ".";
            /// <summary>
            /// Returns the trace-mineral table. Its flag column sits between the name and the stage
            /// columns.
            /// </summary>
            public static string DEFAULT()
            {
                // Row 02 repeats 鉄分|mg with TRUE in the flag column. Its だん性 cells are blank, and
                // it is the only flagged row. This table splits the older ages into 65～69 and
                // 70～74, and chromium has no cells for ages under 18.
                List<string> L = new List<string>
            {
                "  ,栄養素名      ,鉄分少な目,加算|妊娠初期,加算|妊娠中期,加算|妊娠後期,加算|授乳   ,だん性|1～2     ,だん性|3～5     ,だん性|6～7     ,だん性|8～9     ,だん性|10～11   ,だん性|12～14   ,だん性|15～17   ,だん性|18～29   ,だん性|30～49   ,だん性|50～64   ,だん性|65～69   ,だん性|70～74   ,だん性|75～     ,女性|1～2       ,女性|3～5       ,女性|6～7       ,女性|8～9       ,女性|10～11     ,女性|12～14     ,女性|15～17     ,女性|18～29     ,女性|30～49     ,女性|50～64     ,女性|65～69     ,女性|70～74     ,女性|75～       ,出典,備考",
                "01,鉄分|mg       ,          ,             ,             ,             ,            ,03.0667～03.6800,03.8000～04.5600,04.7333～05.6800,05.8667～07.0400,07.0667～08.4800,08.2667～09.9200,08.1333～09.7600,06.1333～07.3600,06.3333～07.6000,06.3333～07.6000,06.1333～07.3600,06.1333～07.3600,05.7333～06.8800,03.0667～03.6800,03.7333～04.4800,04.6000～05.5200,06.2000～07.4400,10.0667～12.0800,10.1333～12.1600,08.7333～10.4800,08.7333～10.4800,08.9333～10.7200,09.0000～10.8000,08.8667～10.6400,08.8667～10.6400,08.6000～10.3200,https://www.mhlw.go.jp/content/10904750/000586568.pdf 2021年1月13日閲覧,",
                "02,鉄分|mg       ,TRUE      ,2.0～2.5     ,8.0～9.5     ,8.0～9.5     ,2.0～2.5    ,                ,                ,                ,                ,                ,                ,                ,                ,                ,                ,                ,                ,                ,03.0667～03.6800,03.7333～04.4800,04.6000～05.5200,06.2000～07.4400,07.0000～08.4000,07.0667～08.4800,05.6667～06.8000,05.0667～06.0800,05.2667～06.3200,05.3333～06.4000,05.2000～06.2400,05.2000～06.2400,04.9333～05.9200,https://www.mhlw.go.jp/content/10904750/000586568.pdf 2021年1月13日閲覧,",
                "03,亜鉛|mg       ,          ,1.33～2      ,1.33～2      ,1.33～2      ,2.96～4     ,3～3            ,3～4            ,4～5            ,5～6            ,6～7            ,8～9            ,9～10           ,8～10           ,8～10           ,8～10           ,8～10           ,8～9            ,8～9            ,3～3            ,3～4            ,4～5            ,5～5            ,6～7            ,7～8            ,6～8            ,6～8            ,6～8            ,6～8            ,6～8            ,6～7            ,6～7            ,https://www.tyojyu.or.jp/net/kenkou-tyoju/eiyouso/mineral-zn-cu.html、https://www.mhlw.go.jp/content/10904750/000586568.pdf 2021年1月13日閲覧,",
                "04,銅|mg         ,          ,0.089～0.107 ,0.089～0.107 ,0.089～0.107 ,0.496～0.600,0.2～0.3        ,0.3～0.4        ,0.4～0.5        ,0.4～0.6        ,0.5～0.7        ,0.7～0.8        ,0.8～1.0        ,0.7～0.9        ,0.7～1.0        ,0.7～0.9        ,0.7～0.9        ,0.7～0.9        ,0.7～0.9        ,0.3～0.4        ,0.3～0.4        ,0.4～0.5        ,0.4～0.5        ,0.5～0.7        ,0.6～0.8        ,0.6～0.8        ,0.6～0.8        ,0.6～0.8        ,0.6～0.8        ,0.6～0.8        ,0.6～0.7        ,0.6～0.7        ,https://www.tyojyu.or.jp/net/kenkou-tyoju/eiyouso/mineral-zn-cu.html、https://www.mhlw.go.jp/content/10904750/000586568.pdf 2021年1月13日閲覧,",
                "05,マンガン|mg   ,          ,0～0         ,0～0         ,0～0         ,0～0        ,1.5～1.5        ,1.5～1.5        ,2.0～2.0        ,2.5～2.5        ,3.0～3.0        ,4.0～4.0        ,4.5～4.5        ,4.0～4.0        ,4.0～4.0        ,4.0～4.0        ,4.0～4.0        ,4.0～4.0        ,4.0～4.0        ,1.5～1.5        ,1.5～1.5        ,2.0～2.0        ,2.5～2.5        ,3.0～3.0        ,4.0～4.0        ,3.5～3.5        ,3.5～3.5        ,3.5～3.5        ,3.5～3.5        ,3.5～3.5        ,3.5～3.5        ,3.5～3.5        ,https://www.mhlw.go.jp/content/10904750/000586568.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月13日閲覧,",
                "06,ヨウ素|μg    ,          ,75～110      ,75～110      ,75～110      ,100～140    ,35～50          ,45～60          ,55～75          ,65～90          ,80～110         ,95～140         ,100～140        ,95～130         ,95～130         ,95～130         ,95～130         ,95～130         ,95～130         ,35～50          ,45～60          ,55～75          ,65～90          ,80～110         ,95～140         ,100～140        ,95～130         ,95～130         ,95～130         ,95～130         ,95～130         ,95～130         ,https://www.mhlw.go.jp/content/10904750/000586568.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月13日閲覧,",
                "07,セレン|μg    ,          ,5～15        ,5～15        ,5～15        ,15～20      ,10～10          ,10～15          ,15～15          ,15～20          ,20～25          ,25～30          ,30～35          ,25～30          ,25～30          ,25～30          ,25～30          ,25～30          ,25～30          ,10～10          ,10～10          ,15～15          ,15～20          ,20～25          ,25～30          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,https://www.mhlw.go.jp/content/10904750/000586568.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月13日閲覧,",
                "08,クロム|μg    ,          ,0～0         ,0～0         ,0～0         ,0～0        ,                ,                ,                ,                ,                ,                ,                ,10～10          ,10～10          ,10～10          ,10～10          ,10～10          ,10～10          ,                ,                ,                ,                ,                ,                ,                ,10～10          ,10～10          ,10～10          ,10～10          ,10～10          ,10～10          ,https://www.mhlw.go.jp/content/10904750/000586568.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月13日閲覧,",
                "09,モリブデン|μg,          ,0～0         ,0～0         ,0～0         ,2.52～3.27  ,10～10          ,10～10          ,10～15          ,15～20          ,15～20          ,20～25          ,25～30          ,20～30          ,25～30          ,25～30          ,20～30          ,20～30          ,20～25          ,10～10          ,10～10          ,10～15          ,15～15          ,15～20          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,20～25          ,https://www.mhlw.go.jp/content/10904750/000586568.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月13日閲覧,"
            };
                // The aligning spaces are removed from each row before joining.
                for (int i = 0; i <= L.Count - 1; i += 1)
                {
                    string S = L[i];
                    S = S.Replace(" ", "");
                    L[i] = S;
                }
                return string.Join(ROWKUGIRI, L.ToArray());
            }
            /// <summary>
            /// Every nutrient is queried with and without the flag for ages 1 to 99, both sexes and
            /// both ends. Only iron has a flagged row, so for the other nutrients the flagged calls
            /// take the fallback path.
            /// </summary>
            public static void test()
            {
                List<eiyo> eiyokindlist = new List<eiyo>();
                // 鉄分|mg appears twice in this list, so iron is swept twice.
                eiyokindlist.Add(new eiyo { name = "鉄分", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "鉄分", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "亜鉛", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "銅", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "マンガン", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ヨウ素", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "セレン", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "クロム", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "モリブデン", tani = "μg" });


                // The bag is loaded after the list is built; the lookups only need it by the time
                // they run.
                textbag bagobj = new textbag();
                bagobj.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);



                // Ages up to 99 stay inside the open 75～ columns.
                for (int eiyoindex = 0; eiyoindex <= eiyokindlist.Count - 1; eiyoindex += 1)
                {
                    for (int age = 1; age <= 99; age += 1)
                    {
                        // Argument order here is nutrient, sex, age, isFeLess, minTRUEmaxFALSE,
                        // err, which differs from MINERALS_LARGE.
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "だん性", age, true, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "だん性", age, true, false, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "だん性", age, false, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "だん性", age, false, false, double.NaN);

                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "女性", age, true, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "女性", age, true, false, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "女性", age, false, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyoindex], "女性", age, false, false, double.NaN);
                    }
                }
                // セレン under 加算|妊娠中期 with isFeLess false and minTRUEmaxFALSE true reads the low end
                // of 5～15.
                eiyoANDadditionTOminmax(bagobj, new eiyo { name = "セレン", tani = "μg" }, "妊娠中期", false, true, double.NaN);
            }







            /// <summary>
            /// 栄養素の一覧を返します　　    
            /// </summary>     
            ///<returns>栄養素の一覧を返します </returns> 
            public static eiyo[] list(textbag textobj)
            {
                // Same splitting as MINERALS_LARGE.list. Iron appears twice in the result because
                // it has two rows, and the flag is not carried in eiyo.
                string[] lists = new string[textobj.keys().Length];
                // The values are copied in the dictionary's own order, so the result order may not
                // follow the row keys.
                textobj.dic_keyTOstring(TITLE_EIYONAME).Values.CopyTo(lists, 0);
                eiyo[] A_return = new eiyo[lists.Length];
                for (int i = 0; i <= lists.Length - 1; i += 1)
                {
                    string[] str = lists[i].Split("|".ToCharArray());
                    // A name cell without '|' throws here and ends the whole call.
                    A_return[i] = new eiyo { name = str[0], tani = str[1] };
                }
                return A_return;
            }

            /// <summary>
            /// 性別・年齢・栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="sex">「だん性」または「女性」を指定してください。</param>   
            /// <param name="age">年齢を指定してください。</param>         
            /// <param name="eiyoobj">栄養素名を指定してください。</param>   
            /// <param name="minTRUEmaxFALSE">（true）を指定すると目標量の最小値を、（false）を指定すると目標量の最大値を返します。</param>   
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>    
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double sexANDageANDeiyokindTOminmax(textbag bagobj, eiyo eiyoobj, string sex, int age, bool isFeLess, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // The column comes first. For 女性 aged 67 it is 女性|65～69, and for だん性 aged 72
                    // it is だん性|70～74.
                    string GRP_sexandage = function.sexANDageTOtitlestring(bagobj, sex, age, "");
                    if ((GRP_sexandage == null) || (GRP_sexandage.Length == 0))
                    {
                        return err;
                    }
                    // 栄養素の機能のキー番号
                    int GRP_eiyo = int.MinValue;
                    // Name, unit and flag must all match. For iron with isFeLess true the match is
                    // row 02, otherwise row 01.
                    GRP_eiyo = function.eiyonameTOkeyint(bagobj, eiyoobj, isFeLess, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        // A flagged request with no flagged row retries once with the flag off.
                        // The recursive call passes false, so it cannot recurse again.
                        if (isFeLess) return sexANDageANDeiyokindTOminmax(bagobj, eiyoobj, sex, age, false, minTRUEmaxFALSE, err);
                        return err;
                    }
                    // NaN is used as the failure value here instead of err, so that a missing cell
                    // can be detected below even when the caller's err is an ordinary number.
                    double min = bagobj.item_double_minmax(GRP_eiyo, GRP_sexandage, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, double.NaN);

                    // This covers the flagged iron row's blank male cells. だん性 aged 40 with
                    // isFeLess true finds row 02, and if its blank cell gives NaN the call falls
                    // back to row 01's 06.3333～07.6000.
                    if ((isFeLess) && (double.IsNaN(min)))
                    {
                        min = sexANDageANDeiyokindTOminmax(bagobj, eiyoobj, sex, age, false, minTRUEmaxFALSE, err);
                    }
                    // A NaN left after the fallback is turned into the caller's err.
                    if (double.IsNaN(min))
                    {
                        return err;
                    }

                    return min;
                }
                catch
                {
                    return err;
                }
            }









            /// <summary>
            /// 妊娠の加算・授乳の加算と、栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="bagobj">baseのオブジェクトを指定してください。</param>      
            /// <param name="eiyoobj">栄養素名を指定してください。</param>      
            /// <param name="additionkind">授乳・妊娠を指定してください。</param>
            /// <param name="minTRUEmaxFALSE">（ｔｒｕｅ）を指定すると目標量の最小値を、（false）を指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double eiyoANDadditionTOminmax(textbag bagobj, eiyo eiyoobj, string additionkind, bool isFeLess, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // Only the 加算 stage columns exist in this table, so the prefix is fixed.
                    string GRP_addition = @"加算|" + additionkind;
                    // 栄養素の機能のキー番号
                    int GRP_eiyo = int.MinValue;
                    // Same three-way match as the age lookup: name, unit and flag.
                    GRP_eiyo = function.eiyonameTOkeyint(bagobj, eiyoobj, isFeLess, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        // The fallback happens only when no flagged row exists. Unlike the age
                        // lookup, there is no retry when the flagged row's cell is unreadable.
                        if (isFeLess) return eiyoANDadditionTOminmax(bagobj, eiyoobj, additionkind, false, minTRUEmaxFALSE, err);
                        return err;
                    }
                    // Iron with isFeLess true under 加算|妊娠中期 reads 8.0～9.5 from row 02. With false
                    // it reads row 01, whose stage cells are blank.
                    double min = bagobj.item_double_minmax(GRP_eiyo, GRP_addition, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                    return min;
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
                /// 性別・年齢から性別および年代を返します。    
                /// </summary>      
                /// <param name="sex">「だん性」または「女性」を指定してください。</param>      
                /// <param name="age">年齢を指定してください。</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合は引数errを返します。</param>   
                ///<returns>引数のageの年齢が、引数のsexの以下のカラム表記と一致するとき、一致した該当文字列を返します。一致するカラムが存在しない場合は、引数のerrを返します。 </returns> 
                public static string sexANDageTOtitlestring(textbag bagobj, string sex, int age, string err)
                {
                    // Returns the first header whose sex part equals sex and whose 'from～to' range
                    // contains age, or err when none does.
                    try
                    {
                        string[] titles = bagobj.titles();
                        string ret = err;
                        for (int i = 0; i <= titles.Length - 1; i += 1)
                        {
                            try
                            {
                                // The IndexOf test also skips the flag, name and stage headers,
                                // none of which contain a sex string.
                                if (titles[i].IndexOf(sex) != -1)
                                {
                                    string S_sex = titles[i].Split("|".ToCharArray())[0];
                                    int S_age_min = int.MaxValue;
                                    int S_age_max = int.MinValue;
                                    // For 女性|70～74 this gives [70, 74], and for 女性|75～ it gives
                                    // [75, ''] with an open high end.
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
                        // With the finer bands 65～69 and 70～74, age 69 and age 70 resolve to
                        // different columns.
                        return ret;
                    }
                    catch
                    {
                        return err;
                    }
                }






                /// <summary>
                /// 栄養素の名前からキーのint値（行のキー）を返します。    
                /// </summary>      
                /// <param name="eiyoobj">栄養素の名前を指定してください。</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合は引数errを返します。</param>   
                ///<returns>引数の名前の栄養素が存在する場合はその栄養素の行キーを返します。その行が存在しない場合は、引数のerrを返します。 </returns> 
                public static int eiyonameTOkeyint(textbag bagobj, eiyo eiyoobj, bool isFeLess, int err)
                {
                    // Builds an eiyo from each row's name cell and compares it with eiyoobj
                    // through Equals. Matching here therefore depends on how eiyo defines
                    // equality, unlike the text comparison the other tables use.
                    try
                    {
                        int[] keys = bagobj.keys();
                        int ret = err;
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            // Each row has its own try, so a bad row is skipped and does not end
                            // the scan.
                            try
                            {
                                eiyo _eiyoobj = new eiyo();
                                // The empty default makes a row without a name cell fail the '|'
                                // test.
                                string _eiyonameANDeiyotani = bagobj.item(keys[i], TITLE_EIYONAME, "");
                                if ((_eiyonameANDeiyotani != null) && (_eiyonameANDeiyotani.IndexOf("|") != -1))
                                {
                                    string[] _str = _eiyonameANDeiyotani.Split("|".ToCharArray());
                                    _eiyoobj.name = _str[0];
                                    _eiyoobj.tani = _str[1];
                                }
                                else
                                {
                                    // A name cell without '|' sets _eiyoobj to null. The Equals
                                    // call below then throws, and the per-row catch skips the row.
                                    _eiyoobj = null;
                                }

                                // A row counts as unflagged unless its cell is exactly TRUE.
                                bool _isFeLess = false;
                                string _isFeLess_bool = bagobj.item(keys[i], TITLE_IsFeLESS, "");
                                // A null or blank flag cell leaves _isFeLess false.
                                if ((_isFeLess_bool != null) && (_isFeLess_bool.Equals(TITLE_IsFeLESS_TRUE)))
                                {
                                    _isFeLess = true;
                                }
                                // Because of the _isFeLess == isFeLess test, an unflagged request
                                // never picks row 02 and a flagged request never picks row 01.
                                if (((_eiyoobj.Equals(eiyoobj)) && _isFeLess == isFeLess))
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

        }


    }
}
