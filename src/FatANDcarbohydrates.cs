/*
 * Looks up goal ranges for fatty acids and dietary fiber in a built-in table held by a textbag.
 * DEFAULT builds the table text. Row 0 is the header and column 0 the row key. 栄養素名 holds
 * 'name|unit', and the other headers are either 加算|stage or 変更|stage columns, or 'sex|from～to' age
 * columns. The caller loads the text into a textbag with set and this class's constants, then
 * passes that bag to each lookup. A lookup finds the row by name and unit, builds or searches the
 * column title, and passes the cell to item_double_minmax, turning any miss or exception into the
 * caller's err.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {

        /// <summary>
        /// Holds no state of its own; every lookup reads only the textbag it is given.
        /// </summary>
        public static class FATandCARBOHYDRATES
        {


            /// <summary>
            /// KIJUN2020_FATandCARBOHYDRATES。
            /// </summary>
            public const string FILENAME = "FATandCARBOHYDRATES.csv";

            /// <summary>
            /// These constants go to textbag.set in this order: header row, first data row, key
            /// column, row separator, column separator, then the two OUTKUGIRI strings.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = 1;
            public const int KEYCOLUMN = 0;
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = @",";
            /// <summary>
            /// The γ and δ pair is also used by KCAL and PERCENTENERGY. This class only passes it
            /// on to textbag.set.
            /// </summary>
            public const string OUTKUGIRI = "γ";           //KIJUN2020_FATandCARBOHYDRATES
            public const string OUTKUGIRI2 = "δ";           //KIJUN2020_FATandCARBOHYDRATES　

            /// <summary>
            /// Passed with every item_double_minmax call as the decimal point of the cell text.
            /// </summary>
            private const string POINT = ".";
            /// <summary>
            /// Separates the low and high ends both in range cells such as 0～7 and in age headers
            /// such as 18～29. An open cell such as 18～ has an empty high end.
            /// </summary>
            private const string MINMAXKUGIRI = @"～";
            /// <summary>
            /// Header of the 'name|unit' column, which is matched by both eiyonameTOkeyint and
            /// eiyolist.
            /// </summary>
            private const string TITLE_EIYONAME = "栄養素名";



            /// <summary>
            /// Returns the built-in table as one string in the layout set expects, with no file
            /// access.
            /// </summary>
            public static string DEFAULT()
            {
                // A cell holds a range (0～7), an open range (18～), a single number (9) or nothing
                // where no value applies. The 加算 columns are blank in every row, so only the 変更
                // columns give stage values here.
                List<string> L = new List<string>
            {
                " ,栄養素名          ,加算|妊娠初期,加算|妊娠中期,加算|妊娠後期,加算|授乳,変更|妊娠初期,変更|妊娠中期,変更|妊娠後期,変更|授乳,だん性|1～2,だん性|3～5,だん性|6～7,だん性|8～9,だん性|10～11,だん性|12～14,だん性|15～17,だん性|18～29,だん性|30～49,だん性|50～64,だん性|65～74,だん性|75～,女性|1～2,女性|3～5,女性|6～7,女性|8～9,女性|10～11,女性|12～14,女性|15～17,女性|18～29,女性|30～49,女性|50～64,女性|65～74,女性|75～,出典,備考",
                "1,飽和脂肪酸|g      ,             ,             ,             ,         ,0～7         ,0～7         ,0～7         ,0～7     ,           ,0～10      ,0～10      ,0～10      ,0～10        ,0～10        ,0～8         ,0～7         ,0～7         ,0～7         ,0～7         ,0～7       ,         ,0～10    ,0～10    ,0～10    ,0～10      ,0～10      ,0～8       ,0～7       ,0～7       ,0～7       ,0～7       ,0～7     ,https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月14日閲覧,",
                "2,n-6系脂肪酸|g     ,             ,             ,             ,         ,9            ,9            ,9            ,10       ,4          ,6          ,8          ,8          ,10           ,11           ,13           ,11           ,10           ,10           ,9            ,8          ,4        ,6        ,7        ,7        ,8          ,9          ,9          ,8          ,8          ,8          ,8          ,7        ,https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月14日閲覧,",
                "3,n-3系脂肪酸|g     ,             ,             ,             ,         ,1.6          ,1.6          ,1.6          ,1.8      ,0.7        ,1.1        ,1.5        ,1.5        ,1.6          ,1.9          ,2.1          ,2            ,2            ,2.2          ,2.2          ,2.1        ,0.8      ,1        ,1.3      ,1.3      ,1.6        ,1.6        ,1.6        ,1.6        ,1.6        ,1.9        ,2          ,1.8      ,https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月14日閲覧,",
                "4,食物繊維（総量）|g,             ,             ,             ,         ,18～         ,18～         ,18～         ,18～     ,           ,8～        ,10～       ,11～       ,13～         ,17～         ,19～         ,21～         ,21～         ,21～         ,20～         ,20～       ,         ,8～      ,10～     ,11～     ,13～       ,17～       ,18～       ,18～       ,18～       ,18～       ,17～       ,17～     ,https://www.koseikan.co.jp/revise/up_img/1582175368-794130.pdf 2021年1月14日閲覧,"
            };
                // The spaces used to align the columns are removed from the whole text after
                // joining. Headers and cells therefore must not rely on an inner space, and the
                // header texts must equal the title strings the lookups build.
                return string.Join(ROWKUGIRI, L.ToArray()).Replace(" ", "");
            }

            /// <summary>
            /// Loads the default table and runs one age lookup and one stage lookup. The results
            /// are discarded, so this only exercises the code paths.
            /// </summary>
            public static void test()
            {
                textbag bagobj = new textbag();
                bagobj.set(DEFAULT(), TITLEROW, STARTROW, KEYCOLUMN, ROWKUGIRI, COLUMNKUGIRI, OUTKUGIRI, OUTKUGIRI2);

                // 女性 aged 45 resolves to the column 女性|30～49, where n-6系脂肪酸|g holds 8.
                sexANDageANDeiyokindTOminmax(bagobj, "女性", 45, new eiyo { name = "n-6系脂肪酸", tani = "g" }, true, double.NaN);
                // Reads the cell 0～7 of 飽和脂肪酸 under 変更|妊娠中期. minTRUEmaxFALSE is false here, so the
                // high end is requested.
                additionANDeiyokindTOminmax(bagobj, new eiyo { name = "飽和脂肪酸", tani = "g" }, "妊娠中期", false, false, double.NaN);

            }












            /// <summary>
            /// 性別および年代と栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="sex">性別</param>      
            /// <param name="age">年齢</param>      
            /// <param name="eiyoname">栄養素名を指定してください。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double sexANDageANDeiyokindTOminmax(textbag bagobj, string sex, int age, eiyo eiyoname, bool minTRUEmaxFALSE, double err)
            {
                // Any exception from the bag or the helpers becomes err, so callers never see one.
                try
                {
                    // 栄養素の機能のキー番号
                    int eiyoKEY = function.eiyonameTOkeyint(bagobj, eiyoname, int.MinValue);
                    // The row is resolved before the column. An unknown name and unit pair returns
                    // err without scanning any header.
                    if (eiyoKEY == int.MinValue)
                    {
                        return err;
                    }

                    // Worked case: sex 女性 and age 45 give the header 女性|30～49, and that header is
                    // the column title passed to the bag.
                    string R_sexandageTITLE = function.sexANDageTOtitlestring(bagobj, sex, age, "");
                    if ((R_sexandageTITLE == null) || (R_sexandageTITLE.Length == 0))
                    {
                        return err;
                    }

                    // minTRUEmaxFALSE picks the end of the range cell. The bag also receives err
                    // to return when the cell cannot be read.
                    return bagobj.item_double_minmax(eiyoKEY, R_sexandageTITLE, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);

                }
                catch
                {
                    return err;
                }
            }
            /// <summary>
            /// 加算」または「変更」の分に対し、栄養素名から目標量の最小値または最大値をdoubleで返します。    
            /// </summary>      
            /// <param name="addition">「妊娠初期」「妊娠中期」「妊娠後期」「授乳」を指定してください。</param>      
            /// <param name="eiyoname">栄養素名を指定してください。</param>      
            /// <param name="minTRUEmaxFALSE">TRUEを指定すると目標量の最小値を、FALSEを指定すると目標量の最大値を返します。</param>      
            /// <param name="addTRUEchangeFALSE">TRUEを指定すると加算分を、FALSEを指定すると変更分を返します。</param>      
            /// <param name="err">エラーの場合など非数（NaN）の場合は引数errd返します。</param>     
            /// <returns>目標量の最小値または最大値を返します</returns>      
            public static double additionANDeiyokindTOminmax(textbag bagobj, eiyo eiyoname,  string addition, bool minTRUEmaxFALSE, bool addTRUEchangeFALSE, double err)
            {
                try
                {

                    // The column title is built here, not searched. addTRUEchangeFALSE true with
                    // 妊娠中期 gives 加算|妊娠中期, and false gives 変更|妊娠中期. The addition string is not
                    // checked against the headers.
                    string R_additionTITLE = "";
                    if (addTRUEchangeFALSE)
                    {
                        R_additionTITLE = @"加算|" + addition;
                    }
                    else
                    {
                        R_additionTITLE = @"変更|" + addition;
                    }
                    // 栄養素の機能のキー番号
                    int eiyoKEY = function.eiyonameTOkeyint(bagobj, eiyoname, int.MinValue);
                    if (eiyoKEY == int.MinValue)
                    {
                        return err;
                    }

                    // The same item_double_minmax call as the age lookup, only with the stage
                    // title as the column.
                    return bagobj.item_double_minmax(eiyoKEY, R_additionTITLE, POINT, MINMAXKUGIRI, minTRUEmaxFALSE, err);
                }
                catch
                {
                    return err;
                }

            }

            /// <summary>
            /// 栄養素の一覧を返します　　    
            /// </summary>     
            ///<returns>栄養素の一覧を返します </returns> 
            public static eiyo[] eiyolist(textbag bagobj)
            {
                // Visits every row key and keeps only name cells that contain '|'. Blank or
                // malformed rows are dropped, not returned as empty entries.
                int[] keys = bagobj.keys();
                List<eiyo> RETURNSare = new List<eiyo>();
                for (int keyindex = 0; keyindex <= keys.Length - 1; keyindex += 1)
                {
                    // An empty default means a row with no name cell fails the '|' test below
                    // instead of throwing.
                    string _str = bagobj.item(keys[keyindex], TITLE_EIYONAME, "");
                    if ((_str != null) && (_str.IndexOf("|") != -1))
                    {
                        string[] InFoS = _str.Split("|".ToCharArray());
                        // InFoS[1] always exists because IndexOf found a '|'. Text after a second
                        // '|' is ignored.
                        eiyo HS = new eiyo { name = InFoS[0], tani = InFoS[1] };
                        RETURNSare.Add(HS);
                    }
                }
                return RETURNSare.ToArray();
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
                    // Returns the first header, left to right, whose part before '|' equals sex
                    // and whose age range covers age. Because of this order, overlapping age
                    // columns resolve to the earlier one.
                    try
                    {
                        // Titles come from the bag, so the order scanned is the header order the
                        // bag reports.
                        string[] titles = bagobj.titles();
                        string ret = err;
                        for (int i = 0; i <= titles.Length - 1; i += 1)
                        {
                            // A malformed header, such as one without '～' so that AGEs[1] does not
                            // exist, throws inside this try and is skipped, and the scan goes on.
                            try
                            {
                                // The IndexOf test is only a quick filter. The exact Equals on the
                                // part before '|' below decides, so a header that merely contains
                                // sex elsewhere does not match.
                                if (titles[i].IndexOf(sex) != -1)
                                {
                                    string S_sex = titles[i].Split("|".ToCharArray())[0];
                                    int S_age_min = int.MaxValue;
                                    int S_age_max = int.MinValue;
                                    // The age part is the text after the first '|', split on '～'.
                                    // For 女性|75～ this gives [75, ''].
                                    string[] AGEs = titles[i].Substring(titles[i].IndexOf("|") + 1).Split(MINMAXKUGIRI.ToCharArray());
                                    // A missing low end falls back to 1, so ages below 1 never
                                    // match.
                                    S_age_min = GENERIC.INTEGER.strTOint(AGEs[0], 1);
                                    // An empty high end, as in 75～, falls back to int.MaxValue, so
                                    // age 90 matches 女性|75～.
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
                        // err comes back when no header matches, for example for age 0 or for a
                        // sex with no columns.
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
                    try
                    {
                        // Returns the key of the first row whose name cell equals the text
                        // name|unit exactly, so both parts must match character for character.
                        int[] keys = bagobj.keys();
                        int ret = err;
                        for (int i = 0; i <= keys.Length - 1; i += 1)
                        {
                            // A null eiyoobj throws here, and the outer catch turns it into err.
                            string _eiyoANDtani = eiyoobj.name + "|" + eiyoobj.tani;
                            string _eiyoANDtani2 = bagobj.item(keys[i], TITLE_EIYONAME, "");
                            // Equals on the built string compares text, so a name cell with extra
                            // spaces or a different unit spelling never matches.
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
