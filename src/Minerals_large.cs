/*
 * Looks up goal ranges for five macro minerals in a built-in table read through textbag. Rows are
 * nutrients keyed by 'name|unit', and columns are 'sex|from～to' age bands or 加算|stage additions.
 * DEFAULT builds the table text, and test and the lookups expect a bag loaded from it with this
 * class's constants. A lookup resolves the column and the row through the private helpers, then
 * asks item_double_minmax for the low or high end of that cell. Every miss or exception becomes
 * the caller's err.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {
        public const string FOLDER = "KIJUN2020";

        /// <summary>
        /// The lookups read only the bag passed in, so several bags can be used side by side.
        /// </summary>
        public static class MINERALS_LARGE
        {

            public const string FILENAME = "MINERALS_LARGE.csv";

            /// <summary>
            /// Layout for textbag.set: header in row 0, data from row 1, key in column 0, CRLF rows
            /// and comma columns.
            /// </summary>
            public const int TITLEROW = 0;

            public const int STARTROW = 1;

            public const int KEYCOLUMN = 0;

            public const string ROWKUGIRI = "\r\n";

            public const string COLUMNKUGIRI = @",";

            /// <summary>
            /// OUTSTRING and OUTSTRING2 are passed as the last two arguments of textbag.set. This
            /// class names them OUTSTRING, while the others call them OUTKUGIRI.
            /// </summary>
            public const string OUTSTRING = "α";

            public const string OUTSTRING2 = "β";

            /// <summary>
            /// Range separator in cells and age headers. A cell such as 1400～∞ has ∞ as its high
            /// end, and its value is whatever item_double_minmax makes of it.
            /// </summary>
            private const string MINMAX = @"～";

            private const string POINT = ".";

            private const string TITLE_EIYONAME = "栄養素名";



            public static string DEFAULT()
            {
                List<string> L = new List<string>();
                // Sodium cells run from 0 to an upper limit, potassium cells have a lower limit
                // and ∞ above, and calcium and magnesium give a low and a high figure. Phosphorus
                // cells are single numbers with leading zeros, and several pregnancy columns are
                // 0～0.
                L.Add(" ,栄養素名       ,加算|妊娠初期 ,加算|妊娠中期 ,加算|妊娠後期 ,加算|授乳,だん性|1～2   ,だん性|3～5   ,だん性|6～7   ,だん性|8～9   ,だん性|10～11 ,だん性|12～14 ,だん性|15～17 ,だん性|18～29 ,だん性|30～49 ,だん性|50～64 ,だん性|65～74 ,だん性|75～   ,女性|1～2     ,女性|3～5     ,女性|6～7     ,女性|8～9     ,女性|10～11   ,女性|12～14   ,女性|15～17   ,女性|18～29   ,女性|30～49   ,女性|50～64   ,女性|65～74   ,女性|75～     ,出典,備考");
                L.Add("1,ナトリウム|mg  ,0～80         ,0～80         ,0～80         ,0～27    ,0～1181.10    ,0～1377.95    ,0～1771.65    ,0～1968.50    ,0～2362.20    ,0～2755.91    ,0～2952.76    ,0～2952.76    ,0～2952.76    ,0～2952.76    ,0～2952.76    ,0～2952.76    ,0～1181.10    ,0～1377.95    ,0～1771.65    ,0～1968.50    ,0～2362.20    ,0～2559.06    ,0～2559.06    ,0～2559.06    ,0～2559.06    ,0～2559.06    ,0～2559.06    ,0～2559.06    ,「日本人の食事摂取基準（2020年版）」策定検討会報告書（https://www.mhlw.go.jp/content/10904750/000586565.pdf 2021年1月13日閲覧）,268ページに基づいて食塩の量をＮａの量に換算し、ｇ→ｍｇ単位に変更。");
                L.Add("2,カリウム|mg    ,              ,              ,              ,         ,              ,1400～∞      ,1800～∞      ,2000～∞      ,2200～∞      ,2600～∞      ,3000～∞      ,3000～∞      ,3000～∞      ,3000～∞      ,3000～∞      ,2800～∞      ,              ,1400～∞      ,1800～∞      ,2000～∞      ,2000～∞      ,2400～∞      ,2600～∞      ,2600～∞      ,2600～∞      ,2600～∞      ,2600～∞      ,2400～∞      ,「日本人の食事摂取基準（2020年版）」策定検討会報告書（https://www.mhlw.go.jp/content/10904750/000586565.pdf 2021年1月13日閲覧）,Kに関する資料に、「妊」の文字なし。");
                L.Add("3,カルシウム|mg  ,0～0          ,0～0          ,0～0          ,0～0     ,357～428      ,489～587      ,487～585      ,538～645      ,590～708      ,826～991      ,670～804      ,658～789      ,615～738      ,614～737      ,641～769      ,600～720      ,346～415      ,444～532      ,448～538      ,625～750      ,610～732      ,677～812      ,561～673      ,551～661      ,550～660      ,556～667      ,543～652      ,517～620      ,「日本人の食事摂取基準（2020年版）」策定検討会報告書（https://www.mhlw.go.jp/content/10904750/000586565.pdf 2021年1月13日閲覧）,");
                L.Add("4,マグネシウム|mg,030.00～036.00,030.00～036.00,030.00～036.00,0～0     ,057.50～069.00,082.50～099.00,111.00～133.20,140.00～168.00,178.00～213.60,245.00～294.00,298.50～358.20,290.25～348.30,306.45～367.74,306.00～367.20,292.50～351.00,268.20～321.84,055.00～066.00,080.50～096.60,109.50～131.40,137.00～164.40,181.50～217.80,237.50～285.00,259.50～311.40,226.35～271.62,238.50～286.20,242.10～290.52,234.45～281.34,219.60～263.52,「日本人の食事摂取基準（2020年版）」策定検討会報告書（https://www.mhlw.go.jp/content/10904750/000586565.pdf 2021年1月13日閲覧）,18歳以上：286ページに基づき、参照体重×4.5mgと、その1.2倍を設定。　1～17歳：286ページに基づき、参照体重×5mgと、その1.2倍を設定。　");
                L.Add("5,リン|mg        ,0～0          ,0～0          ,0～0          ,0～0     ,0215.05       ,0308.55       ,0415.14       ,0523.60       ,0665.72       ,0916.30       ,1116.39       ,1206.15       ,1273.47       ,1271.60       ,1215.50       ,1114.52       ,0205.70       ,0301.07       ,0409.53       ,0512.38       ,0678.81       ,0888.25       ,0970.53       ,0940.61       ,0991.10       ,1006.06       ,0974.27       ,0912.56       ,「日本人の食事摂取基準（2020年版）」策定検討会報告書（https://www.mhlw.go.jp/content/10904750/000586565.pdf 2021年1月13日閲覧）,290ページに基づき、参照体重×18.7mgを設定。ただしデータが不足しているため正確性は低い。　出典290ページから引用「非妊娠時の摂取量に加えてリンを多く摂取する必要はないと判断できる。」「非授乳時の摂取量に加えてリンを摂取する必要はないと判断できる。」");
                // Spaces are stripped row by row rather than on the joined text. The result is the
                // same as in the other tables.
                for (int i = 0; i <= L.Count - 1; i++)
                {
                    string S = L[i];
                    S = S.Replace(" ", "");
                    L[i] = S;
                }
                // Rows are joined with the same separator that set later splits on.
                return string.Join(ROWKUGIRI, L.ToArray());
            }



            /// <summary>
            /// Loads the default table and sweeps all five minerals, both sexes, both ends and ages
            /// 1 to 90, discarding every result. The open 75～ columns cover every age up to 90.
            /// </summary>
            public static void test()
            {
                textbag bag = new textbag();
                bag.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTSTRING, OUTSTRING2);

                // Age 37 resolves to 女性|30～49, and age 90 to 女性|75～.
                function.sexANDageTOtitlestring(bag, "女性", 37, "");
                function.sexANDageTOtitlestring(bag, "女性", 90, "");


                List<eiyo> eiyolist = new List<eiyo>();
                eiyolist.Add(new eiyo { name = "ナトリウム", tani = "mg" });
                eiyolist.Add(new eiyo { name = "カリウム", tani = "mg" });
                eiyolist.Add(new eiyo { name = "カルシウム", tani = "mg" });
                eiyolist.Add(new eiyo { name = "マグネシウム", tani = "mg" });
                eiyolist.Add(new eiyo { name = "リン", tani = "mg" });
                // Each age is tried with every nutrient, so a header that fails to parse shows up
                // across a whole age band.
                for (int age = 1; age <= 90; age += 1)
                {
                    for (int eiyoindex = 0; eiyoindex <= eiyolist.Count - 1; eiyoindex += 1)
                    {
                        sexANDageANDeiyokindTOminmax(bag, "だん性", age, eiyolist[eiyoindex], true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bag, "だん性", age, eiyolist[eiyoindex], false, double.NaN);
                        sexANDageANDeiyokindTOminmax(bag, "女性", age, eiyolist[eiyoindex], true, double.NaN);
                        sexANDageANDeiyokindTOminmax(bag, "女性", age, eiyolist[eiyoindex], false, double.NaN);
                    }
                }
                // Reads the low end of 030.00～036.00 for magnesium under 加算|妊娠中期. The leading
                // zeros are part of the stored text.
                eiyoANDadditionTOminmax(bag, new eiyo { name = "マグネシウム", tani = "mg" }, "妊娠中期", true, double.NaN);


                // list needs every row to have a '|' in its name cell. All five default rows do.
                list(bag);

            }






            /// <summary>
            /// Reads every row's 栄養素名 cell through dic_keyTOstring, in that dictionary's value
            /// order, and splits each into name and unit.
            /// </summary>
            public static eiyo[] list(textbag textobj)
            {
                // The array is sized by the key count, so CopyTo needs the dictionary to hold no
                // more values than there are keys.
                string[] lists = new string[textobj.keys().Length];
                // Values come out in the dictionary's enumeration order, which need not follow the
                // row keys.
                textobj.dic_keyTOstring(TITLE_EIYONAME).Values.CopyTo(lists, 0);
                eiyo[] A_return = new eiyo[lists.Length];
                for (int i = 0; i <= lists.Length - 1; i += 1)
                {
                    // str[1] is read without a check, so a name cell without '|' throws out of
                    // this method.
                    string[] str = lists[i].Split("|".ToCharArray());
                    A_return[i] = new eiyo { name = str[0], tani = str[1] };
                }
                return A_return;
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
            public static double sexANDageANDeiyokindTOminmax(textbag textobj, string sex, int age, eiyo eiyokind, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // Here the column is resolved before the row, the reverse of
                    // FATandCARBOHYDRATES. Either miss returns err.
                    string GRP_sexandage = function.sexANDageTOtitlestring(textobj, sex, age, "");
                    if ((GRP_sexandage == null) || (GRP_sexandage.Length == 0))
                    {
                        return err;
                    }
                    // The row search compares exact text, so the unit in eiyokind must match the
                    // table, for example mg.
                    int GRP_eiyo = function.eiyonameTOkeyint(textobj, eiyokind, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        return err;
                    }
                    // For だん性 aged 40, ナトリウム reads 0～2952.76 from だん性|30～49, whose low end is 0
                    // and high end 2952.76.
                    return textobj.item_double_minmax(GRP_eiyo, GRP_sexandage, POINT, MINMAX, minTRUEmaxFALSE, err);
                }
                catch
                {
                    return err;
                }

            }

            /// <summary>
            /// 妊娠・授乳{加算}・栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="additionkind">「妊娠初期、妊娠中期、妊娠後期、授乳」を指定します。</param>      
            /// <param name="eiyokind">栄養素名を指定します。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double eiyoANDadditionTOminmax(textbag textobj, eiyo eiyokind, string additionkind, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    // This table has no 変更 columns, so the stage title always gets the 加算| prefix.
                    string GRP_addition = @"加算|" + additionkind;
                    int GRP_eiyo = function.eiyonameTOkeyint(textobj, eiyokind, int.MinValue);
                    if (GRP_eiyo == int.MinValue)
                    {
                        return err;
                    }
                    // A stage string that matches no header is not checked here; the bag receives
                    // err for that case.
                    return textobj.item_double_minmax(GRP_eiyo, GRP_addition, POINT, MINMAX, minTRUEmaxFALSE, err);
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
                    // Returns the first header, in header order, whose part before '|' equals sex
                    // and whose age range contains age. It returns err when there is none.
                    try
                    {
                        string[] titles = bagobj.titles();
                        string ret = err;
                        for (int i = 0; i <= titles.Length - 1; i += 1)
                        {
                            try
                            {
                                // For sex 女性 and age 16 the scan skips the だん性 headers on this
                                // test and returns 女性|15～17.
                                if (titles[i].IndexOf(sex) != -1)
                                {
                                    // The sex is the text before the first '|'. The exact
                                    // comparison below uses it to reject headers that only contain
                                    // the sex string somewhere.
                                    string S_sex = titles[i].Split("|".ToCharArray())[0];
                                    int S_age_min = int.MaxValue;
                                    int S_age_max = int.MinValue;
                                    // The split is on every '～' character, so 女性|75～ yields [75,
                                    // ''].
                                    string[] AGEs = titles[i].Substring(titles[i].IndexOf("|") + 1).Split(MINMAX.ToCharArray());
                                    // The fallbacks are 1 for an empty low end and int.MaxValue
                                    // for an empty high end, so an open band covers every later
                                    // age.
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
                        // Only the first matching header is returned, so overlapping bands resolve
                        // to the leftmost.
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
                /// <param name="eiyoobj">栄養素の名前を指定します。</param>      
                /// <param name="err">エラーの場合など非数（NaN）の場合は引数errを返します。</param>   
                ///<returns>引数の名前の栄養素が存在する場合はその栄養素の行キーを返します。その行が存在しない場合は、引数のerrを返します。 </returns> 
                public static int eiyonameTOkeyint(textbag bagobj, eiyo eiyoobj, int err)
                {
                    // Returns the first row key whose 栄養素名 cell equals name|unit, or err when none
                    // does.
                    try
                    {
                        int[] keys = bagobj.keys();
                        int ret = err;
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            // The search key is rebuilt on every pass and compared with the whole
                            // cell. カリウム|mg matches row 2, while カリウム|g matches nothing.
                            string _eiyoANDtani = eiyoobj.name + "|" + eiyoobj.tani;
                            string _eiyoANDtani2 = bagobj.item(keys[i], TITLE_EIYONAME, "");
                            // Text equality is case- and width-sensitive, so a full-width letter
                            // in a name or unit must match exactly.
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
