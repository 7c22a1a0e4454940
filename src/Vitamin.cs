/*
 * Looks up vitamin goal ranges in a built-in table read through textbag. Some rows hold amounts
 * and others amounts per unit of a base nutrient. sexANDageANDeiyokindTOminmax reads amount rows
 * from the 'sex|from～to' column and refuses rows that have a 基準栄養素 cell.
 * sexANDageANDeiyokindTOminmax_relative reads those rows and scales each cell by a base amount the
 * caller supplies, for example energy in kcal. Stage values sit in 加算|stage and 変更|stage columns
 * and are read by eiyoANDadditionTOminmax_additionORchange. list divides the rows the same way by
 * a flag.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {
        /// <summary>
        /// Each lookup reads the bag it is given, and the caller keeps its own base amounts.
        /// </summary>
        public static class VITAMIN
        {

            /// <summary>
            /// KIJUN2020_VITAMIN。
            /// </summary>
            public const string FILENAME = "VITAMIN.csv";

            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = @",";
            /// <summary>
            /// The ω and Ψ pair is unique to this table and is passed on to textbag.set only.
            /// </summary>
            public const string OUTKUGIRI = "ω";           //KIJUN2020_VITAMIN
            public const string OUTKUGIRI2 = "Ψ";           //KIJUN2020_VITAMIN　

            private const string MINMAXKUGIRI = @"～";
            private const string POINT = ".";
            private const string TITLE_EIYONAME = "栄養素名";
            /// <summary>
            /// A row is relative when this cell holds a name|unit such as エネルギー|kcal or たんぱく質|g.
            /// That text must match a key in the caller's dictionaries.
            /// </summary>
            private const string TITLE_RELATIVE_NAME = "基準栄養素";
            /// <summary>
            /// Gives how much of the base nutrient the row's amounts refer to: 1000 for the kcal
            /// rows and 1 for the protein row.
            /// </summary>
            private const string TITLE_RELATIVE_COUNT = "基準栄養素の数量";



            /// <summary>
            /// Returns the vitamin table, with both stage column groups and the two base-nutrient
            /// columns before the age columns.
            /// </summary>
            public static string DEFAULT()
            {
                // Rows 05 to 07 are per 1000 kcal and row 08 per 1 g of protein, so their age
                // cells are the same at every age. Rows 03, 04, 11 and 12 fill the 変更 columns
                // instead of 加算.
                List<string> L = new List<string>
            {
                "  ,栄養素名                           ,加算|妊娠初期,加算|妊娠中期,加算|妊娠後期,加算|授乳 ,変更|妊娠初期,変更|妊娠中期,変更|妊娠後期,変更|授乳,基準栄養素     ,基準栄養素の数量,だん性|1～2  ,だん性|3～5  ,だん性|6～7  ,だん性|8～9  ,だん性|10～11,だん性|12～14,だん性|15～17,だん性|18～29,だん性|30～49,だん性|50～64,だん性|65～74,だん性|75～  ,女性|1～2    ,女性|3～5    ,女性|6～7    ,女性|8～9    ,女性|10～11  ,女性|12～14  ,女性|15～17  ,女性|18～29  ,女性|30～49  ,女性|50～64  ,女性|65～74  ,女性|75～    ,出典                                                                                                                                       ,備考",
                "01,ビタミンＡ（レチノール当量）|μg   ,0～0         ,0～0         ,60～80       ,300～450  ,             ,             ,             ,         ,               ,                ,300～400     ,350～450     ,300～400     ,350～500     ,450～600     ,550～800     ,650～900     ,600～850     ,650～900     ,600～900     ,600～850     ,550～800     ,250～300     ,350～500     ,300～400     ,350～500     ,400～600     ,500～700     ,500～650      ,450～650     ,500～700     ,500～700     ,500～700     ,450～650     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月13日閲覧        ,",
                "02,ビタミンＤ|μg                     ,0～0         ,0～0         ,0～0         ,0～0      ,             ,             ,             ,         ,               ,                ,3.0～3.0     ,3.5～3.5     ,4.5～4.5     ,5.0～5.0     ,6.5～6.5     ,8.0～8.0     ,9.0～9.0     ,8.5～8.5     ,8.5～8.5     ,8.5～8.5     ,8.5～8.5     ,8.5～8.5     ,3.0～3.0     ,4.0～4.0     ,5.0～5.0     ,5.0～5.0     ,5.5～5.5     ,6.5～6.5     ,7.0～7.0     ,6.0～6.0     ,6.0～6.0     ,7.0～7.0     ,7.0～7.0     ,6.5～6.5     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月13日閲覧        ,",
                "03,ビタミンＥ（α－トコフェノール）|mg,             ,             ,             ,          ,6.5～6.5     ,6.5～6.5     ,6.5～6.5     ,7.0～7.0 ,               ,                ,3.0～3.0     ,4.0～4.0     ,5.0～5.0     ,5.0～5.0     ,5.5～5.5     ,6.5～6.5     ,7.0～7.0     ,6.0～6.0     ,6.0～6.0     ,7.0～7.0     ,7.0～7.0     ,6.5～6.5     ,3.0～3.0     ,4.0～4.0     ,5.0～5.0     ,5.0～5.0     ,5.5～5.5     ,6.0～6.0     ,5.5～5.5     ,5.0～5.0     ,5.5～5.5     ,6.0～6.0     ,6.5～6.5     ,6.5～6.5     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,出典の２資料に数値の違いあり。数値が大きいほうは、α-トコフェノールでないものを加えた値と思われる",
                "04,ビタミンＫ|μg                     ,             ,             ,             ,          ,0～0         ,0～0         ,0～0         ,0～0     ,               ,                ,50～50       ,60～60       ,80～80       ,90～90       ,110～110     ,140～140     ,160～160     ,150～150     ,150～150     ,150～150     ,150～150     ,150～150     ,60～60       ,70～70       ,90～90       ,110～110     ,140～140     ,170～170     ,150～150     ,150～150     ,150～150     ,150～150     ,150～150     ,150～150     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,",
                "05,ビタミンＢ１|mg                    ,0.2～0.244   ,0.2～0.244   ,0.2～0.244   ,0.2～0.203,             ,             ,             ,         ,エネルギー|kcal,1000            ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,0.45～0.54   ,出典１：https://www.mhlw.go.jp/content/10904750/000586561.pdf、出典２：https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧,１）妊娠によるエネルギー付加量に基づいて当栄養素の数量が増えるが、出典１より引用→「妊娠期は個々人によりエネルギー要求量が著しく異なる」。このため値は正確でない。２）記載した必要量は、エネルギー1000kcalあたりの値",
                "06,ビタミンＢ２|mg                    ,0.27～0.3    ,0.27～0.3    ,0.27～0.3    ,0.52～0.62,             ,             ,             ,         ,エネルギー|kcal,1000            ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,0.50～0.6    ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,記載した必要量は、エネルギー1000kcalあたりの値",
                "07,ナイアシン|mg                      ,0～0         ,0～0         ,0～0         ,2.6～3.1  ,             ,             ,             ,         ,エネルギー|kcal,1000            ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,4.8～5.76    ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,記載した必要量は、エネルギー1000kcalあたりの値",
                "08,ビタミンＢ６|mg                    ,0.267～0.3   ,0.267～0.3   ,0.267～0.3   ,0.3～0.32 ,             ,             ,             ,         ,たんぱく質|g   ,1               ,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,0.019～0.0228,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,記載した必要量は、たんぱく質1gあたりの値",
                "09,ビタミンＢ１２|μg                 ,0.3～0.4     ,0.3～0.4     ,0.3～0.4     ,0.7～0.84 ,             ,             ,             ,         ,               ,                ,0.8～0.9     ,0.9～1.1     ,1.1～1.3     ,1.3～1.6     ,1.6～1.9     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,0.8～0.9     ,0.9～1.1     ,1.1～1.3     ,1.3～1.6     ,1.6～1.9     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,2.0～2.4     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,",
                "10,葉酸|μg                           ,0～0         ,200～240     ,200～240     ,84～101   ,             ,             ,             ,         ,               ,                ,80～90       ,90～110      ,110～140     ,130～160     ,160～190     ,200～240     ,220～240     ,200～240     ,200～240     ,200～240     ,200～240     ,200～240     ,90～90       ,90～110      ,110～140     ,130～160     ,160～190     ,200～240     ,200～240     ,200～240     ,200～240     ,200～240     ,200～240     ,200～240     ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,",
                "11,パントテン酸|mg                    ,             ,             ,             ,          ,5            ,5            ,5            ,6        ,               ,                ,3            ,4            ,5            ,6            ,6            ,7            ,7            ,5            ,5            ,6            ,6            ,6            ,4            ,4            ,5            ,5            ,6            ,6            ,6            ,5            ,5            ,5            ,5            ,5            ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,",
                "12,ビオチン|μg                       ,             ,             ,             ,          ,50           ,50           ,50           ,50       ,               ,                ,20           ,20           ,30           ,30           ,40           ,50           ,50           ,50           ,50           ,50           ,50           ,50           ,20           ,20           ,30           ,30           ,40           ,50           ,50           ,50           ,50           ,50           ,50           ,50           ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,",
                "13,ビタミンＣ|mg                      ,10～12       ,10～12       ,10～12       ,39～46.8  ,             ,             ,             ,         ,               ,                ,35～40       ,40～50       ,50～60       ,60～70       ,70～85       ,85～100      ,85～100      ,85～100      ,85～100      ,85～100      ,85～100      ,85～100      ,35～40       ,40～50       ,50～60       ,60～70       ,70～85       ,85～100      ,85～100      ,85～100      ,85～100      ,85～100      ,80～100      ,80～100      ,https://www.mhlw.go.jp/content/10904750/000586561.pdf、https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf　2021年1月14日閲覧        ,"
            };
                // Spaces used for alignment are removed from each row before joining.
                for (int i = 0; i <= L.Count - 1; i += 1)
                {
                    string S = L[i];
                    S = S.Replace(" ", "");
                    L[i] = S;
                }
                return string.Join(ROWKUGIRI, L.ToArray());
            }
            /// <summary>
            /// Sweeps the 13 vitamins over ages 1 to 99 for both sexes and both ends. It then runs
            /// the relative lookup for one age and two stage lookups, discarding every result.
            /// </summary>
            public static void test()
            {
                // 検索の基本データ
                textbag bagobj = new textbag();
                // The layout constants must be the ones of this class.
                bagobj.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);

                // 栄養素の名前
                List<eiyo> eiyokindlist = new List<eiyo>();
                eiyokindlist.Add(new eiyo { name = "ビタミンＡ（レチノール当量）", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＤ", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＥ（α－トコフェノール）", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＫ", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＢ１", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＢ２", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ナイアシン", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＢ６", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＢ１２", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "葉酸", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "パントテン酸", tani = "mg" });
                eiyokindlist.Add(new eiyo { name = "ビオチン", tani = "μg" });
                eiyokindlist.Add(new eiyo { name = "ビタミンＣ", tani = "mg" });
                // 栄養素の名前をひとつずつ調べる
                int eiyonameindex, age;
                // The four relative rows return err in this sweep, because this method refuses
                // rows with a base nutrient.
                for (eiyonameindex = 0; eiyonameindex <= eiyokindlist.Count - 1; eiyonameindex += 1)
                {
                    for (age = 1; age <= 99; age += 1)
                    {
                        // Argument order here is bag, nutrient, sex, age, flag, err.
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyonameindex], "だん性", age, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyonameindex], "だん性", age, false, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyonameindex], "女性", age, true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bagobj, eiyokindlist[eiyonameindex], "女性", age, false, double.NaN);
                    }
                }
                // 性別と年代に対するが相対量をたす


                Dictionary<eiyo, double> eiyoTOmin = new Dictionary<eiyo, double>();
                Dictionary<eiyo, double> eiyoTOmax = new Dictionary<eiyo, double>();
                // Caller-supplied base amounts: protein 123 to 234 g and energy 1234 to 2345 kcal.
                // The min dictionary feeds min results and the max dictionary feeds max results.
                eiyoTOmin[new eiyo { name = "たんぱく質", tani = "g" }] = 123.00;
                eiyoTOmax[new eiyo { name = "たんぱく質", tani = "g" }] = 234.00;
                eiyoTOmin[new eiyo { name = "エネルギー", tani = "kcal" }] = 1234.00;
                eiyoTOmax[new eiyo { name = "エネルギー", tani = "kcal" }] = 2345.00;
                // Every vitamin is tried, but only rows with a base nutrient give a number; the
                // rest return err.
                for (eiyonameindex = 0; eiyonameindex <= eiyokindlist.Count - 1; eiyonameindex += 1)
                {
                    // For ビタミンＢ１ and だん性 aged 34, the minimum is 0.45 / 1000 × 1234 = 0.5553 mg
                    // and the maximum 0.54 / 1000 × 2345 ≈ 1.2663 mg.
                    sexANDageANDeiyokindTOminmax_relative(bagobj, eiyokindlist[eiyonameindex], "だん性", 34, true, eiyoTOmin, eiyoTOmax, double.NaN);
                    sexANDageANDeiyokindTOminmax_relative(bagobj, eiyokindlist[eiyonameindex], "だん性", 34, false, eiyoTOmin, eiyoTOmax, double.NaN);
                }
                // 栄養素の加算の最大と最小
                eiyoANDadditionTOminmax_additionORchange(bagobj, new eiyo { name = "ビタミンＢ１２", tani = "μg" }, "妊娠中期", true, true, double.NaN);
                // ビタミンＢ１２ under 加算|妊娠中期 reads the low end of 0.3～0.4. ビタミンＥ under 変更|妊娠中期 reads
                // 6.5～6.5, since its 加算 cells are blank.
                eiyoANDadditionTOminmax_additionORchange(bagobj, new eiyo { name = "ビタミンＥ（α－トコフェノール）", tani = "mg" }, "妊娠中期", true, false, double.NaN);
            }












            /// <summary>
            /// 栄養素の一覧を返します　　    
            /// </summary>     
            ///<returns>栄養素の一覧を返します </returns> 
            public static eiyo[] list(textbag textobj, bool isRelative)
            {
                // isRelative true keeps only rows with a non-empty 基準栄養素 cell, and false keeps
                // only rows without one.
                int[] keys = textobj.keys();
                List<eiyo> ret = new List<eiyo>();
                for (int keyindex = 0; keyindex <= keys.Length - 1; keyindex += 1)
                {
                    try
                    {
                        // A name cell without '|' throws at str[1] below, and the per-row catch
                        // drops that row.
                        string eiyoname = textobj.item(keys[keyindex], TITLE_EIYONAME, "");
                        // The empty default lets the Length test run on rows that have no base
                        // cell.
                        string _base = textobj.item(keys[keyindex], TITLE_RELATIVE_NAME, "");
                        // A row is skipped when its relative status differs from the one
                        // requested.
                        if ((_base.Length != 0) != isRelative) continue;
                        eiyo eiyobase = new eiyo();
                        // The base nutrient itself is not returned, only the row's own name and
                        // unit.
                        string[] str = eiyoname.Split("|".ToCharArray());
                        eiyobase.name = str[0];
                        eiyobase.tani = str[1];
                        ret.Add(eiyobase);
                    }
                    catch
                    {
                    }
                }
                return ret.ToArray();
            }

            /// <summary>
            /// 性別・年齢・栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="sex">性別</param>      
            /// <param name="age">年齢</param>      
            /// <param name="eiyokind">栄養素名を指定します。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double sexANDageANDeiyokindTOminmax(textbag bagobj, eiyo eiyokind, string sex, int age, bool minTRUEmaxFALSE, double err)
            {
                // ret stays NaN only until the try block assigns it, or the catch assigns err.
                double ret = double.NaN;

                try
                {
                    // 栄養素の機能のキー番号
                    int GRP_eiyo = function.eiyonameTOkeyint(bagobj, eiyokind, int.MinValue);
                    // An unknown nutrient returns err before the relative test.
                    if (GRP_eiyo == int.MinValue)
                    {
                        return err;
                    }
                    // A row that names a base nutrient or a base count holds per-unit figures, and
                    // this method refuses it with err.
                    string _base = bagobj.item(GRP_eiyo, TITLE_RELATIVE_NAME, "");
                    string _baseCOUNT = bagobj.item(GRP_eiyo, TITLE_RELATIVE_COUNT, "");
                    // A non-empty base name alone is enough to refuse the row.
                    if ((_base != null && _base.Length != 0))
                    {
                        return err;
                    }
                    // The count is checked separately, so a row with a count but no base name is
                    // refused too.
                    if ((_baseCOUNT != null && _baseCOUNT.Length != 0))
                    {
                        return err;
                    }
                    // The column comes last. For 女性 aged 70 it is 女性|65～74, where ビタミンＣ reads
                    // 80～100.
                    string GRP_sexandage = function.sexANDageTOtitlestring(bagobj, sex, age, "");
                    if ((GRP_sexandage == null) || (GRP_sexandage.Length == 0))
                    {
                        return err;
                    }
                    // The bag receives err as its failure value, so a blank cell comes back as
                    // err, not NaN.
                    ret = bagobj.item_double_minmax(GRP_eiyo, GRP_sexandage, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                }
                catch
                {
                    // Any exception from the bag or the helpers also becomes err.
                    ret = err;
                }
                return ret;
            }

            /// <summary>
            /// 性別・年齢と栄養素名から目標量の最小値または最大値をdoubleで返します。(さらに相対栄養素の考え方を反映した場合)    
            /// </summary>      
            /// <param name="sex">「だん性」または「女性」を指定します。</param>      
            /// <param name="age">年齢を指定します。</param>      
            /// <param name="eiyokind">栄養素名を指定します。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      

            public static double sexANDageANDeiyokindTOminmax_relative(textbag bagobj, eiyo eiyokind, string sex, int age, bool minTRUEmaxFALSE, Dictionary<eiyo, double> eiyoTOmin, Dictionary<eiyo, double> eiyoTOmax, double err)
            {
                try
                {
                    // Same row search as the absolute lookup, but relative rows are wanted here.
                    int GRP_eiyo = function.eiyonameTOkeyint(bagobj, eiyokind, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        return err;
                    }
                    // null and NaN mark 'not found'. Each stage has its own try, so a failure
                    // leaves only its own values unset, and the final NaN test turns any gap into
                    // err.
                    eiyo _relative_eiyo = null;
                    double _relative_count_min = double.NaN;
                    double _relative_count_max = double.NaN;
                    try
                    {
                        // For a row without a base the cell is '' and str[1] throws, leaving
                        // _relative_eiyo null.
                        string[] str = bagobj.item(GRP_eiyo, TITLE_RELATIVE_NAME, "").Split("|".ToCharArray());
                        _relative_eiyo = new eiyo { name = str[0], tani = str[1] };
                        // Both ends of the count are read. The table's count cells are single
                        // numbers, 1000 or 1.
                        _relative_count_min = bagobj.item_double_minmax(GRP_eiyo, TITLE_RELATIVE_COUNT, POINT, MINMAXKUGIRI, true, double.NaN);
                        _relative_count_max = bagobj.item_double_minmax(GRP_eiyo, TITLE_RELATIVE_COUNT, POINT, MINMAXKUGIRI, false, double.NaN);
                    }
                    catch
                    {
                    }
                    double myeiyo_min = double.NaN;
                    double myeiyo_max = double.NaN;
                    try
                    {
                        // A miss on the sex-and-age column returns err right away, from inside the
                        // inner try.
                        string GRP_sexandage = function.sexANDageTOtitlestring(bagobj, sex, age, "");
                        if ((GRP_sexandage == null) || (GRP_sexandage.Length == 0))
                        {
                            return err;
                        }
                        // Both ends of the row's own cell are read regardless of minTRUEmaxFALSE;
                        // the flag only chooses which result is returned.
                        myeiyo_min = bagobj.item_double_minmax(GRP_eiyo, GRP_sexandage, POINT, MINMAXKUGIRI, true, double.NaN);
                        myeiyo_max = bagobj.item_double_minmax(GRP_eiyo, GRP_sexandage, POINT, MINMAXKUGIRI, false, double.NaN);
                    }
                    catch
                    {
                    }
                    double relative_eiyoMin = double.NaN;
                    double relative_eiyoMax = double.NaN;
                    try
                    {
                        // A base nutrient missing from either dictionary throws
                        // KeyNotFoundException, and a null key throws ArgumentNullException. Both
                        // leave NaN, which ends in err.
                        relative_eiyoMin = eiyoTOmin[_relative_eiyo];
                        relative_eiyoMax = eiyoTOmax[_relative_eiyo];
                    }
                    catch
                    {
                    }

                    // Each end is computed from its own count and its own dictionary. ビタミンＢ６ for
                    // だん性 34 with protein 123 to 234 gives 0.019 / 1 × 123 = 2.337 and 0.0228 / 1
                    // × 234 = 5.3352 mg.
                    double ansMIN = (myeiyo_min / _relative_count_min) * relative_eiyoMin;
                    double ansMAX = (myeiyo_max / _relative_count_max) * relative_eiyoMax;
                    // A count of 0 divides to infinity, which is not NaN and is returned as is.
                    if (minTRUEmaxFALSE)
                    {
                        return double.IsNaN(ansMIN) ? err : ansMIN;
                    }
                    else
                    {
                        return double.IsNaN(ansMAX) ? err : ansMAX;
                    }
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// 加算または変更の別、妊娠・授乳の加算と、栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="HSaddition">「妊娠初期」「妊娠中期」「妊娠後期」「授乳」を指定してください。</param>      
            /// <param name="eiyokind">栄養素名を指定してください。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="additionTRUEchangeFALSE">TRUEを指定すると加算分を、FALSEを指定すると変更分を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double eiyoANDadditionTOminmax_additionORchange(textbag bagobj, eiyo eiyokind, string HSaddition, bool minTRUEmaxFALSE, bool additionTRUEchangeFALSE, double err)
            {
                try
                {
                    // The title is built from the flag: true gives 加算|stage and false gives
                    // 変更|stage.
                    string GRP_addition = "";
                    // Both column groups exist in this table, so this flag is what picks between
                    // the two for the same nutrient.
                    if (additionTRUEchangeFALSE)
                    {
                        GRP_addition = @"加算|" + HSaddition;
                    }
                    else
                    {
                        GRP_addition = @"変更|" + HSaddition;
                    }
                    // 栄養素の機能のキー番号
                    int GRP_eiyo = function.eiyonameTOkeyint(bagobj, eiyokind, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        return err;
                    }

                    // ビタミンＥ has values only under 変更, for example 6.5～6.5 for 妊娠中期. Its 加算 cells
                    // are blank and are handled by the bag.
                    return bagobj.item_double_minmax(GRP_eiyo, GRP_addition, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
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
                    try
                    {
                        // The header list includes the name, stage and base headers. Those contain
                        // no sex string, so the filter below skips them.
                        string[] titles = bagobj.titles();
                        string ret = err;
                        for (int i = 0; i <= titles.Length - 1; i += 1)
                        {
                            try
                            {
                                // The exact sex comparison below also keeps だん性 and 女性 apart from
                                // any header that only contains one of them.
                                if (titles[i].IndexOf(sex) != -1)
                                {
                                    string S_sex = titles[i].Split("|".ToCharArray())[0];
                                    int S_age_min = int.MaxValue;
                                    int S_age_max = int.MinValue;
                                    // The age part after '|' is split on '～'. だん性|75～ yields [75,
                                    // ''], and the empty end falls back to int.MaxValue.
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
                        // The first matching header in header order is returned, and err when none
                        // matches.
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

                public static int eiyonameTOkeyint(textbag bagobj, eiyo eiyoobj, int err)
                {
                    try
                    {
                        // Keys are scanned in the bag's order, and the first row whose name cell
                        // equals name|unit wins.
                        int[] keys = bagobj.keys();
                        int ret = err;
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            // The search key is rebuilt each pass from the name and unit. A
                            // full-width letter such as the Ａ in ビタミンＡ must match the table
                            // exactly.
                            string _eiyoANDtani = eiyoobj.name + "|" + eiyoobj.tani;
                            string _eiyoANDtani2 = bagobj.item(keys[i], TITLE_EIYONAME, "");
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
