using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class DISH
    {
        /// <summary>
        /// Column titles used as the field keys of the dish table. add_dish writes each field under
        /// these exact strings and item_dish reads them back. The header row in DEFAULT spells the
        /// same text, so all three places must stay identical.
        /// </summary>
        static string TITLEROW_NAME = "料理名";              //料理名
        static string TITLEROW_RYAKU = "略称";               //略称
        static string TITLEROW_FOOD_isDISH = "食品成分（FDSH分類）";
        static string TITLEROW_FOOD_CODE = "食品成分（番号）";
        static string TITLEROW_FOOD_MIN = "食品成分（MIN）";
        static string TITLEROW_FOOD_MAX = "食品成分（MAX）";
        static string TITLEROW_FOOD_POINT = "食品成分（小数点）";
        static string TITLEROW_RECIPE = "レシピ";            //レシピ
        static string TITLEROW_ZAIRYO = "材料";              //材料
        static string TITLEROW_BIKOU = "備考";               //備考
        static string TITLEROW_COOKMINUTE = "調理時間（分）";

        /// <summary>
        /// Builds the seed table text: a header row of column titles, then one row per sample dish,
        /// with the dish number in the first column. Multi-valued columns use the format that
        /// item_dish parses: the values are joined by a separator character that is also repeated
        /// at the end, so the field's last character names the separator.
        /// </summary>
        public static string DEFAULT()
        {
            List<String> strarr = new List<String>();
            strarr.Add("   ,料理名                  ,略称          ,食品成分（FDSH分類）          ,食品成分（番号）             ,食品成分（MIN）,食品成分（MAX）,レシピ ,材料                                                                                                        ,備考,調理時間（分）,食品成分（小数点）");
            strarr.Add("102,ご飯Ｓ                  ,              ,Falseb                        ,1088b                        ,100b           ,100b           ,       ,精白米（うるち米）100g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            strarr.Add("104,ご飯Ｍ                  ,              ,Falseb                        ,1088b                        ,150b           ,150b           ,       ,精白米（うるち米）150g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            strarr.Add("105,ご飯Ｌ                  ,              ,Falseb                        ,1088b                        ,200b           ,200b           ,       ,精白米（うるち米）200g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            strarr.Add("142,茹でブロッコリーのサラダ,              ,Falseb                        ,6264b                        ,080b           ,080b           ,       ,ブロッコリー80g                                                                                             ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            strarr.Add("144,かぼちゃの煮物          ,              ,Falseb                        ,6049b                        ,100b           ,100b           ,       ,西洋かぼちゃ100g                                                                                            ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            strarr.Add("173,ウインナーのソティ      ,              ,Falseb                        ,11186b                       ,045b           ,045b           ,       ,ウインナーソーセージ45g                                                                                     ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            strarr.Add("174,焼きとり                ,              ,Falseb                        ,11222b                       ,075b           ,075b           ,       ,皮つき鶏もも肉75g                                                                                           ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            strarr.Add("180,トンカツ                ,              ,Falseb                        ,11276b                       ,080b           ,080b           ,       ,豚ロース肉80g                                                                                               ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            strarr.Add("206,ヨーグルト              ,              ,Falseb                        ,13025b                       ,083b           ,083b           ,       ,ヨーグルト83g                                                                                               ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            // Rows are joined with ROWKUGIRI, and then every half-width space is removed. This
            // strips the alignment padding inside the literals and leaves full-width characters as
            // they are.
            return string.Join(ROWKUGIRI, strarr.ToArray()).Replace(" ", "");
        }
        /// <summary>
        /// Collects the nested dishes of one dish, level by level. Element 0 holds the starting
        /// code, element 1 the dish codes it lists as components, element 2 the dish components of
        /// those, and so on. Food components are not followed. A normal run ends with an empty
        /// list, so a dish with no dish components returns two lists.
        /// </summary>
        public static List<List<int>> dishINdish(textbag HSbag, int code)
        {
            List<int> codearr = new List<int>();
            codearr.Add(code);
            List<List<int>> ans_codearrarr = new List<List<int>>();
            ans_codearrarr.Add(codearr);
            List<int> arr3;
            // The number of dishes bounds the depth. A chain can only grow longer than that if a
            // dish reaches itself, so the loop stops there instead of running forever.
            int dishcount = HSbag.keys().Length;
            do
            {
                // arr3 gathers the next level from every code in the current one, so each pass
                // handles a whole depth at once.
                arr3 = new List<int>();
                for (int I = 0; I <= codearr.Count - 1; I++)
                {
                    // If item_dish fails, it returns the null passed here, and the call on it
                    // throws. The catch skips that code so the other codes of the level are still
                    // expanded.
                    try
                    {
                        dish item = item_dish(HSbag, codearr[I], null);
                        for (int J = 0; J <= item.infoodCount() - 1; J++)
                        {
                            try
                            {
                                if (item.indexTOisdish(J) == true)
                                {
                                    int k = item.indexTOcode(J);
                                    // Duplicates are kept: a dish reached through two parents
                                    // appears twice in the next level and is expanded twice.
                                    arr3.Add(k);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // Each pass appends the new level before the loop test, so when the loop ends
                // normally the last element is the empty level.
                ans_codearrarr.Add(arr3);
                codearr = arr3;
            } while (arr3.Count != 0 && ans_codearrarr.Count <= dishcount); //料理の数より深いなら、料理が自身を含んでいる
            return ans_codearrarr;
        }
        /// <summary>
        /// Groups all dish keys by nesting depth: index 0 holds dishes with no dish components,
        /// index 1 dishes whose dish components all sit at index 0, and so on. Depth is the list
        /// count from dishINdish minus 2; for example, [[7],[3],[]] has count 3 and gives depth 1.
        /// A dish stopped by the depth bound in dishINdish lands at depth dishcount minus one.
        /// </summary>
        public static int[][] dishLevel(textbag HSbag)
        {
            List<List<int>> levels = new List<List<int>>();
            int[] keys = HSbag.keys();
            for (int I = 0; I <= keys.Length - 1; I++)
            {
                int level = dishINdish(HSbag, keys[I]).Count - 2;
                while (levels.Count <= level) levels.Add(new List<int>());
                levels[level].Add(keys[I]);
            }
            int[][] ans = new int[levels.Count][];
            for (int I = 0; I <= ans.Length - 1; I++) ans[I] = levels[I].ToArray();
            return ans;
        }

        /// <summary>
        /// FDSHコードの料理成分テーブルから食品成分量テーブルに変換する
        /// CalculationResultOutputの結果から成分量を算出して、数値表にして返す
        /// </summary>
        /// <param name="dishcodeTOdish">FDSHコードの料理成分テーブル</param>
        /// <param name="HSdish">メイン料理</param>
        /// <param name="err">エラー値</param>
        public static List<codeminmaxdbl> fdshlistTOfoodlist(Dictionary<int, dish> dishcodeTOdish, dish HSdish, List<codeminmaxdbl> err)
        {
            try
            {
                // Every dish in dishcodeTOdish becomes an AinB rule named "DISH" plus its key.
                // Dish components are referenced with the same prefix so they expand, while food
                // components keep their bare number and stay leaves. Any failure outside the
                // per-item catches returns err.
                AinB maincalc = new AinB();

                int[] keys = new int[dishcodeTOdish.Keys.Count];
                dishcodeTOdish.Keys.CopyTo(keys, 0);

                //食品成分データベースに置き換える
                for (int I = 0; I <= keys.Length - 1; I++)
                {
                    try
                    {
                        // A dish whose components cannot be read is cut short by the catch around
                        // this loop. Rules added for it before the failure stay in place.
                        for (int J = 0; J <= dishcodeTOdish[keys[I]].infoodCount() - 1; J++)
                        {
                            dish subj = dishcodeTOdish[keys[I]];
                            double jmin = subj.indexTOminmax(J, true);
                            double jmax = subj.indexTOminmax(J, false);
                            string jcode = subj.indexTOcode(J).ToString();
                            if (subj.indexTOisdish(J) == true)
                            {
                                jcode = "DISH" + jcode;
                            }
                            // Each row reads: one unit of dish A contains between min and max of
                            // B.
                            maincalc.add_teigi(A: "DISH" + keys[I].ToString(), B: jcode, min: jmin, max: jmax);
                        }
                    }
                    catch
                    {
                    }
                }

                //読み込んだ料理をメイン係算に加える
                for (int I = 0; I <= HSdish.infoodCount() - 1; I++)
                {
                    try
                    {
                        double min = HSdish.indexTOminmax(I, true);
                        double max = HSdish.indexTOminmax(I, false);
                        string code = HSdish.indexTOcode(I).ToString();
                        if (HSdish.indexTOisdish(I) == true)
                        {
                            code = "DISH" + code;
                        }
                        // The main dish's components are the starting quantities. calc multiplies
                        // them through the rules, so a dish component contributes its own range
                        // times the ranges nested inside it.
                        maincalc.add_calc(AorB: code, min: min, max: max);
                    }
                    catch
                    {
                    }
                }

                List<codeminmaxdbl> ans = new List<codeminmaxdbl>();
                // calc hands back its argument, here null, when a dish contains itself. The
                // following Count then throws, and the outer catch returns err.
                List<nameminmaxdbl> calcans = maincalc.calc(null);
                for (int I = 0; I <= calcans.Count - 1; I++)
                {
                    try
                    {
                        int kwkey;
                        // Names still carrying the prefix are dish codes with no rule in
                        // dishcodeTOdish, so they could not be expanded. Stripping the prefix
                        // returns them as their bare number, alongside the foods.
                        if (calcans[I].name.Substring(0, "DISH".Length).Equals("DISH") == true)
                        {
                            // strTOint gives int.MinValue for text that is not a number, and such
                            // entries are still added with that code.
                            kwkey = GENERIC.INTEGER.strTOint(calcans[I].name.Substring("DISH".Length), int.MinValue);
                        }
                        else
                        {
                            kwkey = GENERIC.INTEGER.strTOint(calcans[I].name, int.MinValue);
                        }
                        ans.Add(new codeminmaxdbl()
                        {
                            code = kwkey,
                            min = calcans[I].min,
                            max = calcans[I].max,
                        });
                    }
                    catch
                    {
                    }
                }
                return ans;
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// Folder and file names for the table file and its backup copy.
        /// </summary>
        public static string FOLDERNAME = "DISH";
        public static string FILENAME = "DISH.csv";
        public static string BACKUP_FOLDERNAME = "Backup";
        public static string BACKUP_FILENAME = "DISH.csv";

        /// <summary>
        /// Table layout: rows end with CRLF, and columns are comma separated. Row 0 is the header,
        /// data starts at row 1, and column 0 holds the dish key, as in DEFAULT.
        /// </summary>
        public static string ROWKUGIRI = "\r\n";
        public static string COLUMNKUGIRI = ",";
        public static int TITLEROW = 0;
        public static int STARTROW = 1;
        public static int KEYCOLUMN = 0;
        public static string OUTKUGIRI = "=";
        public static string OUTKUGIRI2 = "-";

        /// <summary>
        /// 指定したDISHデータを削除する
        /// </summary>
        /// <param name="HStext"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool delete(ref textbag HStext, int code)
        {
            // Any exception from the removal is turned into false. Otherwise true is returned,
            // whatever textbag.delete did with the code.
            try
            {
                HStext.delete(code);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// DISHを新規に追加する
        /// </summary>
        /// <param name="HSbag"></param>
        /// <param name="code_newINTMIN"></param>
        /// <param name="HSdish"></param>
        /// <returns></returns>
        public static bool add_dish(ref textbag HSbag, int code_newINTMIN, dish HSdish)
        {
            try
            {
                // With int.MinValue as the code, the new key is one above the current highest:
                // keys 102, 104 and 206 give 207, and an empty table starts at 1. Any other value
                // is used as given, without checking whether it is already taken.
                int code;
                if (code_newINTMIN == int.MinValue)
                {
                    int[] keys = HSbag.keys();
                    if (keys.Length == 0)
                    {
                        code = 1;
                    }
                    else
                    {
                        code = (GENERIC.INTEGER.listTOminmax(HSlist: GENERIC.INTEGER.arrTOlist(keys), minTRUEmaxFALSE: false)) + 1;
                    }
                }
                else
                {
                    code = code_newINTMIN;
                }

                // Each component list is stored as its values joined by 'b' plus a trailing 'b'.
                // The field's last character is then the separator that item_dish splits on. An
                // empty list is stored as an empty field.
                string isDISH;
                if (HSdish.infood_code() == null || HSdish.infood_code().Length == 0)
                {
                    isDISH = "";
                }
                else
                {
                    char kugiru = 'b';
                    isDISH = string.Join(kugiru.ToString(), GENERIC.STRING.boolarrTOstrarr(HSdish.infood_isdish())) + kugiru;
                }

                string code2;
                if (HSdish.infood_isdish() == null || HSdish.infood_isdish().Length == 0)
                {
                    code2 = "";
                }
                else
                {
                    char kugiru = 'b';
                    code2 = string.Join(kugiru.ToString(), GENERIC.STRING.intarrTOstrarr(HSdish.infood_code())) + kugiru;
                }

                // The point column records that the numbers were written with "." as the decimal
                // mark. Min and max are written only when both lists are present; otherwise both
                // fields stay empty.
                string point = ".";
                string min2;
                string max2;
                if (HSdish.infood_minmax(false) == null || HSdish.infood_minmax(false).Length == 0 ||
                    HSdish.infood_minmax(true) == null || HSdish.infood_minmax(true).Length == 0)
                {
                    min2 = "";
                    max2 = "";
                }
                else
                {
                    string[] min3 = GENERIC.STRING.dblarrTOstrarr(HSdish.infood_minmax(true), point);
                    string[] max3 = GENERIC.STRING.dblarrTOstrarr(HSdish.infood_minmax(false), point);
                    char kugiru = 'b';
                    min2 = string.Join(kugiru.ToString(), min3) + kugiru;
                    max2 = string.Join(kugiru.ToString(), max3) + kugiru;
                }

                // The cooking time column is always written empty. The combined component column
                // that item_dish reads first is not written, so a dish saved here is read back
                // through the four separate component columns.
                HSbag.add(key: code, title: TITLEROW_BIKOU, data: HSdish.bikou);
                HSbag.add(key: code, title: TITLEROW_COOKMINUTE, data: "");
                HSbag.add(key: code, title: TITLEROW_FOOD_CODE, data: code2);
                HSbag.add(key: code, title: TITLEROW_FOOD_isDISH, data: isDISH);
                HSbag.add(key: code, title: TITLEROW_FOOD_MAX, data: max2);
                HSbag.add(key: code, title: TITLEROW_FOOD_MIN, data: min2);
                HSbag.add(key: code, title: TITLEROW_FOOD_POINT, data: point);
                HSbag.add(key: code, title: TITLEROW_NAME, data: HSdish.name);
                HSbag.add(key: code, title: TITLEROW_RECIPE, data: HSdish.recipe);
                HSbag.add(key: code, title: TITLEROW_RYAKU, data: HSdish.ryaku);
                HSbag.add(key: code, title: TITLEROW_ZAIRYO, data: HSdish.zairyou);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds a dish from its row. Components come from the combined column if it yields at
        /// least one valid entry, otherwise from the four separate columns. The text fields are
        /// copied in either case. Any exception returns err and drops the partly built dish.
        /// </summary>
        public static dish item_dish(textbag DISH_HSbag, int key, dish err)
        {
            dish ans_dish = new dish();
            try
            {
                //食品成分があるか？
                bool notHavinfood = false;
                // Combined format: the first character separates entries, and each entry's first
                // character separates its fields code, min and max. For example,
                // ";,12,1,2;,34,3,4" gives code 12 with range 1..2 and code 34 with range 3..4.
                string strarr = DISH_HSbag.item(key: key, title: "食品成分", err: "");
                if (strarr == null || strarr.Equals("") == true)
                {
                    notHavinfood = false;
                }
                else
                {
                    //食品成分の単語数が2つ以上に分かれているもの（これはすべて食材）
                    string split = strarr.Substring(1);
                    string[] split1 = split.Split(strarr.Substring(0, 1).ToCharArray());
                    string[][] split2 = new string[split1.Length][];
                    for (int I = 0; I <= split1.Length - 1; I++)
                    {
                        split2[I] = split1[I].Substring(1).Split(split1[I].Substring(0, 1).ToCharArray());
                    }
                    // A component counts as a dish when its code is a key in codeTOname for this
                    // same table. Every other code is taken as a food.
                    Dictionary<int, string> foodCODETOname = DISH.codeTOname(DISH_HSbag);
                    for (int I = 0; I <= split2.Length - 1; I++)
                    {
                        int intindi = GENERIC.INTEGER.strTOint(HStext: split2[I][0], err: int.MinValue);
                        double dblmin = GENERIC.DOUBLE.strTOdbl(HStext: split2[I][1], err: double.NaN);
                        double dblmax = GENERIC.DOUBLE.strTOdbl(HStext: split2[I][2], err: double.NaN);
                        // An entry with an unreadable code or bound is dropped silently. An entry
                        // with fewer than three fields throws and sends the whole call to err.
                        if (intindi != int.MinValue && double.IsNaN(dblmin) == false && double.IsNaN(dblmax) == false)
                        {
                            if (foodCODETOname.ContainsKey(intindi) == false)
                            {
                                //食材
                                notHavinfood = true;
                                ans_dish.add_infood(isdish: false, code: intindi, min: dblmin, max: dblmax);
                            }
                            else
                            {
                                //料理
                                notHavinfood = true;
                                ans_dish.add_infood(isdish: true, code: intindi, min: dblmin, max: dblmax);
                            }
                        }
                    }
                }

                ans_dish.bikou = DISH_HSbag.item(key: key, title: TITLEROW_BIKOU, err: "");
                ans_dish.name = DISH_HSbag.item(key: key, title: TITLEROW_NAME, err: "");
                ans_dish.recipe = DISH_HSbag.item(key: key, title: TITLEROW_RECIPE, err: "");
                ans_dish.ryaku = DISH_HSbag.item(key: key, title: TITLEROW_RYAKU, err: "");
                ans_dish.zairyou = DISH_HSbag.item(key: key, title: TITLEROW_ZAIRYO, err: "");

                // This path runs when the combined column gave nothing. The four columns are
                // parallel lists, each ending with its separator, so "12b34b" splits into "12" and
                // "34".
                if (notHavinfood == false)
                {
                    string line;
                    string[] split;

                    bool[] isdisharr = new bool[0];
                    line = DISH_HSbag.item(key: key, title: TITLEROW_FOOD_isDISH, err: "");
                    if (line != null && line.Equals("") == false)
                    {
                        // The flag texts go through Convert.ToBoolean, which accepts "True" or
                        // "False" in any letter case. Anything else throws and the call returns
                        // err.
                        split = line.Substring(0, line.Length - 1).Split(line.Substring(line.Length - 1).ToCharArray());
                        isdisharr = new bool[split.Length];
                        for (int J = 0; J <= split.Length - 1; J++)
                        {
                            isdisharr[J] = Convert.ToBoolean(split[J]);
                        }
                    }

                    int[] code = new int[0];
                    line = DISH_HSbag.item(key: key, title: TITLEROW_FOOD_CODE, err: "");
                    if (line != null && line.Equals("") == false)
                    {
                        split = line.Substring(0, line.Length - 1).Split(line.Substring(line.Length - 1).ToCharArray());
                        code = new int[split.Length];
                        for (int J = 0; J <= code.Length - 1; J++)
                        {
                            code[J] = GENERIC.INTEGER.strTOint(HStext: split[J], err: int.MinValue);
                        }
                    }
                    double[] min = new double[0];
                    line = DISH_HSbag.item(key: key, title: TITLEROW_FOOD_MIN, err: "");
                    if (line != null && line.Equals("") == false)
                    {
                        split = line.Substring(0, line.Length - 1).Split(line.Substring(line.Length - 1).ToCharArray());
                        min = new double[split.Length];
                        for (int J = 0; J <= split.Length - 1; J++)
                        {
                            // An unreadable min or max is kept as NaN rather than rejected; the
                            // same holds for max below.
                            min[J] = GENERIC.DOUBLE.strTOdbl(HStext: split[J], err: double.NaN);
                        }
                    }
                    double[] max = new double[0];
                    line = DISH_HSbag.item(key: key, title: TITLEROW_FOOD_MAX, err: "");
                    if (line != null && line.Equals("") == false)
                    {
                        split = line.Substring(0, line.Length - 1).Split(line.Substring(line.Length - 1).ToCharArray());
                        max = new double[split.Length];
                        for (int J = 0; J <= split.Length - 1; J++)
                        {
                            max[J] = GENERIC.DOUBLE.strTOdbl(HStext: split[J], err: double.NaN);
                        }
                    }
                    // The code list drives this loop, so the flag, min and max lists must each
                    // have at least as many entries. A shorter list throws and the call returns
                    // err, while extra entries are ignored.
                    for (int j = 0; j <= code.Length - 1; j++)
                    {
                        ans_dish.add_infood(isdish: isdisharr[j], code: code[j], min: min[j], max: max[j]);
                    }
                }
                return ans_dish;
            }
            catch
            {
                return err;
            }
        }


        /// <summary>
        /// 全ての料理名とそのキーの対応辞書を作る
        /// </summary>
        /// <param name="HSbag"></param>
        /// <returns></returns>
        public static Dictionary<int, string> codeTOname(textbag HSbag)
        {
            return (HSbag.dic_keyTOstring(TITLEROW_NAME));
        }
        /// <summary>
        /// 料理名と料理番号の対応辞書を作る
        /// </summary>
        /// <param name="HSbag"></param>
        /// <returns></returns>
        public static Dictionary<string, int> nameTOcode(textbag HSbag)
        {
            // Names are made unique in the order keys() returns them. The first dish with a name
            // gets it plain, and later ones get "(1)", "(2)" and so on, so three dishes named X
            // map as X, X(1), X(2). Empty names are skipped.
            int[] keys = HSbag.keys();
            Dictionary<string, int> dickw = new Dictionary<string, int>();
            for (int K = 0; K <= keys.Length - 1; K++)
            {
                try
                {
                    string kw = HSbag.item(key: keys[K], title: TITLEROW_NAME, err: "");
                    if (kw != null && kw.Equals("") == false)
                    {
                        int H = 0;
                        do
                        {
                            if (dickw.ContainsKey(kw) == false)
                            {
                                dickw[kw] = keys[K];
                                break;
                            }
                            else if (H != 0 && dickw.ContainsKey(kw + "(" + H + ")") == false)
                            {
                                dickw[kw + "(" + H + ")"] = keys[K];
                                break;
                            }
                            H++;
                        } while (true);
                    }
                }
                catch
                {
                }
            }

            return dickw;
        }
    }
    /// <summary>
    /// Keeps a decimal and its text in step. Setting dec stores its ToString text, and setting str
    /// parses it with strTOdec, passing 0 as the error value.
    /// </summary>
    public class decimalstring
    {
        public decimal dec { get { return プdec; } set { プdec = value; プstr = プdec.ToString(); } }
        public string str { get { return プstr; } set { プstr = value; プdec = GENERIC.DECIMAL.strTOdec(プstr, 0); } }
        decimal プdec;
        string プstr;
    }
    /// <summary>
    /// Expands quantities through containment rules: each rule says one A holds between min and max
    /// of B. Rules are added with add_teigi and starting quantities with add_calc. calc multiplies
    /// ranges down every chain until only names with no rule remain, then sums the ranges per name.
    /// </summary>
    public class AinB
    {
        #region "OBJ"
        /// <summary>
        /// The four rule lists are parallel and stay aligned only through add_teigi. Several rows
        /// with the same A are all expanded.
        /// </summary>
        List<string> Aarr = new List<string>();
        List<string> Barr = new List<string>();
        List<double> Bminarr = new List<double>();
        List<double> Bmaxarr = new List<double>();
        public void add_teigi(string A, string B, double min, double max)
        {
            Aarr.Add(A);
            Barr.Add(B);
            Bminarr.Add(min);
            Bmaxarr.Add(max);
        }
        /// <summary>
        /// Writes one line per rule as A,B,min,max in insertion order, with lines joined by CRLF.
        /// </summary>
        public string out_teigi()
        {
            string[][] strarr = new string[Aarr.Count][];
            for (int I = 0; I <= Aarr.Count - 1; I++)
            {
                strarr[I] = new String[4];
                strarr[I][0] = Aarr[I];
                strarr[I][1] = Barr[I];
                strarr[I][2] = Bminarr[I].ToString();
                strarr[I][3] = Bmaxarr[I].ToString();
            }

            string[] lines = new string[strarr.Length];
            for (int I = 0; I <= lines.Length - 1; I++)
            {
                lines[I] = string.Join(",", strarr[I]);
            }

            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// The parallel starting quantities used by maincalc.
        /// </summary>
        List<string> calc_AorB = new List<string>();
        List<double> calc_min = new List<double>();
        List<double> calc_max = new List<double>();
        public void add_calc(string AorB, double min, double max)
        {
            calc_AorB.Add(AorB);
            calc_min.Add(min);
            calc_max.Add(max);
        }
        /// <summary>
        /// Clears only the starting quantities. The rules stay, so the same AinB can be run again
        /// for another set.
        /// </summary>
        public void add_reset()
        {
            calc_AorB = new List<string>();
            calc_min = new List<double>();
            calc_max = new List<double>();
        }
        #endregion

        /// <summary>
        /// Two sample runs over the same rules. In the first, カ and キ each contain the other, so
        /// maincalc finds the loop and calc returns its null argument. In the second, the result
        /// for a is 140..500. ア at 6..7 times a at 10..20 gives 60..140. ウ at 8..9 times its ア at
        /// 1..2 times a at 10..20 gives 80..360.
        /// </summary>
        public void test()
        {

            AinB subj = new AinB();
            subj.add_teigi(A: "ア", B: "a", min: 10, max: 20);
            subj.add_teigi(A: "ア", B: "b", min: 3, max: 7);
            subj.add_teigi(A: "ア", B: "c", min: 6, max: 8);
            subj.add_teigi(A: "イ", B: "d", min: 30, max: 40);
            subj.add_teigi(A: "イ", B: "e", min: 10, max: 30);
            subj.add_teigi(A: "ウ", B: "ア", min: 1, max: 2);
            subj.add_teigi(A: "ウ", B: "b", min: 10, max: 16);
            subj.add_teigi(A: "エ", B: "ウ", min: 1, max: 2);
            subj.add_teigi(A: "エ", B: "ア", min: 1, max: 3);
            subj.add_teigi(A: "カ", B: "キ", min: 1, max: 2);
            subj.add_teigi(A: "カ", B: "ア", min: 1, max: 2);
            subj.add_teigi(A: "キ", B: "カ", min: 1, max: 2);
            subj.add_teigi(A: "キ", B: "イ", min: 1, max: 2);
            subj.out_teigi();
            subj.add_calc(AorB: "カ", min: 2, max: 3);
            subj.add_calc(AorB: "キ", min: 4, max: 5);
            subj.calc(err: null);

            AinB subj2 = new AinB();
            subj2.add_teigi(A: "ア", B: "a", min: 10, max: 20);
            subj2.add_teigi(A: "ア", B: "b", min: 3, max: 7);
            subj2.add_teigi(A: "ア", B: "c", min: 6, max: 8);
            subj2.add_teigi(A: "イ", B: "d", min: 30, max: 40);
            subj2.add_teigi(A: "イ", B: "e", min: 10, max: 30);
            subj2.add_teigi(A: "ウ", B: "ア", min: 1, max: 2);
            subj2.add_teigi(A: "ウ", B: "b", min: 10, max: 16);
            subj2.add_teigi(A: "エ", B: "ウ", min: 1, max: 2);
            subj2.add_teigi(A: "エ", B: "ア", min: 1, max: 3);
            subj2.add_teigi(A: "カ", B: "キ", min: 1, max: 2);
            subj2.add_teigi(A: "カ", B: "ア", min: 1, max: 2);
            subj2.add_teigi(A: "キ", B: "カ", min: 1, max: 2);
            subj2.add_teigi(A: "キ", B: "イ", min: 1, max: 2);
            subj2.out_teigi();
            subj2.add_calc(AorB: "ア", min: 6, max: 7);
            subj2.add_calc(AorB: "ウ", min: 8, max: 9);
            subj2.calc(err: null);
        }
        /// <summary>
        /// Returns err when maincalc meets a name with rules twice on one chain. Otherwise it
        /// returns the summed leaf ranges.
        /// </summary>
        public List<nameminmaxdbl> calc(List<nameminmaxdbl> err)
        {
            List<int> mainbefarr = new List<int>();
            List<nameminmaxdbl> mainarr = new List<nameminmaxdbl>();
            if (maincalc(HSbefarr: out mainbefarr, HSminmaxarr: out mainarr) == false)
            {
                return err;
            }
            else
            {
                return CalculationResultOutput(mainarr: mainarr, mainbefarr: mainbefarr);
            }
        }

        /// <summary>
        /// Builds generations in one flat list: the starting entries, then a null separator, then
        /// each entry of the previous generation. An entry with rules is replaced by all its B
        /// rows, and one without rules is copied unchanged. befarr runs parallel and holds, for
        /// each entry, the index it came from, with int.MinValue for starting entries and
        /// separators.
        /// </summary>
        bool maincalc(out List<int> HSbefarr, out List<nameminmaxdbl> HSminmaxarr)
        {
            List<nameminmaxdbl> maintxtarr = new List<nameminmaxdbl>();
            List<int> befarr = new List<int>();
            int loop;
            for (loop = 0; loop <= calc_AorB.Count - 1; loop++)
            {
                maintxtarr.Add(new nameminmaxdbl() { name = calc_AorB[loop], min = calc_min[loop], max = calc_max[loop] });
            }
            // befarr starts with one int.MinValue per starting entry, marking them as chain roots.
            while (befarr.Count != maintxtarr.Count)
            {
                befarr.Add(int.MinValue);
            }
            int i_NEXT1, i_BEFORE, J, I, loop3, loop2;
            List<String> arrKAKUNIN;
            int i_K;
            bool muriyari;

            do
            {
                //前回までのループの等価変換リストを改めて初めから検査し直し、新たな等価変換リストを作る
                i_NEXT1 = maintxtarr.Count - 1;

                // The newest generation starts right after the last null. On the first pass there
                // is none, so it starts at index 0.
                i_BEFORE = 0;
                for (J = 0; J <= maintxtarr.Count - 1; J++)
                {
                    if (J != 0 && maintxtarr[J - 1] == null)
                    {
                        i_BEFORE = J;
                    }
                }

                befarr.Add(int.MinValue);
                maintxtarr.Add(null);
                // The separator is appended before this loop, and i_NEXT1 was taken earlier, so
                // the loop only reads the previous generation while the new one grows after the
                // null.
                for (I = i_BEFORE; I <= i_NEXT1; I++)
                {
                    for (loop3 = 0; loop3 <= Aarr.Count - 1; loop3++)
                    {
                        // The Contains check sits inside the rule loop. An entry with no rule is
                        // copied once and the loop leaves at once. An entry with rules gets one
                        // new entry per matching rule.
                        if (Aarr.Contains(maintxtarr[I].name) == false)
                        {
                            //等価変換の対象ではないので、そのまま転記する
                            maintxtarr.Add(maintxtarr[I]);
                            befarr.Add(I);
                            break;
                        }
                        else
                        {
                            if (Aarr[loop3].Equals(maintxtarr[I].name) == true)
                            {
                                maintxtarr.Add(new nameminmaxdbl() { name = Barr[loop3], min = Bminarr[loop3], max = Bmaxarr[loop3] });
                                befarr.Add(I);
                            }
                        }
                    }
                }
                // Follows each new entry back through befarr to its starting entry. If a name with
                // rules appears twice on that chain, expansion would never end, so both lists are
                // returned as they stand with false. Repeats of names without rules are allowed,
                // because copying a leaf forward puts the same name on its chain several times.
                for (loop3 = i_NEXT1 + 1; loop3 <= maintxtarr.Count - 1; loop3++)
                {
                    //無限ループ対策
                    arrKAKUNIN = new List<string>();
                    i_K = loop3;
                    while (maintxtarr[i_K] != null)
                    {
                        if (arrKAKUNIN.Contains(maintxtarr[i_K].name) == false)
                        {
                            arrKAKUNIN.Add(maintxtarr[i_K].name);
                        }
                        else
                        {
                            if (Aarr.Contains(maintxtarr[i_K].name) == true)
                            {
                                HSbefarr = befarr;//return value
                                HSminmaxarr = maintxtarr;//return value
                                return false;//return value
                            }
                        }
                        i_K = befarr[i_K];
                        // The walk stops at int.MinValue. Index 0 is a real entry and is followed.
                        if (i_K < 0 && i_K != 0)
                        {
                            break;
                        }
                    }
                }

                //値が変わらなくなったのでループを抜ける
                muriyari = true;
                // Another round is needed while any entry of the new generation still has a rule.
                for (loop2 = i_NEXT1 + 1; loop2 <= maintxtarr.Count - 1; loop2++)
                {
                    if (maintxtarr[loop2] != null)
                    {
                        if (Aarr.Contains(maintxtarr[loop2].name) == true)
                        {
                            muriyari = false;
                            break;
                        }
                    }
                }
            } while (muriyari == false);
            HSbefarr = befarr;//return value
            HSminmaxarr = maintxtarr;//return value
            return true;
        }
        /// <summary>
        /// Reads only the last generation, after the final null, where no entry has a rule. For
        /// each entry it walks befarr back to the starting quantity and drops leading copies. It
        /// multiplies the mins together and the maxes together along the chain, then adds the
        /// products to that name's totals.
        /// </summary>
        List<nameminmaxdbl> CalculationResultOutput(List<nameminmaxdbl> mainarr, List<int> mainbefarr)
        {
            int i_Start = 0;
            int loop;
            for (loop = 0; loop <= mainarr.Count - 1; loop++)
            {
                if (mainarr[loop] == null)
                {
                    i_Start = loop;
                }
            }
            // Skips the separator itself. i_Start stays 0 only when the last null sits at index 0.
            if (i_Start != 0)
            {
                i_Start++;
            }
            Dictionary<string, double> kw_calc, kw_calc2;
            kw_calc = new Dictionary<string, double>();
            kw_calc2 = new Dictionary<string, double>();
            int I_1;
            List<nameminmaxdbl> arr;
            double minproduct;
            double maxproduct;
            int I_K, loop2;
            double kw;
            double kw2;
            for (I_1 = i_Start; I_1 <= mainarr.Count - 1; I_1++)
            {
                arr = new List<nameminmaxdbl>();
                I_K = I_1;
                // The chain runs from the leaf at index 0 back to the starting quantity at the
                // end. Any negative index, which means int.MinValue here, ends it.
                do
                {
                    arr.Add(mainarr[I_K]);
                    I_K = mainbefarr[I_K];
                } while (I_K >= 0 || I_K == 0);

                //Aが見つかるまで途中経過を遡る
                while (arr.Count != 1)
                {
                    // Copies of a leaf carried forward would multiply the same range again.
                    // Dropping front items while arr[1] has no rule keeps only the original leaf,
                    // so [a copy, a, ア] becomes [a, ア]. A starting entry with no rule reduces to
                    // itself and contributes its own range.
                    if (Aarr.Contains(arr[1].name) == true)
                    {
                        break;
                    }
                    else
                    {
                        arr.RemoveAt(0);
                    }
                }

                //確定した変換値のOrderChangeの順番で計算する
                minproduct = 1;
                maxproduct = 1;
                for (loop2 = 0; loop2 <= arr.Count - 1; loop2++)
                {
                    // Mins multiply with mins and maxes with maxes, which gives the true bounds
                    // only while every value is non-negative.
                    minproduct = minproduct * arr[loop2].min;
                    maxproduct = maxproduct * arr[loop2].max;
                }

                //回答に加える
                if (kw_calc.ContainsKey(mainarr[I_1].name) == false)
                {
                    kw_calc[mainarr[I_1].name] = minproduct;
                    kw_calc2[mainarr[I_1].name] = maxproduct;
                }
                else
                {
                    kw = kw_calc[mainarr[I_1].name];
                    kw_calc[mainarr[I_1].name] = kw + minproduct;
                    kw2 = kw_calc2[mainarr[I_1].name];
                    kw_calc2[mainarr[I_1].name] = kw2 + maxproduct;
                }
            }

            //return値。Listに治して返す
            List<nameminmaxdbl> ans = new List<nameminmaxdbl>();
            List<string> arr2 = GENERIC.STRING.dickeyTOlist(kw_calc);
            for (int loop3 = 0; loop3 <= arr2.Count - 1; loop3++)
            {
                ans.Add(new nameminmaxdbl() { name = arr2[loop3], min = kw_calc[arr2[loop3]], max = kw_calc2[arr2[loop3]] });
            }
            return ans;
        }
    }
    public class fxposition
    {
        public decimal pay;
        public UInt32 count;
    }

    public class codeyesnominmaxdbl
    {
        public int code { get; set; }
        public double min { get; set; }
        public double max { get; set; }
        public bool yesno { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            codeyesnominmaxdbl x = (codeyesnominmaxdbl)obj;
            if (x.code == this.code && x.min == this.min && x.max == this.max && x.yesno == this.yesno)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Equality compares all four fields exactly. The hash joins the same four texts with a
        /// separator character from notHASstring, so equal objects build the same string and hash.
        /// </summary>
        public override int GetHashCode()
        {
            List<String> arr = new List<String>();
            arr.Add(code.ToString());
            arr.Add(min.ToString());
            arr.Add(max.ToString());
            arr.Add(yesno.ToString());
            char kugiru2 = GENERIC.STRING.notHASstring(string.Join("", arr.ToArray()));
            return (kugiru2.ToString() + string.Join(kugiru2.ToString(), arr.ToArray())).GetHashCode();
        }
    }
    public class minmaxdbl
    {
        public double min { get; set; }
        public double max { get; set; }

        /// <summary>
        /// Scales both bounds by bai and appends tani: min 1.5, max 2, bai 2 and tani "g" give
        /// "3～4g".
        /// </summary>
        public string minmax(int bai, string tani)
        {
            return (min * bai).ToString() + "～" + (max * bai).ToString() + tani;
        }
    }
    public class nameminmaxdbl
    {
        public string name { get; set; }
        public double min { get; set; }
        public double max { get; set; }

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null || GetType() != obj.GetType()) return false;

            nameminmaxdbl x = (nameminmaxdbl)obj;
            if (x.name == this.name && x.min == this.min && x.max == this.max)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Hashes the name and bounds joined by a separator from notHASstring, matching the fields
        /// Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            List<String> arr = new List<String>();
            arr.Add(name.ToString());
            arr.Add(min.ToString());
            arr.Add(max.ToString());
            char kugiru2 = GENERIC.STRING.notHASstring(string.Join("", arr.ToArray()));
            return (kugiru2.ToString() + string.Join(kugiru2.ToString(), arr.ToArray())).GetHashCode();
        }
    }
    public class codeminmaxdbl
    {
        public int code { get; set; }
        public double min { get; set; }
        public double max { get; set; }
        const int CODE = 0;
        const int MIN = 1;
        const int MAX = 2;
        const int COUNT = 3;
        private const string ANGOKEY = "codeminmaxdbl";

        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null || GetType() != obj.GetType()) return false;

            codeminmaxdbl x = (codeminmaxdbl)obj;
            if (x.code == this.code && x.min == this.min && x.max == this.max)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Joins the three field texts, using strTOhash512 of their concatenation as the separator.
        /// Equal objects give equal text and therefore an equal hash.
        /// </summary>
        public override int GetHashCode()
        {
            List<String> arr = new List<String>();
            arr.Add(code.ToString());
            arr.Add(min.ToString());
            arr.Add(max.ToString());
            return (string.Join(GENERIC.STRING.strTOhash512(string.Join("", arr.ToArray())), arr.ToArray())).GetHashCode();
        }
        /// <summary>
        /// Returns a new object with the same values in a one-item list, so the caller can change
        /// it without touching this one.
        /// </summary>
        public List<codeminmaxdbl> onelist()
        {
            codeminmaxdbl ans1 = new codeminmaxdbl();
            ans1.code = this.code;
            ans1.min = this.min;
            ans1.max = this.max;
            return (new List<codeminmaxdbl>() { ans1 });
        }
        /// <summary>
        /// Joins code, min and max with a separator from notHASstring plus a trailing separator,
        /// then encrypts with ANGOKEY. FromText undoes both steps, so the two methods must change
        /// together.
        /// </summary>
        public string ToText()
        {
            String[] line = new String[3];
            line[CODE] = code.ToString();
            line[MIN] = min.ToString();
            line[MAX] = max.ToString();
            char kugiru = GENERIC.STRING.notHASstring(string.Join("", line));
            return GENERIC.STRING.EncryptString(string.Join(kugiru.ToString(), line) + kugiru, ANGOKEY);
        }
        public void FromText(string HStext)
        {
            string cmmVALUE = GENERIC.STRING.DecryptString(HStext, ANGOKEY);
            string[] cmmVALUE2 = cmmVALUE.Substring(0, cmmVALUE.Length - 1).Split(cmmVALUE.Substring(cmmVALUE.Length - 1).ToCharArray());
            // Pads to three fields so reading CODE, MIN and MAX never runs past the end. Missing
            // fields are null and are handed to the parsers with int.MinValue and NaN as error
            // values.
            Array.Resize(ref cmmVALUE2, Math.Max(cmmVALUE2.Length, COUNT));
            this.code = GENERIC.INTEGER.strTOint(cmmVALUE2[CODE], int.MinValue);
            this.min = GENERIC.DOUBLE.strTOdbl(cmmVALUE2[MIN], double.NaN);
            this.max = GENERIC.DOUBLE.strTOdbl(cmmVALUE2[MAX], double.NaN);
        }
    }
    public class strminmax
    {
        public string code { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }
    public class befstrminmax
    {
        public int bef { get; set; }
        public string code { get; set; }
        public double min { get; set; }
        public double max { get; set; }
    }

    public class languagestring
    {
        public String Japanese;
        public String English;
        public String ChineseSimplified;
        public String ChineseTraditional;
        public String Spain;
        public String polski;
        /// <summary>
        /// For a non-Japanese language, a translation of the Japanese text is preferred when one
        /// exists and differs from it. Otherwise the field for the current language is picked, with
        /// English for any other language. An empty pick falls back to English followed by the
        /// Japanese in brackets.
        /// </summary>
        public string str()
        {
            if (GENERIC.LANGUAGE.isJapanese() == false)
            {
                string new_transr = GENERIC.STRING.language_translation(false, Japanese);
                if (new_transr != null && Japanese != null && new_transr.Equals(Japanese) == false)
                {
                    return new_transr;
                }
            }

            String ans;
            ans = English;
            if (GENERIC.LANGUAGE.isJapanese() == true)
            {
                ans = Japanese;
            }
            else if (GENERIC.LANGUAGE.isChineseSimplified() == true)
            {
                ans = ChineseSimplified;
            }
            else if (GENERIC.LANGUAGE.isChineseTraditional() == true)
            {
                ans = ChineseTraditional;
            }
            else if (GENERIC.LANGUAGE.isSpain() == true)
            {
                ans = Spain;
            }
            else if (GENERIC.LANGUAGE.isPolski() == true)
            {
                ans = polski;
            }
            else
            {
                ans = English;
            }
            if (ans == null || ans.Length == 0)
            {
                ans = English + "(" + Japanese + ")";
            }
            return ans;
        }
    }

    /// <summary>
    /// データ整合性の検査状態の保持
    /// </summary>
    public class able
    {
        #region "isable_OBJ"
        /// <summary>
        /// Holds the check state, which starts at the default value of isable until isable_set is
        /// called.
        /// </summary>
        private isable p_able;
        private string p_caution;
        public void isable_set(isable value)
        {
            p_able = value;
        }
        public isable isable_get()
        {
            return p_able;
        }
        /// <summary>
        /// Adds a message line unless the text already appears anywhere in the stored messages, so
        /// an exact or partial match is skipped and repeated checks report a caution once. Lines
        /// are joined with CRLF, and caution_get returns null until something is set.
        /// </summary>
        public void caution_set(string value)
        {
            if (p_caution == null || p_caution.IndexOf(value) == -1)
            {
                if (p_caution == null || p_caution.Equals("") == true)
                {
                    p_caution = value;
                }
                else
                {
                    p_caution = p_caution + ("\r\n") + value;
                }
            }
        }
        public string caution_get()
        {
            return p_caution;
        }
        #endregion
    }
}
