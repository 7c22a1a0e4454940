/*
 * Computes daily energy figures and per-nutrient min/max targets from an attribute string ("だん性"
 * or "女性" in the built-in tables), an age and, for some formulas, height and weight. Each nested
 * table class pairs a CSV default text with lookup methods that read a textbag built from that
 * text. Most lookups walk the age down one year at a time until a row key or column title matches,
 * so any age falls back to the nearest lower bracket. Energy is a per-kg value times weight, times
 * an activity multiplier, plus growth and addition terms. Nutrient targets are "min_max" cells,
 * either absolute amounts or ratios scaled by energy or another nutrient, and ZOKUSEI's
 * attribute-to-addition map decides which additions are allowed.
 */
using System;
using System.Collections.Generic;
using static JalreZa.GENERIC.LANGUAGE;
using static JalreZa.GENERIC.STRING;
using static JalreZa.GENERIC.INTEGER;
using static JalreZa.GENERIC.DOUBLE;

namespace JalreZa
{
    /// <summary>
    /// Holds the private helper arrconvert and a set of nested table classes, each with its own
    /// title constants, separators and default CSV text.
    /// </summary>
    public class KIJUN
    {
        /// <summary>
        /// Swaps '.' and ',' in every cell of the jagged array when isSpain() returns true, and
        /// returns the array untouched otherwise.
        /// </summary>
        private static string[][] arrconvert(string[][] HSarr)
        {
            // No copy is made: arrays are reference types, so every write through retobj changes
            // the caller's HSarr, and the return value is the same object.
            string[][] retobj = HSarr;

            if (isSpain())
            {
                for (int y = 0; y <= retobj.Length - 1; y++)
                {
                    for (int x = 0; x <= retobj[y].Length - 1; x++)
                    {
                        // A cell that throws, for example a null cell on which Replace cannot be
                        // called, keeps its text and the loop continues with the next cell.
                        try
                        {
                            //Spainで出力したファイルはExcelで開けないため、以下にて読めるように変換
                            char notdot = notHASstring(retobj[y][x]);

                            // Three replacements are needed because two direct replacements would
                            // merge both characters into one. '.' is first parked as notdot, a
                            // character notHASstring gives as absent from the cell, then ','
                            // becomes '.', then notdot becomes ','. Writing # for notdot,
                            // "1.234,5" goes to "1#234,5", then "1#234.5", then "1,234.5".
                            retobj[y][x] = retobj[y][x].Replace(".", notdot.ToString());
                            retobj[y][x] = retobj[y][x].Replace(",", ".");
                            retobj[y][x] = retobj[y][x].Replace(notdot.ToString(), ",");
                        }
                        catch
                        {

                        }
                    }
                }
            }

            return retobj;
        }

        /// <summary>
        /// Four formula sets for a daily rate in kcal, each chosen by an exact attribute literal
        /// and, for two of them, an age band; an attribute other than the two literals yields the
        /// caller's err value.
        /// </summary>
        public static class BASAL_METABOLIC_RATE
        {

            /// <summary>
            /// Runs all four formulas and returns the smallest (true) or largest (false) usable
            /// result. zokusei must not be null, since every formula calls zokusei.Equals on it.
            /// With "だん性", 170 cm, 60 kg and age 30 the four give about 1439.7, 1539.5, 1560.7 and
            /// 1604.1, so true returns 1439.7 and false returns 1604.1. At age 17 only the first
            /// two are usable, because the age-banded formulas return err below 18.
            /// </summary>
            public static double minORmax(string zokusei, double height_cm, double weight_kg, int age, bool minTRUEmaxFALSE, double err)
            {
                //METABOLIC_RATEの範囲を取得
                List<double> METABOLIC_RATE = new List<double>();
                // The order of the four additions does not matter, because only the extremes of
                // the list are kept.
                METABOLIC_RATE.Add(国立健康栄養研究所(zokusei, height_cm, weight_kg, age, err));
                METABOLIC_RATE.Add(Harris_Benedict(zokusei, height_cm, weight_kg, age, err));
                METABOLIC_RATE.Add(Schofield(zokusei, height_cm, weight_kg, age, err));
                METABOLIC_RATE.Add(FAO_WHO_UNU(zokusei, height_cm, weight_kg, age, err));

                // Seeded with the opposite extremes so that the first usable value replaces both
                // bounds.
                double min = double.MaxValue;
                double max = double.MinValue;
                for (int x = 0; x <= METABOLIC_RATE.Count - 1; x++)
                {
                    // A result equal to err is skipped, so err has to be a value none of the
                    // formulas produces; if err happened to equal a real result, that result would
                    // be dropped too.
                    if (double.IsNaN(METABOLIC_RATE[x]) || METABOLIC_RATE[x] == err) continue;
                    min = Math.Min(min, METABOLIC_RATE[x]);
                    max = Math.Max(max, METABOLIC_RATE[x]);
                }
                // Reached when every formula gave err or NaN, for example an attribute matching
                // neither literal or NaN inputs.
                if (min == double.MaxValue) return err;


                if (minTRUEmaxFALSE)
                {
                    return min;
                }
                else
                {
                    return max;
                }
            }

            /// <summary>
            /// Evaluates a linear formula in weight, height and age that yields megajoules, then
            /// multiplies by 1000 and divides by 4.186. The two attributes share the coefficients
            /// and differ only in the constant subtracted. For "だん性", 60 kg, 170 cm and age 30:
            /// 2.886 + 3.978 − 0.414 = 6.45, minus 0.4235 gives 6.0265 MJ, which becomes 6026.5 /
            /// 4.186 ≈ 1439.7. There is no age band, so any age is accepted.
            /// </summary>
            public static double 国立健康栄養研究所(string zokusei, double height_cm, double weight_kg, int age, double err)
            {
                // The attribute test is an exact ordinal string comparison, so only these literals
                // select a formula.
                if (zokusei.Equals("だん性"))
                {
                    //計算式MJ→計算式kcal(1kcal＝4.186kJ)
                    return (((0.0481 * weight_kg + 0.0234 * height_cm - 0.0138 * age) - 0.4235) * 1000) / 4.186;
                }
                else if (zokusei.Equals("女性"))
                {
                    //計算式MJ→計算式kcal(1kcal＝4.186kJ)
                    return (((0.0481 * weight_kg + 0.0234 * height_cm - 0.0138 * age) - 0.9708) * 1000) / 4.186;
                }
                else
                {
                    return err;
                }
            }

            /// <summary>
            /// Computes kcal directly, with a separate constant and separate coefficients per
            /// attribute and no age band. For "だん性", 60 kg, 170 cm and age 30: 66.473 + 825.096 +
            /// 850.561 − 202.65 ≈ 1539.5.
            /// </summary>
            public static double Harris_Benedict(string zokusei, double height_cm, double weight_kg, int age, double err)
            {
                if (zokusei.Equals("だん性"))
                {
                    return 66.473 + 13.7516 * weight_kg + 5.0033 * height_cm - 6.755 * age;
                }
                else if (zokusei.Equals("女性"))
                {
                    return 655.0955 + 9.5634 * weight_kg + 1.8496 * height_cm - 4.6756 * age;
                }
                else
                {
                    return err;
                }
            }

            /// <summary>
            /// Uses weight only, choosing the coefficient pair by age band, and converts the MJ
            /// result to kcal with × 1000 / 4.186. For "だん性", 60 kg and age 30: 0.048 × 60 + 3.653
            /// = 6.533 MJ, about 1560.7 kcal.
            /// </summary>
            public static double Schofield(string zokusei, double height_cm, double weight_kg, int age, double err)
            {
                // The bands are 18–29 and 30–59, inclusive at both ends, then 60 with no upper
                // limit; any age under 18 falls through to the final err.
                if (18 <= age && age <= 29)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return ((0.063 * weight_kg) + 2.896) * 1000 / 4.186;
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return ((0.062 * weight_kg) + 2.036) * 1000 / 4.186;
                    }
                    else
                    {
                        return err;
                    }
                }
                else if (30 <= age && age <= 59)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return ((0.048 * weight_kg) + 3.653) * 1000 / 4.186;
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return ((0.034 * weight_kg) + 3.538) * 1000 / 4.186;
                    }
                    else
                    {
                        return err;
                    }
                }
                else if (60 <= age)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return ((0.049 * weight_kg) + 2.459) * 1000 / 4.186;
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return ((0.038 * weight_kg) + 2.755) * 1000 / 4.186;
                    }
                    else
                    {
                        return err;
                    }
                }
                else
                {
                    return err;
                }
            }

            /// <summary>
            /// Uses weight and height in metres (height_cm / 100) in the same three age bands,
            /// producing kJ that is divided by 4.186. For "だん性", 60 kg, 170 cm and age 30: 2832 +
            /// 113.73 + 3769 = 6714.73 kJ, about 1604.1 kcal. Ages under 18 and any other attribute
            /// return err.
            /// </summary>
            public static double FAO_WHO_UNU(string zokusei, double height_cm, double weight_kg, int age, double err)
            {
                if (18 <= age && age <= 29)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return (((64.40 * weight_kg - 113 * height_cm / 100) + 3000) / 4.186);
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return (((55.60 * weight_kg + 1397.40 * height_cm / 100) + 148) / 4.186);
                    }
                    else
                    {
                        return err;
                    }
                }
                else if (30 <= age && age <= 59)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return (((47.2 * weight_kg + 66.9 * height_cm / 100) + 3769) / 4.186);
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return (((36.4 * weight_kg - 104.6 * height_cm / 100) + 3619) / 4.186);
                    }
                    else
                    {
                        return err;
                    }
                }
                else if (60 <= age)
                {
                    if (zokusei.Equals("だん性"))
                    {
                        return (((36.80 * weight_kg + 4719.50 * height_cm / 100) - 4481) / 4.186);
                    }
                    else if (zokusei.Equals("女性"))
                    {
                        return (((38.50 * weight_kg + 2665.50 * height_cm / 100) - 1264) / 4.186);
                    }
                    else
                    {
                        return err;
                    }
                }
                else
                {
                    return err;
                }
            }
        }

        /// <summary>
        /// Describes the attribute table, whose rows pair an attribute name with a delimited list
        /// of addition names, and turns it into lookup dictionaries.
        /// </summary>
        public static class ZOKUSEI
        {
            public const string FOLDER = "ISO_5218";
            public const string FILE = "ISO_5218.csv";
            public const string BACKUP_FOLDER = "Backup";
            public const string BACKUP_FILE = "ZOKUSEI.csv";
            /// <summary>
            /// STARTROW is derived from TITLEROW, so the first data row always sits directly after
            /// the single header row.
            /// </summary>
            public const int TITLEROW = 0;
            public const int STARTROW = TITLEROW + 1;
            public const int KEYCOLUMN = 0;

            /// <summary>
            /// Default CSV text: a header with an empty key title, then one numbered row per
            /// attribute. The addition cell starts with its own delimiter, '|', which
            /// zokuseiANDaddition reads from the first character. The "だん性" row leaves that cell
            /// empty and so gets an empty list. The const can use ROWKUGIRI and COLUMNKUGIRI
            /// declared below it because const fields may refer to later consts.
            /// </summary>
            public const string DEFALULT = COLUMNKUGIRI + TITLE_ZOKUSEI + COLUMNKUGIRI + TITLE_ADDITION + ROWKUGIRI +
                                            "1" + COLUMNKUGIRI + "だん性" + COLUMNKUGIRI + ROWKUGIRI +
                                            "2" + COLUMNKUGIRI + "女性" + COLUMNKUGIRI + "|妊娠初期|妊娠中期|妊娠後期|授乳";

            /// <summary>
            /// CRLF separates rows and a comma separates columns in the default text.
            /// </summary>
            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";
            public const string OUTKUGIRI = "=";
            public const string OUTKUGIRI2 = "-";

            /// <summary>
            /// These titles are the column names passed to textbag.item, so they must equal the
            /// header cells of the CSV exactly.
            /// </summary>
            private const string TITLE_ZOKUSEI = "属性";
            private const string TITLE_ADDITION = "加算属性（配列変換）";

            /// <summary>
            /// Builds one of two maps from the table. With zokuseiTOaddition true each attribute
            /// maps to its list of additions; with false the map is inverted so each addition maps
            /// to the attributes that allow it. With the default text, true gives "女性" → [妊娠初期,
            /// 妊娠中期, 妊娠後期, 授乳] and "だん性" → an empty list, while false gives each of those four
            /// additions → ["女性"]. Rows that throw are skipped silently.
            /// </summary>
            public static Dictionary<string, List<string>> zokuseiANDaddition(textbag HSbag, bool zokuseiTOaddition)
            {
                // Rows are read by key and column title, so the row order in the file fixes the
                // order of the lists built here.
                int[] keys = HSbag.keys();

                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();

                if (zokuseiTOaddition)
                {
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        try
                        {
                            // If two rows share an attribute name, the later row's list replaces
                            // the earlier one, because the indexer assignment overwrites.
                            string zokusei = HSbag.item(keys[i], TITLE_ZOKUSEI, "");
                            string addition = HSbag.item(keys[i], TITLE_ADDITION, "");

                            string[] addition_arr = new string[0];
                            // An empty or null cell leaves addition_arr empty, so the attribute
                            // still gets an entry, mapped to an empty list.
                            if (addition != null && !addition.Equals(""))
                            {
                                // The first character is the delimiter and the rest is split on
                                // it: "|妊娠初期|授乳" splits on '|' into ["妊娠初期", "授乳"]. Since the
                                // delimiter comes from the data, each row may use its own, and a
                                // trailing delimiter would add an empty entry.
                                string 加算属性での区切りのleft = addition.Substring(0, 1);
                                addition_arr = addition.Substring(1).Split(加算属性での区切りのleft.ToCharArray());
                            }
                            dic[zokusei] = arrTOlist(addition_arr);
                        }
                        catch { }
                    }
                }
                else
                {
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {
                        try
                        {
                            string addition = HSbag.item(keys[i], TITLE_ADDITION, "");
                            string[] addition_arr = new string[0];

                            if (addition != null && !addition.Equals(""))
                            {
                                string 加算属性での区切りのleft = addition.Substring(0, 1);
                                addition_arr = addition.Substring(1).Split(加算属性での区切りのleft.ToCharArray());
                            }

                            // Each addition name keeps one list that collects attributes across
                            // rows.
                            for (int x = 0; x <= addition_arr.Length - 1; x++)
                            {
                                try
                                {
                                    List<string> arrlist = new List<string>();

                                    // Fetching the existing list makes rows that name the same
                                    // addition merge; without it a later row would replace the
                                    // attributes collected so far.
                                    if (dic.ContainsKey(addition_arr[x]))
                                    {
                                        arrlist = dic[addition_arr[x]];
                                    }

                                    // The attribute is re-read for each addition. Empty attribute
                                    // names are not added and Contains keeps the list free of
                                    // duplicates; an addition whose rows all have empty attributes
                                    // still gets an entry with an empty list.
                                    string zokusei = HSbag.item(keys[i], TITLE_ZOKUSEI, "");
                                    if (zokusei != null && !zokusei.Equals("") && !arrlist.Contains(zokusei))
                                    {
                                        arrlist.Add(zokusei);
                                    }

                                    dic[addition_arr[x]] = arrlist;
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }

                return dic;
            }
        }

        /// <summary>
        /// Pieces of the energy estimate: per-kg rate times weight, an activity multiplier table, a
        /// growth-energy table and an addition-energy table, combined by Estimation_energy.
        /// </summary>
        public static class KCAL
        {
            /// <summary>
            /// Multiplies the per-kg value HSbms by weight_kg, giving NaN when either input is NaN.
            /// With HSbms 22.5, the "だん性" value in the "30" column of
            /// ZOKUSEI_TO_BMSdefault.DEFALULT, and 60 kg the result is 1350.
            /// </summary>
            public static double ZOKUSEItoBMS(string zokusei, int age, double weight_kg, double HSbms)
            {
                double bms = double.NaN;
                if (!double.IsNaN(weight_kg) && !double.IsNaN(HSbms))
                {
                    bms = HSbms * weight_kg;
                }

                return bms;
            }

            /// <summary>
            /// Table of per-attribute values with one column per age-bracket start, read by
            /// ZOKUSEItoWEIGHTdefault.
            /// </summary>
            public static class ZOKUSEI_TO_WEIGHT_default
            {
                public const string FOLDER = "KCAL_ZOKUSEItoWEIGHTdefault";
                public const string FILE = "KCAL_ZOKUSEItoWEIGHTdefault_From2020.csv";
                public const string BACKUP_FOLDER = "Backup";
                public const string BACKUP_FILE = FILE;

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";

                private const string T_ZOKUSEI = "属性";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Finds the first row whose "属性" cell equals zokusei, then the age column by
                /// counting down from age until a title equals that number as text, and returns the
                /// cell as a double. For "女性" at age 40, titles 40 to 31 are absent and "30"
                /// matches, giving 53.0. An age of 0 or below, an attribute with no row, or any
                /// exception returns err.
                /// </summary>
                public static double ZOKUSEItoWEIGHTdefault(textbag HSbag, string zokusei, int age, double err)
                {
                    try
                    {
                        int[] keys = HSbag.keys();
                        // int.MinValue stands for "no row found", so a real row key of
                        // int.MinValue could not be told apart from it.
                        int key = int.MinValue;
                        for (int y = 0; y <= keys.Length - 1; y++)
                        {
                            // Only an exact match on the attribute selects a row, and the first
                            // match in key order wins.
                            if (HSbag.item(keys[y], T_ZOKUSEI, "").Equals(zokusei))
                            {
                                key = keys[y];
                                break;
                            }
                        }

                        if (key == int.MinValue)
                        {
                            return err;
                        }

                        string age_str = "";

                        // The titles are compared as text; the "属性" and "出典" titles never equal a
                        // number string and so are never chosen.
                        string[] age_strs = HSbag.titles();

                        // Titles are compared with x.ToString(), so a header written with a
                        // leading zero such as "01" would never match; DEFALULT uses "1", "3" and
                        // so on once its padding is removed.
                        for (int x = age; 0 <= x; x--)
                        {
                            age_str = x.ToString();

                            if (arrTOlist(age_strs).Contains(age_str))
                            {
                                break;
                            }
                            else
                            {
                                // Resetting to empty on each miss means a walk that reaches 0
                                // without a match leaves age_str empty for the check below.
                                age_str = "";
                            }
                        }


                        if (age_str == null || age_str.Equals(""))
                        {
                            return err;
                        }

                        return HSbag.item_double(key, age_str, POINT, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// The underscores only pad the columns in source and are removed by Replace, so no
                /// value in this table can contain an underscore: "11.5_" becomes "11.5" and
                /// "属性___" becomes "属性". It is a static field rather than a const because Replace
                /// is a method call, which a const initialiser cannot contain.
                /// </summary>
                public static string DEFALULT = (",属性___,1____,3____,6____,8____,10___,12___,15___,18___,30___,50___,65___,75___,出典" + ROWKUGIRI +
                                               "1,だん性,11.5_,16.5_,22.2_,28___,35.6_,49___,59.7_,64.5_,68.1_,68.0_,65.0_,59.6_,https://www.mhlw.go.jp/content/10904750/000586556.pdf P74" + ROWKUGIRI +
                                               "2,女性__,11___,16.1_,21.9_,27.4_,36.3_,47.5_,51.9_,50.3_,53.0_,53.8_,52.1_,48.8_,https://www.mhlw.go.jp/content/10904750/000586556.pdf P74").Replace("_", "");
            }

            /// <summary>
            /// Same layout and lookup as ZOKUSEI_TO_WEIGHT_default, holding a second set of
            /// per-attribute, per-age values.
            /// </summary>
            public static class ZOKUSEI_TO_BMSdefault
            {
                public const string FOLDER = "KCAL_ZOKUSEI_TO_BMSdefault";
                public const string FILE = "KCAL_ZOKUSEI_TO_BMSdefault_From2020.csv";
                public const string BACKUP_FOLDER = "Backup";
                public const string BACKUP_FILE = FILE;

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";

                private const string T_ZOKUSEI = "属性";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Same two-step search as ZOKUSEItoWEIGHTdefault: attribute row first, then the
                /// nearest age title at or below age. For "だん性" at age 20 the walk stops at "18"
                /// and returns 23.7; at age 0 no title matches and err is returned.
                /// </summary>
                public static double ZOKUSEItoBMSdefault(textbag HSbag, string zokusei, int age, double err)
                {
                    try
                    {
                        int[] keys = HSbag.keys();
                        int key = int.MinValue;
                        for (int y = 0; y <= keys.Length - 1; y++)
                        {
                            // The first row in key order with an equal attribute wins.
                            if (HSbag.item(keys[y], T_ZOKUSEI, "").Equals(zokusei))
                            {
                                key = keys[y];
                                break;
                            }
                        }

                        if (key == int.MinValue)
                        {
                            return err;
                        }

                        string age_str = "";

                        string[] age_strs = HSbag.titles();

                        // An age above the last title, such as 90, falls back to "75", the highest
                        // title not above it.
                        for (int x = age; 0 <= x; x--)
                        {
                            age_str = x.ToString();

                            if (arrTOlist(age_strs).Contains(age_str))
                            {
                                break;
                            }
                            else
                            {
                                age_str = "";
                            }
                        }


                        if (age_str == null || age_str.Equals(""))
                        {
                            return err;
                        }

                        return HSbag.item_double(key, age_str, POINT, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// After the underscores are stripped, each row is key, attribute, twelve age
                /// values and a source column.
                /// </summary>
                public static string DEFALULT = (",属性___,1___,3___,6___,8___,10__,12__,15__,18__,30__,50__,65__,75__,出典" + ROWKUGIRI +
                                               "1,だん性,61.0,54.8,44.3,40.8,37.4,31.0,27.0,23.7,22.5,21.8,21.6,21.5,https://www.mhlw.go.jp/content/10904750/000586556.pdf P74" + ROWKUGIRI +
                                               "2,女性__,59.7,52.2,41.9,38.3,34.8,29.6,25.3,22.1,21.9,20.7,20.7,20.7,https://www.mhlw.go.jp/content/10904750/000586556.pdf P74").Replace("_", "");
            }

            /// <summary>
            /// Returns bms × AccumulationLevel + Accumulation_energy + Addition_energy once a
            /// non-empty addition has passed the permission check. With bms 1350, level 1.75 and
            /// both energies 0 the result is 2362.5; with addition "授乳" for "だん性", whose default
            /// list is empty, it is NaN. An empty or null addition skips the check, but the
            /// attribute must still be a key of zokuseiTOaddition, because the indexer throws
            /// KeyNotFoundException before the check runs.
            /// </summary>
            public static double Estimation_energy(string zokusei, int age, string addition, Dictionary<string, List<string>> zokuseiTOaddition, double bms, double AccumulationLevel, double Accumulation_energy, double Addition_energy)
            {
                //加算属性
                List<string> addition2 = zokuseiTOaddition[zokusei];
                if (addition != null && !addition.Equals(""))
                {
                    if (!addition2.Contains(addition))
                    {
                        return double.NaN;
                    }
                }

                // Addition_energy is added as given, so a 0 from ADDITION_energy for a disallowed
                // addition adds nothing.
                return bms * AccumulationLevel + Accumulation_energy + Addition_energy;
            }

            /// <summary>
            /// Multipliers keyed by age row, with one column per level titled "1", "2" and "3".
            /// </summary>
            public static class ACCUMULATION_LEVEL
            {
                public const string FOLDER = "KCAL_AccumulationLevel";
                public const string FILE = "KCAL_AccumulationLevel.csv";
                public const string BACKUP_FOLDER = "Backup";
                public const string BACKUP_FILE = FILE;

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";
                private const string T_ZOKUSEI = "属性";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Returns the titles that parse as integers, in title order, skipping others such
                /// as "出典". int.MinValue is the parse-failure marker, so a title that parsed to
                /// int.MinValue would also be skipped. For the DEFAULT header the numeric titles
                /// are 1, 2 and 3.
                /// </summary>
                public static List<int> integer_list(textbag HSbag)
                {
                    string[] titles = HSbag.titles();
                    List<int> retobj = new List<int>();
                    for (int x = 0; x <= titles.Length - 1; x++)
                    {
                        int INT = strTOint(titles[x], int.MinValue);
                        if (INT != int.MinValue)
                        {
                            retobj.Add(INT);
                        }
                    }

                    return retobj;
                }

                /// <summary>
                /// Walks age2 down from age until it is one of the row keys, then reads the column
                /// named by level. For age 40 the walk passes 39 to 31 and stops at the row keyed
                /// 30, and level 2 gives 1.75. If no key is at or below age, the loop ends with
                /// age2 = −1 and item_double is asked for that row with NaN as the fallback.
                /// </summary>
                public static double Accumulation_level(textbag HSbag, int age, int level)
                {
                    int age2 = age;
                    for (; 0 <= age2; age2--)
                    {
                        // The first key at or below age ends the walk, so every age maps to the
                        // bracket it falls in.
                        if (arrTOlist(HSbag.keys()).Contains(age2))
                        {
                            break;
                        }
                    }

                    // level is turned into text with ToString, so level 2 reads the column titled
                    // "2".
                    return HSbag.item_double(age2, level.ToString(), POINT, double.NaN);
                }

                /// <summary>
                /// Rows 01 and 03 have only a level-2 value and row 75 has no level-3 value. This
                /// text has no padding to strip and ends with a row separator after its last row.
                /// </summary>
                public static string DEFAULT = COLUMNKUGIRI + "1" + COLUMNKUGIRI + "2" + COLUMNKUGIRI + "3" + COLUMNKUGIRI + "出典" + ROWKUGIRI +
                    "01,,1.35,,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "03,,1.45,,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "06,1.35,1.55,1.75,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "08,1.40,1.60,1.75,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "10,1.45,1.65,1.85,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "12,1.50,1.70,1.90,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "15,1.55,1.75,1.95,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "18,1.50,1.75,2.00,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "30,1.50,1.75,2.00,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "50,1.50,1.75,2.00,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "65,1.45,1.70,1.95,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI +
                    "75,1.40,1.65,,https://www.mhlw.go.jp/content/10904750/000586556.pdf P79" + ROWKUGIRI;
            }

            /// <summary>
            /// Growth energy keyed by age row with one column per attribute; from row 18 on both
            /// columns are 0.
            /// </summary>
            public static class ACCUMULATION_ENERGY
            {
                public const string FOLDER = "KCAL_AccumulationEnergy";
                public const string FILE = "KCAL_AccumulationEnergy_From2020.csv";
                public const string BACKUP_FOLDER = "Backup";
                public const string BACKUP_FILE = FILE;

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                public const string POINT = ".";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Uses the same downward age walk as Accumulation_level but reads the column named
                /// by zokusei. For "女性" at age 13 the walk stops at row 12 and returns 30; at age
                /// 40 it stops at 18 and returns 0. An age below every key leaves age2 at −1, with
                /// NaN passed as the fallback.
                /// </summary>
                public static double AccumulationEnergy(textbag HSbag, string zokusei, int age)
                {
                    int age2 = age;
                    for (; 0 <= age2; age2--)
                    {
                        if (arrTOlist(HSbag.keys()).Contains(age2))
                        {
                            break;
                        }
                    }

                    // zokusei is used directly as a column title, so it must equal a header cell
                    // such as "だん性".
                    return HSbag.item_double(age2, zokusei, POINT, double.NaN);
                }

                /// <summary>
                /// Row 14 splits the teen range: ages 12–13 use row 12, age 14 uses row 14, and
                /// ages 15–17 use row 15.
                /// </summary>
                public static string DEFAULT = COLUMNKUGIRI + "だん性" + COLUMNKUGIRI + "女性" + COLUMNKUGIRI + "出典" + ROWKUGIRI +
                    "01,20,15,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "03,10,10,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "06,15,20,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "08,25,30,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "10,40,30,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "12,40,30,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "14,20,25,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "15,10,10,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI +
                    "18,0,0,https://www.mhlw.go.jp/content/10904750/000586556.pdf P80" + ROWKUGIRI;

            }

            /// <summary>
            /// Energy added for an addition attribute, one row per addition name.
            /// </summary>
            public static class ADDITION_ENERGY
            {
                public const string FOLDER = "KCAL_AdditionEnergy";
                public const string FILE = "KCAL_AdditionEnergy.csv";
                public const string BACKUP_FOLDER = "Backup";
                public const string BACKUP_FILE = FILE;

                public const string POINT = ".";
                private const string T_ADDITION = "加算属性";

                /// <summary>
                /// Returns 0 when the attribute does not allow the addition, err when no row has
                /// that addition name or anything throws, and otherwise the "デフォルト値" cell of the
                /// first row whose "加算属性" equals addition. With the defaults, "女性" with "妊娠後期"
                /// gives 450, and "だん性" with any addition gives 0. An attribute absent from
                /// zokuseiTOaddition throws KeyNotFoundException inside the try, so err is
                /// returned.
                /// </summary>
                public static double ADDITION_energy(textbag HSbag, Dictionary<string, List<string>> zokuseiTOaddition, string zokusei, string addition, double err)
                {
                    try
                    {
                        // A null or empty addition is normally not in the list, so it also yields
                        // 0 and the result can be added to a total without a separate test.
                        if (!zokuseiTOaddition[zokusei].Contains(addition))
                        {
                            return 0;
                        }
                        else
                        {
                            int useKEY = int.MinValue;

                            int[] keys = HSbag.keys();
                            for (int x = 0; x <= keys.Length - 1; x++)
                            {
                                // A row whose cell read throws is skipped without ending the
                                // search.
                                try
                                {
                                    if (HSbag.item(keys[x], T_ADDITION, "").Equals(addition))
                                    {
                                        useKEY = keys[x];
                                        break;
                                    }
                                }
                                catch { }
                            }

                            // A permitted addition with no row gives err, unlike a disallowed
                            // addition, which gives 0.
                            if (useKEY == int.MinValue)
                            {
                                return err;
                            }
                            else
                            {
                                // Only the "デフォルト値" column is read; the numbered columns beside it
                                // play no part in this method.
                                return HSbag.item_double(useKEY, "デフォルト値", POINT, err);
                            }
                        }
                    }
                    catch
                    {
                        return err;
                    }
                }

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// The addition names here have to equal those in ZOKUSEI.DEFALULT; otherwise the
                /// permission check passes but no row is found and err is returned.
                /// </summary>
                public const string DEFALULT = ",加算属性,出典,デフォルト値,1,2,3" + ROWKUGIRI + //TITLEROW
                                    "1,妊娠初期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,50,50,50,50" + ROWKUGIRI +
                                    "2,妊娠中期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,250,250,250,250" + ROWKUGIRI +
                                    "3,妊娠後期,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,450,450,450,450" + ROWKUGIRI +
                                    "4,授乳,厚生労働省「日本人の食事摂取基準（２０１５年版）の概要　７３ページ,350,350,350,350";
            }
        }

        /// <summary>
        /// Nutrient catalogue: each row gives a name, a unit and a kind, and the methods return
        /// eiyo objects filtered by kind.
        /// </summary>
        public static class EIYO
        {
            public const string FOLDER = "EIYO";
            public const string FILE = "EIYO_From202010.csv";
            public const string BACKUP_FOLDER = "Backup";
            public const string BACKUP_FILE = FILE;

            public const int TITLEROW = 0;
            public const int STARTROW = TITLEROW + 1;
            public const int KEYCOLUMN = 0;
            private const string POINT = ".";

            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";
            public const string OUTKUGIRI = "=";
            public const string OUTKUGIRI2 = "-";

            /// <summary>
            /// The kind constants must equal the "栄養素種類" cells exactly. DEFAULT also uses kinds
            /// with no constant here, such as "アミノ酸" and "エネルギー", and has rows with an empty kind,
            /// which only alleiyolist returns.
            /// </summary>
            private const string T_NAME = "栄養素名";
            private const string T_TANI = "単位";
            private const string T_KIND = "栄養素種類";
            private const string T_KIND_PROTEIN = "タンパク質";
            private const string T_KIND_LIPID = "脂質";
            private const string T_KIND_SUGAR = "糖質";
            private const string T_KIND_VITAMIN = "ビタミン";
            private const string T_KIND_MINERAL = "ミネラル";

            /// <summary>
            /// Builds an eiyo from each row's name and unit and keeps it when kind is null or
            /// empty, or when the row's kind cell equals kind, in the order of HStext.keys(). For
            /// kind "タンパク質" the DEFAULT text yields rows 05 and 06.
            /// </summary>
            private static List<eiyo> eiyoarr(textbag HStext, string kind)
            {
                int[] keys = HStext.keys();
                List<eiyo> retobj = new List<eiyo>();

                for (int y = 0; y <= keys.Length - 1; y++)
                {
                    try
                    {
                        // A new eiyo is created for each row, so the lists returned by separate
                        // calls share no objects.
                        eiyo eiyo = new eiyo();
                        eiyo.name = HStext.item(keys[y], T_NAME, "");
                        eiyo.tani = HStext.item(keys[y], T_TANI, "");

                        // null and the empty string both mean no filter.
                        if (kind == null || kind.Equals(""))
                        {
                            retobj.Add(eiyo);
                        }
                        else
                        {
                            // The kind comparison is exact, so a row with an empty kind cell is
                            // left out whenever kind is set.
                            if (HStext.item(keys[y], T_KIND, "").Equals(kind))
                            {
                                retobj.Add(eiyo);
                            }
                        }
                    }
                    catch { }
                }

                return retobj;
            }

            /// <summary>
            /// Concatenates the "タンパク質", "脂質" and "糖質" kinds in that order, so the first group
            /// always comes first. With DEFAULT that is 2 rows of the first kind, 8 of the second
            /// (25, 26, 63–66, 71, 72) and 1 of the third (27).
            /// </summary>
            public static List<eiyo> three_eiyolist(textbag HStext)
            {
                List<eiyo> retobj = new List<eiyo>();

                List<eiyo> P_eiyo = eiyoarr(HStext, T_KIND_PROTEIN);
                List<eiyo> L_eiyo = eiyoarr(HStext, T_KIND_LIPID);
                List<eiyo> S_eiyo = eiyoarr(HStext, T_KIND_SUGAR);

                retobj.AddRange(P_eiyo);
                retobj.AddRange(L_eiyo);
                retobj.AddRange(S_eiyo);

                return retobj;
            }

            public static List<eiyo> vitaminlist(textbag HStext)
            {
                return eiyoarr(HStext, T_KIND_VITAMIN);
            }

            public static List<eiyo> minerallist(textbag HStext)
            {
                return eiyoarr(HStext, T_KIND_MINERAL);
            }

            /// <summary>
            /// Passing an empty kind turns the filter off, so every row is returned, including rows
            /// whose kind cell is empty.
            /// </summary>
            public static List<eiyo> alleiyolist(textbag HStext)
            {
                return eiyoarr(HStext, "");
            }

            /// <summary>
            /// After the underscore padding is stripped, each row is key, name, unit and kind. A
            /// name alone is not unique: "エネルギー" has a kcal row and a kJ row, which is why lookups
            /// elsewhere pair the name with the unit.
            /// </summary>
            public static string DEFAULT = ("00__,栄養素名____________________________,単位,栄養素種類," + KIJUN.EIYO.ROWKUGIRI +
                                            "01__,野菜等グラム数(0以外副菜扱い)_______,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "02__,エネルギー__________________________,kcal,エネルギー," + KIJUN.EIYO.ROWKUGIRI +
                                            "03__,エネルギー__________________________,__kJ,エネルギー," + KIJUN.EIYO.ROWKUGIRI +
                                            "04__,水分________________________________,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "05__,たんぱく質__________________________,___g,タンパク質," + KIJUN.EIYO.ROWKUGIRI +
                                            "06__,アミノ酸組成によるたんぱく質________,___g,タンパク質," + KIJUN.EIYO.ROWKUGIRI +
                                            "07__,イソロイシン________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "08__,ロイシン____________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "09__,リシン______________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "10__,(含硫)メチオニン____________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "11__,(含硫)シスチン______________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "12__,(芳香族)フェニルアラニン____________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "13__,(芳香族)チロシン____________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "14__,トレオニン（スレオニン）____________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "15__,トリプトファン______________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "16__,バリン______________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "17__,ヒスチジン__________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "18__,アルギニン__________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "19__,アラニン____________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "20__,アスパラギン酸______________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "21__,グルタミン酸________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "22__,グリシン____________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "23__,プロリン____________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "24__,セリン______________________________,__mg,アミノ酸," + KIJUN.EIYO.ROWKUGIRI +
                                            "25__,脂質________________________________,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "26__,脂質のトリアシルグリセロール当量____,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "27__,炭水化物____________________________,___g,糖質," + KIJUN.EIYO.ROWKUGIRI +
                                            "28__,灰分________________________________,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "29__,ナトリウム__________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "30__,カリウム____________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "31__,カルシウム__________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "32__,マグネシウム________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "33__,リン________________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "34__,鉄__________________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "35__,亜鉛________________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "36__,銅__________________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "37__,マンガン____________________________,__mg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "38__,ヨウ素______________________________,_μg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "39__,セレン______________________________,_μg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "40__,クロム______________________________,_μg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "41__,モリブデン__________________________,_μg,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "42__,ビタミンＡ（レチノール当量）________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "43__,ビタミンＡ（αカロテン）____________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "44__,ビタミンＡ（βカロテン）____________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "45__,ビタミンＡ（β－クリプトキサンチン）,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "46__,ビタミンＡ（β－カロテン当量）______,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "47__,ビタミンＡ（レチノール当量）________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "48__,ビタミンＤ__________________________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "49__,ビタミンＥ（α－トコフェノール）____,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "50__,ビタミンＥ（β－トコフェノール）____,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "51__,ビタミンＥ（γ－トコフェノール）____,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "52__,ビタミンＥ（δ－トコフェノール）____,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "53__,ビタミンＫ__________________________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "54__,ビタミンＢ１________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "55__,ビタミンＢ２________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "56__,ナイアシン__________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "57__,ビタミンＢ６________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "58__,ビタミンＢ１２______________________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "59__,葉酸________________________________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "60__,パントテン酸________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "61__,ビオチン____________________________,_μg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "62__,ビタミンＣ__________________________,__mg,ビタミン," + KIJUN.EIYO.ROWKUGIRI +
                                            "63__,飽和脂肪酸__________________________,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "64__,一価不飽和脂肪酸____________________,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "65__,多価不飽和脂肪酸____________________,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "66__,コレステロール______________________,__mg,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "67__,食物繊維（水溶性）__________________,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "68__,食物繊維（不溶性）__________________,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "69__,食物繊維（総量）____________________,___g,," + KIJUN.EIYO.ROWKUGIRI +
                                            "70__,食塩相当量__________________________,___g,ミネラル," + KIJUN.EIYO.ROWKUGIRI +
                                            "71__,n-6系脂肪酸_________________________,___g,脂質," + KIJUN.EIYO.ROWKUGIRI +
                                            "72__,n-3系脂肪酸_________________________,___g,脂質,").Replace("_", "");
        }

        /// <summary>
        /// Nutrient target table whose cells hold ranges written as min_max. It has one column per
        /// attribute and age start, per addition, and per attribute with the "(鉄分少な目)" marker. Rows
        /// that name a reference nutrient hold ratios per unit of that nutrient; the others hold
        /// absolute amounts.
        /// </summary>
        public static class FIVE_EIYO
        {
            public const string FOLDER = "FIVE_EIYO";
            public const string FILE = "FIVE_EIYO_From20200809.csv";
            public const string BACKUPFOLDER = "Backup";
            public const string BACKUPFILE = FILE;

            public const int TITLEROW = 0;
            public const int STARTROW = TITLEROW + 1;
            private const string POINT = ".";

            /// <summary>
            /// Column titles are built from these pieces as sex + "|" + age, sex + "(鉄分少な目)|" +
            /// age, or "加算属性|" + addition.
            /// </summary>
            private const string T_eiyoname = "栄養素名";
            private const string T_eiyotani = "単位";
            private const string T_REFeiyoname = "参照栄養素";
            private const string T_REFeiyotani = "参照栄養素単位";
            private const string T_additionLEFT = "加算属性|";
            private const string T_Feless = "(鉄分少な目)|";

            /// <summary>
            /// Separator between min and max inside one cell, as in "300_400".
            /// </summary>
            private const string CELLminmaxKUGIRI = "_";

            public const int KEYCOLUMN = 0;

            public const string ROWKUGIRI = "\r\n";
            public const string COLUMNKUGIRI = ",";
            public const string OUTKUGIRI = "=";
            public const string OUTKUGIRI2 = "-";

            /// <summary>
            /// Builds the default CSV by joining the rows with CRLF and deleting every ' '
            /// character, so the space padding only aligns columns in source and a blank cell such
            /// as "   ," becomes empty. Unlike the other tables it is a method, and it builds the
            /// text again on each call.
            /// </summary>
            public static string DEFAULT()
            {
                List<string> contents = new List<string>();
                // Header: key, name and unit; eleven "だん性|age" and eleven "女性|age" columns; four
                // "加算属性|..." columns; source, reference name, reference unit and a note; then six
                // "女性(鉄分少な目)|age" columns for ages 10 to 50.
                contents.Add("  ,                          栄養素名,単位,       だん性|1,だん性|3,だん性|6,だん性|8,だん性|10,だん性|12,だん性|15,だん性|18,だん性|30,だん性|50,     だん性|70,         女性|1, 女性|3, 女性|6, 女性|8, 女性|10, 女性|12,女性|15,女性|18,女性|30,女性|50,        女性|70,加算属性|妊娠初期,加算属性|妊娠中期,加算属性|妊娠後期,加算属性|授乳,                                                                                               出典,参照栄養素,参照栄養素単位,                                                          備考,女性(鉄分少な目)|10,女性(鉄分少な目)|12,女性(鉄分少な目)|15,女性(鉄分少な目)|18,女性(鉄分少な目)|30,女性(鉄分少な目)|50");
                contents.Add(" 1,                       n-6系脂肪酸,   g,            5_5,     7_7,     7_7,     9_9,      9_9,    12_12,    13_13,    11_11,    10_10,    10_10,           8_8,            5_5,    6_6,    7_7,    7_7,     8_8,   10_10,  10_10,    8_8,    8_8,    8_8,            7_7,              9_9,              9_9,              9_9,          9_9,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 2,                       n-3系脂肪酸,   g,        0.7_0.7, 1.3_1.3, 1.4_1.4, 1.7_1.7,  1.7_1.7,  2.1_2.1,  2.3_2.3,  2.0_2.0,  2.1_2.1,  2.4_2.4,       2.2_2.2,        0.8_0.8,1.1_1.1,1.3_1.3,1.4_1.4, 1.5_1.5, 1.8_1.8,1.7_1.7,1.6_1.6,1.6_1.6,2.0_2.0,        1.9_1.9,          1.8_1.8,          1.8_1.8,          1.8_1.8,      1.8_1.8,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                // Cells like "11_xx" give a min with no numeric max; the readers below turn a NaN
                // max beside a valid min into positive infinity.
                contents.Add(" 3,                          食物繊維,   g,               ,        ,   11_xx,   12_xx,    13_xx,    17_xx,    19_xx,    20_xx,    20_xx,    20_xx,         19_xx,               ,       ,  10_10,  12_12,   13_13,   16_16,  17_17,  18_18,  18_18,  18_18,          17_17,                0,                0,                0,            0,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 4,      ビタミンＡ（レチノール当量）, μg,        300_400, 350_500, 300_450, 350_500,  450_600,  550_800,  650_900,  600_850,  650_900,  600_850,       550_800,        250_300,300_400,300_400,350_500, 400_600, 500_700,500_650,450_600,500_700,500_700,        450_650,                0,                0,            60_80,      300_450,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 5,                        ビタミンＤ, μg,              2,     2.5,       3,     3.5,      4.5,      5.5,        6,      5.5,      5.5,      5.5,           5.5,              2,    2.5,      3,    3.5,     4.5,     5.5,      6,    5.5,    5.5,    5.5,            5.5,                7,                7,                7,            8,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 6,  ビタミンＥ（α－トコフェノール）,  mg,            3.5,     4.5,       5,     5.5,      5.5,      7.5,      7.5,      6.5,      6.5,      6.5,           6.5,            3.5,    4.5,      5,    5.5,     5.5,       6,      6,      6,      6,      6,              6,              6.5,              6.5,              6.5,            7,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 7,                        ビタミンＫ, μg,             60,      70,      85,     100,      120,      150,      160,      150,      150,      150,           150,             60,     70,     85,    100,     120,     150,    160,    150,    150,    150,            150,              150,              150,              150,          150,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                // Rows with a reference nutrient, here "エネルギー" in kcal, hold per-unit ratios
                // filled only in the age-1 and age-70 columns. The readers skip columns that give
                // no min and max, so most ages end up at the age-1 column.
                contents.Add(" 8,                      ビタミンＢ１,  mg,0.00045_0.00054,        ,        ,        ,         ,         ,         ,         ,         ,         ,0.00045_0.00054,0.00045_0.00054,       ,       ,       ,        ,        ,       ,       ,       ,       ,0.00045_0.00054,              0.2,              0.2,              0.2,          0.2,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,          kcal,                         エネルギー1kcalあたり0.00045～0.006mg,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add(" 9,                      ビタミンＢ２,  mg,  0.0005_0.0006,        ,        ,        ,         ,         ,         ,         ,         ,         , 0.0005_0.0006,  0.0005_0.0006,       ,       ,       ,        ,        ,       ,       ,       ,       ,  0.0005_0.0006,          0.2_0.3,          0.2_0.3,          0.2_0.3,      0.5_0.6,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,          kcal,                         エネルギー1kcalあたり0.0005～0.0006mg,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("10,                        ナイアシン,  mg, 0.0048_0.00576,        ,        ,        ,         ,         ,         ,         ,         ,         ,0.0048_0.00576, 0.0048_0.00576,       ,       ,       ,        ,        ,       ,       ,       ,       , 0.0048_0.00576,                0,                0,                 ,          3_3,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,          kcal,                        エネルギー1kcalあたり0.0048～0.00576mg,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("11,                      ビタミンＢ６,  mg,    0.019_0.023,        ,        ,        ,         ,         ,         ,         ,         ,         ,   0.019_0.023,    0.019_0.023,       ,       ,       ,        ,        ,       ,       ,       ,       ,    0.019_0.023,          0.2_0.2,          0.2_0.2,          0.2_0.2,      0.3_0.3,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,たんぱく質,             g,               たんぱく質1gあたり0.019～0.023mg。(0.014×73％),                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("12,                    ビタミンＢ１２, μg,        0.7_0.9, 0.8_1.0, 1.0_1.3, 1.2_1.5,  1.5_1.8,  1.9_2.3,  2.1_2.5,  2.0_2.4,  2.0_2.4,  2.0_2.4,       2.0_2.4,        0.7_0.9,0.8_1.0,1.0_1.3,1.2_1.5, 1.5_1.8, 1.9_2.3,2.1_2.5,2.0_2.4,2.0_2.4,2.0_2.4,        2.0_2.4,          0.3_0.4,          0.3_0.4,          0.3_0.4,      0.7_0.8,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("13,                              葉酸, μg,          70_90,  80_100, 100_130, 120_150,  190_230,  190_230,  210_250,  200_240,  200_240,  200_240,       200_240,          70_90, 80_100,100_130,120_150, 150_180, 190_230,210_250,200_240,200_240,200_240,        200_240,          200_200,          200_200,          200_200,       80_100,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("14,                      パントテン酸,  mg,              3,       4,       5,       5,        6,        7,        7,        5,        5,        5,             5,              3,      4,      5,      5,       6,       6,      5,      4,      4,      5,              5,                5,                5,                5,            5,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("15,                          ビオチン, μg,             20,      20,      25,      30,       35,       50,       50,       50,       50,       50,            50,             20,     20,     25,     30,      35,      50,     50,     50,     50,     50,             50,               50,               50,               50,           50,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("16,                        ビタミンＣ,  mg,          30_35,   35_40,   45_55,   50_60,    60_75,    80_95,   85_100,   85_100,   85_100,   85_100,        85_100,          30_35,  35_40,  45_55,  50_60,   60_75,   80_95, 85_100, 85_100, 85_100, 85_100,         85_100,               10,               10,               10,        40_45,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("17,                        ナトリウム,  mg,          |7.62,   10.16,    12.7,   13.97,    16.51,    20.32,    20.32,    20.32,    20.32,    20.32,         20.32,          |8.89,  11.43,  13.97,  15.24,   17.78,   17.78,  17.78,  17.78,  17.78,  17.78,          17.78,              0_0,              0_0,              0_0,          0_0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書、http://gen-en.net/sio-kansan.html,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                // "1800_" has an empty max, which the readers turn into positive infinity once the
                // min parses.
                contents.Add("18,                          カリウム,  mg,            900,    1100,   1800_,   2000_,    2200_,    2600_,    3000_,    3000_,    3000_,    3000_,         3000_,            800,   1000,  1800_,  2000_,   2000_,   2400_,  2100_,  2000_,  2000_,  2000_,          2000_,              0_0,              0_0,              0_0,          0_0,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,妊娠者2000mg、授乳者2200mgであるため加算属性としては設定しない,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("19,                        カルシウム,  mg,        350_450, 500_600, 500_600, 550_650,  600_700, 850_1000,  650_800,  650_800,  550_650,  600_700,       600_700,        350_450,450_550,450_550,600_750, 600_750, 700_800,550_650,550_650,550_650,550_650,        550_650,              0_0,              0_0,              0_0,          0_0,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("20,                      マグネシウム,  mg,          60_70,  80_100, 110_130, 140_170,  180_210,  250_290,  300_360,  280_340,  310_370,  290_350,       270_320,          60_70, 80_100,110_130,140_160, 180_220, 240_290,260_310,230_270,240_290,240_290,        220_270,            30_30,            30_30,            30_30,        40_40,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("21,                              リン,  mg,            500,     800,     900,    1000,     1100,     1200,     1200,     1000,     1000,     1000,          1000,            500,    600,    900,    900,    1000,    1100,    900,    800,    800,    800,            800,              0_0,              0_0,              0_0,          0_0,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                // Only this row fills the six "女性(鉄分少な目)" columns, so isFeLess changes results
                // only for this nutrient and only from age 10.
                contents.Add("22,                                鉄,  mg,        3.0_4.5, 4.0_5.5, 4.5_6.5, 6.0_8.0, 7.0_10.0, 8.5_11.5,  8.0_9.5,  6.0_7.0,  6.5_7.5,  6.0_7.5,       6.0_7.0,        3.0_4.5,3.5_5.0,4.5_6.5,6.0_8.5,7.0_10.0,7.0_10.0,5.5_7.0,5.0_6.0,5.5_6.5,5.5_6.5,        5.0_6.0,          2.0_2.5,        12.5_15.0,        12.5_15.0,      2.0_2.5,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,          10.0_14.0,          10.0_14.0,           8.5_10.5,           8.5_10.5,           9.0_10.5,           9.0_10.5");
                contents.Add("23,                              亜鉛,  mg,            3_3,     3_4,     4_5,     5_6,      6_7,      8_9,     9_10,     8_10,     8_10,     8_10,           8_9,            3_3,    3_4,    4_5,    5_5,     6_7,     7_8,    6_8,    6_8,    6_8,    6_8,            6_7,              1_2,              1_2,              1_2,          3_3,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("24,                                銅,  mg,        0.2_0.3, 0.3_0.4, 0.4_0.5, 0.4_0.6,  0.5_0.7,  0.7_0.8,  0.8_1.0,  0.7_0.9,  0.7_1.0,  0.7_0.9,       0.7_0.9,        0.2_0.3,0.3_0.4,0.4_0.5,0.4_0.5, 0.5_0.7, 0.6_0.8,0.6_0.8,0.6_0.8,0.6_0.8,0.6_0.8,        0.6_0.7,          0.1_0.1,          0.1_0.1,          0.1_0.1,      0.5_0.5,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("25,                          マンガン,  mg,            1.5,     1.5,       2,     2.5,        3,        4,      4.5,        4,        4,        4,             4,            1.5,    1.5,      2,    2.5,       3,       4,    3.5,    3.5,    3.5,    3.5,            3.5,          3.5_3.5,          3.5_3.5,          3.5_3.5,      3.5_3.5,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("26,                            ヨウ素, μg,          35_50,   45_60,   55_75,   65_90,   80_110,  100_140,  100_140,   95_130,   95_130,   95_130,        95_130,          35_50,  45_60,  55_75,  65_90,  80_110, 100_140,100_140, 95_130, 95_130, 95_130,         95_130,           75_110,           75_110,           75_110,      100_140,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("27,                            セレン, μg,          10_10,   10_15,   15_15,   15_20,    20_25,    25_30,    30_35,    25_30,    25_30,    25_30,         25_30,          10_10,  10_10,  15_15,  15_20,   20_25,   25_30,  20_25,  20_25,  20_25,  20_25,          20_25,              5_5,              5_5,              5_5,        15_20,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("28,                            クロム, μg,               ,        ,        ,        ,         ,         ,         ,    10_10,    10_10,    10_10,         10_10,               ,       ,       ,       ,        ,        ,       ,  10_10,  10_10,  10_10,          10_10,            10_10,            10_10,            10_10,        10_10,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");
                contents.Add("29,                        モリブデン, μg,               ,        ,        ,        ,         ,         ,         ,    20_25,    25_30,    20_25,         20_25,               ,       ,       ,       ,        ,        ,       ,  20_20,  20_25,  20_25,          20_20,                0,                0,                0,          3_3,                                   厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,          ,              ,                                                              ,                   ,                   ,                   ,                   ,                   ,                   ");

                return string.Join(ROWKUGIRI, contents.ToArray()).Replace(" ", "");
            }

            /// <summary>
            /// Builds a five-language sentence for a ratio target, such as "&lt;reference
            /// name&gt;1kcalあたり0.00045～0.00054mg" for ビタミンＢ１. It finds the nutrient's row, takes
            /// the first candidate column that yields both bounds, gets the reference nutrient
            /// through refrenceeiyoname, and formats the range with the reference name as
            /// language_translation returns it. Any failure, including a nutrient with no row,
            /// returns err.
            /// </summary>
            public static string refrenceeiyostring(textbag obj, eiyo selectedeiyo, string sex, int age, bool isFeLess, string err)
            {
                try
                {
                    // Both bounds start as NaN; if useCOLUMN is empty the loop never runs and the
                    // text shows NaN for the range.
                    double minORmax_min = double.NaN;
                    double minORmax_max = double.NaN;

                    // Name and unit must both match a row; a match on the name alone is not
                    // enough.
                    int keyindex_selectedeiyo = function.eiyonameANDtani_TOkeyindex(obj, selectedeiyo.name, selectedeiyo.tani, int.MinValue);
                    if (keyindex_selectedeiyo == int.MinValue)
                    {
                        return err;
                    }

                    // Candidate columns run from the nearest age downward, with the "(鉄分少な目)"
                    // columns first when isFeLess is set. A null result makes .Length below throw
                    // into the catch, which returns err.
                    string[] useCOLUMN = function.ageANDsexANDfeless_TOcolumn(obj, sex, age, isFeLess, null);
                    // The first column where min parses ends the search, and a NaN max next to it
                    // becomes positive infinity, so open-ended cells like "1800_" stop the search
                    // too. If no column qualifies, the last column's values, possibly NaN, go into
                    // the text.
                    for (int x = 0; x <= useCOLUMN.Length - 1; x++)
                    {
                        // Each column is read twice, once per bound, with NaN as the fallback.
                        minORmax_min = obj.item_double_minmax(keyindex_selectedeiyo, useCOLUMN[x], POINT, CELLminmaxKUGIRI, true, double.NaN);
                        minORmax_max = obj.item_double_minmax(keyindex_selectedeiyo, useCOLUMN[x], POINT, CELLminmaxKUGIRI, false, double.NaN);

                        if (!double.IsNaN(minORmax_min) && double.IsNaN(minORmax_max))
                        {
                            minORmax_max = double.PositiveInfinity;
                        }

                        if (!double.IsNaN(minORmax_min) && !double.IsNaN(minORmax_max))
                        {
                            break;
                        }
                    }

                    // refrenceeiyoname returns null when the row has no reference name;
                    // objeiyo.name below then throws and the catch returns err, so only rows with
                    // a reference nutrient produce text.
                    eiyo objeiyo = refrenceeiyoname(obj, selectedeiyo, null);
                    string retobj = err;

                    language_translation(false, selectedeiyo.name); //基準単位が理解できる事前準備

                    string objeiyoname = language_translation(false, objeiyo.name);
                    languagestring LS = new languagestring();
                    LS.Japanese = objeiyoname + "1" + objeiyo.tani + "あたり" + minORmax_min.ToString() + "～" + minORmax_max.ToString() + selectedeiyo.tani;
                    LS.English = minORmax_min.ToString() + "～" + minORmax_max.ToString() + selectedeiyo.tani + " per 1" + objeiyo.tani + " of " + objeiyoname;
                    LS.ChineseSimplified = "每1" + objeiyo.tani + " " + objeiyoname + " " + minORmax_min.ToString() + "～" + minORmax_max.ToString() + selectedeiyo.tani;
                    // Only the traditional Chinese text formats the range through
                    // minmaxdbl.minmax(1, unit) instead of joining min and max with "～".
                    LS.ChineseTraditional = "每1" + objeiyo.tani + " " + objeiyoname + " " + new minmaxdbl()
                    {
                        min = minORmax_min,
                        max = minORmax_max
                    }.minmax(1, selectedeiyo.tani);
                    // The Spanish text uses the same layout as the English one, with "por 1" and
                    // "de".
                    LS.Spain = minORmax_min.ToString() + "～" + minORmax_max.ToString() + selectedeiyo.tani + " por 1" + objeiyo.tani + " de " + objeiyoname;

                    retobj = LS.str();

                    return retobj;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Returns the row's reference nutrient as an eiyo, or err when the row is not found,
            /// the reference name is empty, or a read throws. An empty reference unit beside a
            /// non-empty name still produces an eiyo with an empty unit.
            /// </summary>
            public static eiyo refrenceeiyoname(textbag obj, eiyo selectedeiyo, eiyo err)
            {
                try
                {
                    int keyindex_selectedeiyo = function.eiyonameANDtani_TOkeyindex(obj, selectedeiyo.name, selectedeiyo.tani, int.MinValue);
                    if (keyindex_selectedeiyo == int.MinValue)
                    {
                        return err;
                    }

                    // Only the reference cells of the same row are read; the reference nutrient's
                    // own row is not looked up here.
                    string eiyoname = obj.item(keyindex_selectedeiyo, T_REFeiyoname, "");
                    string eiyotani = obj.item(keyindex_selectedeiyo, T_REFeiyotani, "");

                    if (eiyoname == null || eiyoname.Length == 0)
                    {
                        return err;
                    }

                    return new eiyo()
                    {
                        name = eiyoname,
                        tani = eiyotani
                    };
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Returns the min or max absolute target for a nutrient without a reference nutrient,
            /// using the first candidate column that has values. For ビタミンＣ, "だん性" and age 40 the
            /// walk stops at "だん性|30" with 85_100, so true gives 85 and false gives 100. Ratio rows
            /// return err, as do nutrients with no row and any exception.
            /// </summary>
            public static double absolutely_item(textbag HSbag, eiyo HSeiyo, string sex, int age, bool isFeLess, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    //minmaxの値検出
                    int keyindex = function.eiyonameANDtani_TOkeyindex(HSbag, HSeiyo.name, HSeiyo.tani, int.MinValue);
                    if (keyindex == int.MinValue)
                    {
                        return err;
                    }

                    // A null column list makes .Length throw, and the catch returns err.
                    string[] useCOLUMN = function.ageANDsexANDfeless_TOcolumn(HSbag, sex, age, isFeLess, null);
                    double min = double.NaN;

                    double max = double.NaN;
                    for (int x = 0; x <= useCOLUMN.Length - 1; x++)
                    {
                        min = HSbag.item_double_minmax(keyindex, useCOLUMN[x], POINT, CELLminmaxKUGIRI, true, double.NaN);
                        max = HSbag.item_double_minmax(keyindex, useCOLUMN[x], POINT, CELLminmaxKUGIRI, false, double.NaN);
                        if (!double.IsNaN(min) && double.IsNaN(max))
                        {
                            max = double.PositiveInfinity;
                        }

                        if (!double.IsNaN(min) && !double.IsNaN(max))
                        {
                            break;
                        }
                    }

                    //参照栄養素が設定されている項目は対象外
                    if (function.keyindex_TOreferenceEiyo(HSbag, keyindex, null) != null)
                    {
                        return err;
                    }

                    if (minTRUEmaxFALSE)
                    {
                        // A NaN min, when no column had a value, is returned as is and not
                        // replaced by err.
                        return min;
                    }
                    else
                    {
                        return max;
                    }
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Reads the column "加算属性|" + addition for the nutrient's row and returns its min or
            /// max, provided sexTOaddition lists the addition under sex. For 鉄 with "女性" and "妊娠中期"
            /// the cell is 12.5_15.0, giving 12.5 or 15.0. A nutrient or column that is not found,
            /// a disallowed addition, or an exception returns err; a sex that is not a key throws
            /// KeyNotFoundException into the catch.
            /// </summary>
            public static double absolutelyAddition_item(textbag HSbag, eiyo HSeiyo, Dictionary<string, List<string>> sexTOaddition, string sex, string addition, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    //minmaxの値検出
                    int keyindex = function.eiyonameANDtani_TOkeyindex(HSbag, HSeiyo.name, HSeiyo.tani, int.MinValue);
                    if (keyindex == int.MinValue)
                    {
                        return err;
                    }

                    // addition_TOcolumn gives the empty string when no such column exists, and
                    // that empty result leads to err.
                    string useCOLUMN = function.addition_TOcolumn(HSbag, addition, "");
                    if (keyindex != int.MinValue)
                    {
                        if (useCOLUMN == null || useCOLUMN.Length == 0)
                        {
                            return err;
                        }
                    }

                    double min = HSbag.item_double_minmax(keyindex, useCOLUMN, POINT, CELLminmaxKUGIRI, true, double.NaN);
                    double max = HSbag.item_double_minmax(keyindex, useCOLUMN, POINT, CELLminmaxKUGIRI, false, double.NaN);
                    // A min without a max becomes an open range, as in the age-column readers.
                    if (!double.IsNaN(min) && double.IsNaN(max))
                    {
                        max = double.PositiveInfinity;
                    }

                    // The pair must appear in the map even when the column has values, so a map
                    // shaped like ZOKUSEI.zokuseiANDaddition with true decides which additions
                    // count.
                    if (!sexTOaddition[sex].Contains(addition))
                    {
                        return err;
                    }

                    if (minTRUEmaxFALSE)
                    {
                        return min;
                    }
                    else
                    {
                        return max;
                    }
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Returns a ratio row's target by multiplying its per-unit ratio range by the
            /// reference amount. When the reference is "エネルギー" in "kcal", min scales kcalmin and
            /// max scales kcalmax; any other reference reads one value from anothereiyo and uses it
            /// for both bounds. For ビタミンＢ１ with kcalmin 2000 and kcalmax 2400, the ratio
            /// 0.00045_0.00054 gives 0.9 and 1.296. Rows without a reference, nutrients with no
            /// row, and exceptions return err.
            /// </summary>
            public static double relative_item(textbag HSbag, eiyo HSeiyo, double kcalmin, double kcalmax, Dictionary<eiyo, double> anothereiyo, string sex, int age, bool isFeLess, bool minTRUEmaxFALSE, double err)
            {
                try
                {
                    //minmaxの値検出
                    int keyindex = function.eiyonameANDtani_TOkeyindex(HSbag, HSeiyo.name, HSeiyo.tani, int.MinValue);
                    if (keyindex == int.MinValue)
                    {
                        return err;
                    }

                    // The candidate order is the same as in absolutely_item, so both methods see
                    // the same column for a given row.
                    string[] useCOLUMN = function.ageANDsexANDfeless_TOcolumn(HSbag, sex, age, isFeLess, null);
                    double min = double.NaN;
                    double max = double.NaN;
                    for (int x = 0; x <= useCOLUMN.Length - 1; x++)
                    {
                        min = HSbag.item_double_minmax(keyindex, useCOLUMN[x], POINT, CELLminmaxKUGIRI, true, double.NaN);
                        max = HSbag.item_double_minmax(keyindex, useCOLUMN[x], POINT, CELLminmaxKUGIRI, false, double.NaN);
                        if (!double.IsNaN(min) && double.IsNaN(max))
                        {
                            max = double.PositiveInfinity;
                        }

                        if (!double.IsNaN(min) && !double.IsNaN(max))
                        {
                            break;
                        }
                    }

                    //値がRef(REFを使う)
                    eiyo refeiyo = function.keyindex_TOreferenceEiyo(HSbag, keyindex, null);

                    // Absolute rows return err here, so for any row only one of absolutely_item
                    // and relative_item gives a value.
                    if (refeiyo == null)
                    {
                        return err;
                    }

                    double useval_min = double.NaN;
                    double useval_max = double.NaN;

                    //エネルギーは、年齢を考慮してのkcalをそのまま使う
                    if (refeiyo.name.Equals("エネルギー") && refeiyo.tani.Equals("kcal"))
                    {
                        useval_min = kcalmin;
                        useval_max = kcalmax;
                    }
                    else
                    {
                        //referenceの値をもとにした計算式
                        useval_min = anothereiyo[refeiyo];
                        useval_max = anothereiyo[refeiyo];
                    }

                    // If a bound is NaN because no column had values, the product stays NaN.
                    min *= useval_min;
                    max *= useval_max;

                    if (minTRUEmaxFALSE)
                    {
                        return min;
                    }
                    else
                    {
                        return max;
                    }
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Lookup helpers shared by the public methods above; on an exception each returns its
            /// err argument.
            /// </summary>
            private static class function
            {
                /// <summary>
                /// Scans the rows in key order and returns the first key whose name and unit both
                /// equal the arguments, or err when none does; rows that throw while being read are
                /// skipped.
                /// </summary>
                public static int eiyonameANDtani_TOkeyindex(textbag HSbag, string eiyoname, string eiyotani, int err)
                {
                    int keyindex = err;
                    try
                    {
                        // The order of keys() decides which row wins when two rows share both name
                        // and unit.
                        int[] keys = HSbag.keys();
                        for (int x = 0; x <= keys.Length - 1; x++)
                        {
                            try
                            {
                                // A row lacking either cell reads as "" and cannot match a
                                // non-empty name or unit.
                                string eiyoname2 = HSbag.item(keys[x], T_eiyoname, "");
                                string eiyotani2 = HSbag.item(keys[x], T_eiyotani, "");
                                if (eiyoname2.Equals(eiyoname) && eiyotani2.Equals(eiyotani))
                                {
                                    keyindex = keys[x];
                                    break;
                                }
                            }
                            catch { }
                        }
                        return keyindex;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Lists every existing column title for sex at ages from age down to 0, nearest
                /// first. With FeLess set, the "(鉄分少な目)" titles come first and the plain ones are
                /// appended by a recursive call with FeLess false. For "女性", age 20 and FeLess the
                /// order is 女性(鉄分少な目)|18, 女性(鉄分少な目)|15, 女性(鉄分少な目)|12, 女性(鉄分少な目)|10, then 女性|18,
                /// 女性|15, 女性|12, 女性|10, 女性|8, 女性|6, 女性|3, 女性|1.
                /// </summary>
                public static string[] ageANDsexANDfeless_TOcolumn(textbag HSbag, string sex, int age, bool FeLess, string[] err)
                {
                    List<string> retobj = new List<string>();

                    try
                    {
                        // The titles are turned into a list once, before the walk, for the
                        // Contains test.
                        List<string> titles = arrTOlist(HSbag.titles());

                        for (int x = age; 0 <= x; x--)
                        {
                            string titletext = sex + "|" + x.ToString();

                            if (FeLess)
                            {
                                // With FeLess the plain title is replaced, not kept alongside, so
                                // the first pass lists only the "(鉄分少な目)" titles.
                                titletext = sex + T_Feless + x.ToString();
                            }

                            // Only titles that exist are kept; with the default header "だん性" at
                            // age 40 gives the 30, 18, 15, 12, 10, 8, 6, 3 and 1 columns, and an
                            // age below 1 gives an empty array.
                            if (titles.Contains(titletext))
                            {
                                retobj.Add(titletext);
                            }
                        }

                        if (FeLess)
                        {
                            // The inner call passes an empty array as err, so a failure there
                            // appends nothing instead of throwing on a null.
                            string[] arr = ageANDsexANDfeless_TOcolumn(HSbag, sex, age, false, new string[] { });
                            for (int x = 0; x <= arr.Length - 1; x++)
                            {
                                retobj.Add(arr[x]);
                            }
                        }

                        return retobj.ToArray();
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Returns "加算属性|" + addition when that title exists and err otherwise; for "授乳"
                /// the default header gives "加算属性|授乳".
                /// </summary>
                public static string addition_TOcolumn(textbag HSbag, string addition, string err)
                {
                    try
                    {
                        List<string> titles = arrTOlist(HSbag.titles());
                        string useCOLUMN = T_additionLEFT + addition;
                        if (titles.Contains(useCOLUMN))
                        {
                            return useCOLUMN;
                        }
                        else
                        {
                            return err;
                        }
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Returns null only when both reference cells are empty; if either has text an
                /// eiyo is built, even with the other part empty. This differs from
                /// refrenceeiyoname, which needs a non-empty name. On an exception it returns err.
                /// </summary>
                public static eiyo keyindex_TOreferenceEiyo(textbag HSbag, int keyindex, eiyo err)
                {
                    try
                    {
                        string eiyoname = HSbag.item(keyindex, T_REFeiyoname, "");
                        string eiyotani = HSbag.item(keyindex, T_REFeiyotani, "");

                        // ?? "" makes a null cell count as empty.
                        if ((eiyoname ?? "").Length == 0 && (eiyotani ?? "").Length == 0)
                        {
                            return null;
                        }

                        eiyo retobj = new eiyo()
                        {
                            name = eiyoname,
                            tani = eiyotani
                        };

                        return retobj;
                    }
                    catch
                    {
                        return err;
                    }
                }
            }
        }

        /// <summary>
        /// Works on the nutrient table as a jagged string array from MASTER rather than through
        /// textbag; eiyoTOminmax merges absolute rows, ratio rows and an optional addition into one
        /// min/max map.
        /// </summary>
        public class OLD_FIVE_EIYO
        {
            private const int TITLEROW = 0;
            private const int STARTROW = TITLEROW + 1;
            private const string TITLE_EIYONAME = "栄養素名";
            private const string TITLE_EIYOTANI = "単位";
            private const string TITLE_KASANleft = "加算属性|";
            private const string TITLE_SANSHOU_NAME = "参照栄養素";
            private const string TITLE_SANSHOU_TANI = "参照栄養素単位";

            /// <summary>
            /// Returns the table parsed by textTOjagarr with "," as the separator argument, built
            /// again on every call; absolutely, relative, addition_absolutely and eiyoTOminmax each
            /// call it. Many cells carry leading text such as "だん性5_5", "加算属性9_9" or "鉄少10.0_14.0",
            /// which textTOminmaxdbl strips before parsing.
            /// </summary>
            private static string[][] MASTER()
            {
                return textTOjagarr("," + TITLE_EIYONAME + "," + TITLE_EIYOTANI + ",だん性|1,だん性|3,だん性|6,だん性|8,だん性|10,だん性|12,だん性|15,だん性|18,だん性|30,だん性|50,だん性|70,女性|1,女性|3,女性|6,女性|8,女性|10,女性|12,女性|15,女性|18,女性|30,女性|50,女性|70,加算属性|妊娠初期,加算属性|妊娠中期,加算属性|妊娠後期,加算属性|授乳,出典," + TITLE_SANSHOU_NAME + "," + TITLE_SANSHOU_TANI + ",備考,女性(鉄分少な目)|10,女性(鉄分少な目)|12,女性(鉄分少な目)|15,女性(鉄分少な目)|18,女性(鉄分少な目)|30,女性(鉄分少な目)|50,\r\n" +
                                    "01,n-6系脂肪酸,g,だん性5_5,7_7,7_7,9_9,9_9,12_12,13_13,11_11,10_10,10_10,8_8,女性5_5,6_6,7_7,7_7,8_8,10_10,10_10,8_8,8_8,8_8,7_7,加算属性9_9,9_9,9_9,9_9,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "02,n-3系脂肪酸,g,だん性0.7_0.7,1.3_1.3,1.4_1.4,1.7_1.7,1.7_1.7,2.1_2.1,2.3_2.3,2.0_2.0,2.1_2.1,2.4_2.4,2.2_2.2,女性0.8_0.8,1.1_1.1,1.3_1.3,1.4_1.4,1.5_1.5,1.8_1.8,1.7_1.7,1.6_1.6,1.6_1.6,2.0_2.0,1.9_1.9,加算属性1.8_1.8,1.8_1.8,1.8_1.8,1.8_1.8,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "03,食物繊維,g,,,だん性11_xx,12_xx,13_xx,17_xx,19_xx,20_xx,20_xx,20_xx,19_xx,,,女性10_10,12_12,13_13,16_16,17_17,18_18,18_18,18_18,17_17,加算属性0,0,0,0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "04,ビタミンＡ（レチノール当量）,μg,だん性300_400,350_500,300_450,350_500,450_600,550_800,650_900,600_850,650_900,600_850,550_800,女性250_300,300_400,300_400,350_500,400_600,500_700,500_650,450_600,500_700,500_700,450_650,加算属性0,0,60_80,300_450,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "05,ビタミンＤ,μg,だん性2,2.5,3,3.5,4.5,5.5,6,5.5,5.5,5.5,5.5,女性2,2.5,3,3.5,4.5,5.5,6,5.5,5.5,5.5,5.5,加算属性7,7,7,8,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "06,ビタミンＥ（α-トコフェノール）,mg,だん性3.5,4.5,5,5.5,5.5,7.5,7.5,6.5,6.5,6.5,6.5,女性3.5,4.5,5,5.5,5.5,6,6,6,6,6,6,加算属性6.5,6.5,6.5,7,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "07,ビタミンＫ,μg,だん性60,70,85,100,120,150,160,150,150,150,150,女性60,70,85,100,120,150,160,150,150,150,150,加算属性150,150,150,150,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "08,ビタミンＢ１,mg,だん性0.00045_0.00054,,,,,,,,,,0.00045_0.00054,女性0.00045_0.00054,,,,,,,,,,0.00045_0.00054,加算属性0.2,0.2,0.2,0.2,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,kcal,エネルギー1kcalあたり0.00045～0.006mg,,,,,,,\r\n" +
                                    "09,ビタミンＢ２,mg,だん性0.0005_0.0006,,,,,,,,,,0.0005_0.0006,女性0.0005_0.0006,,,,,,,,,,0.0005_0.0006,加算属性0.2_0.3,0.2_0.3,0.2_0.3,0.5_0.6,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,kcal,エネルギー1kcalあたり0.0005～0.0006mg,,,,,,,\r\n" +
                                    "10,ナイアシン,mg,だん性0.0048_0.00576,,,,,,,,,,0.0048_0.00576,女性0.0048_0.00576,,,,,,,,,,0.0048_0.00576,加算属性0,0,,3_3,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,エネルギー,kcal,エネルギー1kcalあたり0.0048～0.00576mg,,,,,,,\r\n" +
                                    "11,ビタミンＢ６,mg,だん性0.019_0.023,,,,,,,,,,0.019_0.023,女性0.019_0.023,,,,,,,,,,0.019_0.023,加算属性0.2_0.2,0.2_0.2,0.2_0.2,0.3_0.3,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,たんぱく質,g,たんぱく質1gあたり0.019～0.023mg。(0.014×73％),,,,,,,\r\n" +
                                    "12,ビタミンＢ１２,μg,だん性0.7_0.9,0.8_1.0,1.0_1.3,1.2_1.5,1.5_1.8,1.9_2.3,2.1_2.5,2.0_2.4,2.0_2.4,2.0_2.4,2.0_2.4,女性0.7_0.9,0.8_1.0,1.0_1.3,1.2_1.5,1.5_1.8,1.9_2.3,2.1_2.5,2.0_2.4,2.0_2.4,2.0_2.4,2.0_2.4,加算属性0.3_0.4,0.3_0.4,0.3_0.4,0.7_0.8,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "13,葉酸,μg,だん性70_90,80_100,100_130,120_150,190_230,190_230,210_250,200_240,200_240,200_240,200_240,女性70_90,80_100,100_130,120_150,150_180,190_230,210_250,200_240,200_240,200_240,200_240,加算属性200_200,200_200,200_200,80_100,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "14,パントテン酸,mg,だん性3,4,5,5,6,7,7,5,5,5,5,女性3,4,5,5,6,6,5,4,4,5,5,加算属性5,5,5,5,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "15,ビオチン,μg,だん性20,20,25,30,35,50,50,50,50,50,50,女性20,20,25,30,35,50,50,50,50,50,50,加算属性50,50,50,50,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "16,ビタミンＣ,mg,だん性30_35,35_40,45_55,50_60,60_75,80_95,85_100,85_100,85_100,85_100,85_100,女性30_35,35_40,45_55,50_60,60_75,80_95,85_100,85_100,85_100,85_100,85_100,加算属性10,10,10,40_45,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "17,ナトリウム,mg,だん性|7.62,10.16,12.7,13.97,16.51,20.32,20.32,20.32,20.32,20.32,20.32,女性|8.89,11.43,13.97,15.24,17.78,17.78,17.78,17.78,17.78,17.78,17.78,加算属性0_0,0_0,0_0,0_0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書、http://gen-en.net/sio-kansan.html,,,,,,,,,,\r\n" +
                                    "18,カリウム,mg,だん性900,1100,1800_,2000_,2200_,2600_,3000_,3000_,3000_,3000_,3000_,女性800,1000,1800_,2000_,2000_,2400_,2100_,2000_,2000_,2000_,2000_,加算属性0_0,0_0,0_0,0_0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,妊娠者2000mg、授乳者2200mgであるため加算属性としては設定しない,,,,,,,\r\n" +
                                    "19,カルシウム,mg,だん性350_450,500_600,500_600,550_650,600_700,850_1000,650_800,650_800,550_650,600_700,600_700,女性350_450,450_550,450_550,600_750,600_750,700_800,550_650,550_650,550_650,550_650,550_650,加算属性0_0,0_0,0_0,0_0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "20,マグネシウム,mg,だん性60_70,80_100,110_130,140_170,180_210,250_290,300_360,280_340,310_370,290_350,270_320,女性60_70,80_100,110_130,140_160,180_220,240_290,260_310,230_270,240_290,240_290,220_270,加算属性30_30,30_30,30_30,40_40,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "21,リン,mg,だん性500,800,900,1000,1100,1200,1200,1000,1000,1000,1000,女性500,600,900,900,1000,1100,900,800,800,800,800,加算属性0_0,0_0,0_0,0_0,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "22,鉄,mg,だん性3.0_4.5,4.0_5.5,4.5_6.5,6.0_8.0,7.0_10.0,8.5_11.5,8.0_9.5,6.0_7.0,6.5_7.5,6.0_7.5,6.0_7.0,女性3.0_4.5,3.5_5.0,4.5_6.5,6.0_8.5,7.0_10.0,7.0_10.0,5.5_7.0,5.0_6.0,5.5_6.5,5.5_6.5,5.0_6.0,加算属性2.0_2.5,12.5_15.0,12.5_15.0,2.0_2.5,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,鉄少10.0_14.0,10.0_14.0,8.5_10.5,8.5_10.5,9.0_10.5,9.0_10.5,\r\n" +
                                    "23,亜鉛,mg,だん性3_3,3_4,4_5,5_6,6_7,8_9,9_10,8_10,8_10,8_10,8_9,女性3_3,3_4,4_5,5_5,6_7,7_8,6_8,6_8,6_8,6_8,6_7,加算属性1_2,1_2,1_2,3_3,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "24,銅,mg,だん性0.2_0.3,0.3_0.4,0.4_0.5,0.4_0.6,0.5_0.7,0.7_0.8,0.8_1.0,0.7_0.9,0.7_1.0,0.7_0.9,0.7_0.9,女性0.2_0.3,0.3_0.4,0.4_0.5,0.4_0.5,0.5_0.7,0.6_0.8,0.6_0.8,0.6_0.8,0.6_0.8,0.6_0.8,0.6_0.7,加算属性0.1_0.1,0.1_0.1,0.1_0.1,0.5_0.5,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "25,マンガン,mg,だん性1.5,1.5,2,2.5,3,4,4.5,4,4,4,4,女性1.5,1.5,2,2.5,3,4,3.5,3.5,3.5,3.5,3.5,加算属性3.5_3.5,3.5_3.5,3.5_3.5,3.5_3.5,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "26,ヨウ素,μg,だん性35_50,45_60,55_75,65_90,80_110,100_140,100_140,95_130,95_130,95_130,95_130,女性35_50,45_60,55_75,65_90,80_110,100_140,100_140,95_130,95_130,95_130,95_130,加算属性75_110,75_110,75_110,100_140,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "27,セレン,μg,だん性10_10,10_15,15_15,15_20,20_25,25_30,30_35,25_30,25_30,25_30,25_30,女性10_10,10_10,15_15,15_20,20_25,25_30,20_25,20_25,20_25,20_25,20_25,加算属性5_5,5_5,5_5,15_20,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "28,クロム,μg,,,,,,,,10_10,10_10,10_10,10_10,女性,,,,,,,10_10,10_10,10_10,10_10,加算属性10_10,10_10,10_10,10_10,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,,\r\n" +
                                    "29,モリブデン,μg,,,,,,,,20_25,25_30,20_25,20_25,女性,,,,,,,20_20,20_25,20_25,20_20,加算属性0,0,0,3_3,厚生労働省「日本人の食事摂取基準（2015年版）策定検討会」　報告書,,,,,,,,,", ",");
            }

            public static void test()
            {
            }

            /// <summary>
            /// Maps each row's nutrient to its min/max for the attribute and age, keeping only rows
            /// with no reference name or unit and with both bounds parsed. A cell's max falls back
            /// to positive infinity, so "11_xx" gives 11 to infinity when strTOdbl returns its
            /// default for "xx". With Fe_preseason, cells from the "(鉄分少な目)" columns replace plain
            /// ones where present.
            /// </summary>
            private static Dictionary<eiyo, minmaxdbl> absolutely(string zokusei, int age, bool Fe_preseason)
            {
                //EIYOTABLEを、zokuseiでフィルタしたTABLE
                Dictionary<eiyo, minmaxdbl> retobj = null;

                string[][] arr2 = MASTER();
                // minORfull_arr holds the raw cell chosen for each row, with "(鉄分少な目)" cells
                // overriding when Fe_preseason is set.
                string[] minORfull_arr = COMMON.zoksueiANDageTOarr(arr2, zokusei, Fe_preseason, age);
                string[] eiyoname_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYONAME);
                string[] eiyotani_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYOTANI);
                string[] sanshouname_arr = COMMON.targetcolumnarr(arr2, TITLE_SANSHOU_NAME);
                string[] sanshoutani_arr = COMMON.targetcolumnarr(arr2, TITLE_SANSHOU_TANI);

                retobj = new Dictionary<eiyo, minmaxdbl>();
                // Starting at STARTROW skips the header; the column arrays all have one slot per
                // MASTER row, so index y refers to the same row in each.
                for (int y = STARTROW; y <= eiyoname_arr.Length - 1; y++)
                {
                    eiyo eiyo = new eiyo();
                    eiyo.name = eiyoname_arr[y];
                    eiyo.tani = eiyotani_arr[y];

                    // An empty cell gives NaN as min, which nulls the range and drops the row.
                    minmaxdbl minmaxdbl = COMMON.textTOminmaxdbl(minORfull_arr[y], double.NaN, double.PositiveInfinity);
                    if (double.IsNaN(minmaxdbl.min) || double.IsNaN(minmaxdbl.max))
                    {
                        minmaxdbl = null;
                    }

                    // The flag starts true and any reference text or a null range clears it; only
                    // rows still true are stored.
                    bool absolutelyFALSEreferenceTRUE = true;
                    if (sanshouname_arr[y] != null && !sanshouname_arr[y].Equals(""))
                    {
                        absolutelyFALSEreferenceTRUE = false;
                    }
                    if (sanshoutani_arr[y] != null && !sanshoutani_arr[y].Equals(""))
                    {
                        absolutelyFALSEreferenceTRUE = false;
                    }
                    if (eiyo == null || minmaxdbl == null)
                    {
                        absolutelyFALSEreferenceTRUE = false;

                    }
                    if (absolutelyFALSEreferenceTRUE)
                    {
                        // Removing before Add lets a later row with an equal key replace an
                        // earlier one instead of making Add throw.
                        if (retobj.ContainsKey(eiyo))
                        {
                            retobj.Remove(eiyo);
                        }
                        retobj.Add(eiyo, minmaxdbl);
                    }
                }
                return retobj;
            }

            /// <summary>
            /// Computes ranges for rows that name both a reference name and unit, by multiplying
            /// the reference's range from HSanotherdic by the row's ratio range, min by min and max
            /// by max. The energy range is first added under the eiyo that tobe_energy() sets up,
            /// so ratio rows referring to energy can resolve. For ビタミンＢ２ with energy 2000 to 2400
            /// and ratio 0.0005_0.0006 the result is 1.0 to 1.44.
            /// </summary>
            private static Dictionary<eiyo, minmaxdbl> relative(string zokusei, bool Fe_preseason, int age, Dictionary<eiyo, minmaxdbl> HSanotherdic, minmaxdbl energy)
            {
                //EIYOTABLEを、zokuseiでフィルタしたTABLE
                Dictionary<eiyo, minmaxdbl> retobj = null;

                string[][] arr2 = MASTER();

                eiyo energy2 = new eiyo();
                energy2.tobe_energy();
                // This Add writes into the caller's dictionary, so HSanotherdic keeps the energy
                // entry after the call; Add throws if an equal key is already present.
                HSanotherdic.Add(energy2, energy);

                string[] minORfull_arr = COMMON.zoksueiANDageTOarr(arr2, zokusei, Fe_preseason, age);
                string[] eiyoname_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYONAME);
                string[] eiyotani_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYOTANI);
                string[] sanshouname_arr = COMMON.targetcolumnarr(arr2, TITLE_SANSHOU_NAME);
                string[] sanshoutani_arr = COMMON.targetcolumnarr(arr2, TITLE_SANSHOU_TANI);

                retobj = new Dictionary<eiyo, minmaxdbl>();
                // This loop is bounded by arr2.Length while absolutely uses eiyoname_arr.Length;
                // both equal the number of MASTER rows.
                for (int y = STARTROW; y <= arr2.Length - 1; y++)
                {
                    eiyo sanshou_eiyo = new eiyo();
                    sanshou_eiyo.name = sanshouname_arr[y];
                    sanshou_eiyo.tani = sanshoutani_arr[y];


                    // A reference needs both a name and a unit; if either is empty the row is
                    // treated as having no reference here.
                    if (sanshouname_arr[y] == null || sanshouname_arr[y].Equals(""))
                    {
                        sanshou_eiyo = null;
                    }
                    else
                    {
                        if (sanshoutani_arr[y] == null || sanshoutani_arr[y].Equals(""))
                        {
                            sanshou_eiyo = null;
                        }
                    }

                    eiyo eiyoAKA = new eiyo();
                    eiyoAKA.name = eiyoname_arr[y];
                    eiyoAKA.tani = eiyotani_arr[y];

                    minmaxdbl minmaxdbl_return = COMMON.textTOminmaxdbl(minORfull_arr[y], double.NaN, double.PositiveInfinity);
                    // Here the row's range is dropped only when both bounds are NaN, whereas
                    // absolutely drops it when either one is.
                    if (double.IsNaN(minmaxdbl_return.min) && double.IsNaN(minmaxdbl_return.max))
                    {
                        minmaxdbl_return = null;
                    }

                    minmaxdbl toHSanotherdic = new minmaxdbl();
                    // Rows whose reference is not a key in HSanotherdic, including every absolute
                    // row, add nothing.
                    if (HSanotherdic != null && sanshou_eiyo != null && HSanotherdic.ContainsKey(sanshou_eiyo))
                    {
                        minmaxdbl sanshou_minmax = HSanotherdic[sanshou_eiyo];
                        // The reference range is copied before scaling, so the entry in
                        // HSanotherdic keeps its own values.
                        toHSanotherdic = sanshou_minmax == null ? null : new minmaxdbl() { min = sanshou_minmax.min, max = sanshou_minmax.max };
                        if (toHSanotherdic != null && minmaxdbl_return != null)
                        {
                            toHSanotherdic.min *= minmaxdbl_return.min;
                            toHSanotherdic.max *= minmaxdbl_return.max;
                        }

                        // The entry is skipped when the reference range held in HSanotherdic is
                        // null.
                        if (eiyoAKA != null && toHSanotherdic != null)
                        {
                            if (retobj.ContainsKey(eiyoAKA))
                            {
                                retobj.Remove(eiyoAKA);
                            }
                            retobj.Add(eiyoAKA, toHSanotherdic);
                        }
                    }
                }
                return retobj;
            }

            /// <summary>
            /// Reads the column "加算属性|" + kasan for every row and maps each nutrient to that cell's
            /// range. A single value such as "7" gives 7 to 7, and "12.5_15.0" gives 12.5 to 15.0.
            /// </summary>
            private static Dictionary<eiyo, minmaxdbl> addition_absolutely(string kasan)
            {
                //EIYOTABLEを、zokuseiでフィルタしたTABLE
                Dictionary<eiyo, minmaxdbl> retobj = null;

                string[][] arr2 = MASTER();
                string[] eiyoname_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYONAME);
                string[] eiyotani_arr = COMMON.targetcolumnarr(arr2, TITLE_EIYOTANI);
                string[] kasantext_arr = COMMON.targetcolumnarr(arr2, TITLE_KASANleft + kasan);

                retobj = new Dictionary<eiyo, minmaxdbl>();
                for (int y = STARTROW; y <= arr2.Length - 1; y++)
                {
                    eiyo eiyo = new eiyo();
                    eiyo.name = eiyoname_arr[y];
                    eiyo.tani = eiyotani_arr[y];

                    minmaxdbl minmaxdbl = COMMON.textTOminmaxdbl(kasantext_arr[y], double.NaN, double.NaN); //NaNが無いと0扱いになる
                    // With NaN as both fallbacks, an empty cell or a cell like "11_xx" is dropped
                    // here, while absolutely keeps "11_xx" as 11 to infinity.
                    if (double.IsNaN(minmaxdbl.min) || double.IsNaN(minmaxdbl.max))
                    {
                        minmaxdbl = null;
                    }

                    if (eiyo != null && minmaxdbl != null)
                    {
                        if (retobj.ContainsKey(eiyo))
                        {
                            retobj.Remove(eiyo);
                        }
                        retobj.Add(eiyo, minmaxdbl);
                    }
                }
                return retobj;
            }

            /// <summary>
            /// A nutrient found in both maps takes the absolute range, and an addition is applied
            /// only to a nutrient that already has a base range. For 鉄 with "女性", age 30, no
            /// Fe_preseason and kasan "妊娠中期", the base 5.5_6.5 plus 12.5_15.0 gives 18.0 to 21.5.
            /// Nutrients with neither an absolute nor a ratio range are left out even when an
            /// addition exists for them.
            /// </summary>
            public static Dictionary<eiyo, minmaxdbl> eiyoTOminmax(string zokusei, int age, bool Fe_preseason, string kasan, minmaxdbl HSenergy)
            {
                //まず、必須栄養素　「絶対値」を計算し出す
                //次に、            「潜在値」を計算し出す
                //次に、　　　　　　加算属性を計算、加算し出す
                //最後に、          値の無いEIYOは含めない

                Dictionary<eiyo, minmaxdbl> retobj = null;

                Dictionary<eiyo, minmaxdbl> HSabsolutely = absolutely(zokusei, age, Fe_preseason);
                // HSabsolutely is passed in as the reference map and gains the energy entry inside
                // relative.
                Dictionary<eiyo, minmaxdbl> HSrelative = relative(zokusei, Fe_preseason, age, HSabsolutely, HSenergy);

                Dictionary<eiyo, minmaxdbl> HSadditionAbsolutely = new Dictionary<eiyo, minmaxdbl>();
                // With no kasan the empty dictionary turns the addition step into a no-op.
                if (kasan != null && !kasan.Equals(""))
                {
                    HSadditionAbsolutely = addition_absolutely(kasan);
                }

                string[][] arr = MASTER();
                string[] eiyoname_arr = COMMON.targetcolumnarr(arr, TITLE_EIYONAME);
                string[] eiyotani_arr = COMMON.targetcolumnarr(arr, TITLE_EIYOTANI);

                retobj = new Dictionary<eiyo, minmaxdbl>();
                for (int y = STARTROW; y <= eiyoname_arr.Length - 1; y++)
                {
                    eiyo eiyo = new eiyo();
                    eiyo.name = eiyoname_arr[y];
                    eiyo.tani = eiyotani_arr[y];

                    minmaxdbl minmaxdblRETURN = null;
                    if (HSabsolutely != null && HSabsolutely.ContainsKey(eiyo))
                    {
                        minmaxdblRETURN = HSabsolutely[eiyo];
                    }
                    else if (HSrelative != null && HSrelative.ContainsKey(eiyo))
                    {
                        minmaxdblRETURN = HSrelative[eiyo];
                    }
                    else
                    {
                        minmaxdblRETURN = null;
                    }
                    //絶対値にもなく、潜在値にもなかった場合、NULL

                    if (minmaxdblRETURN != null && HSadditionAbsolutely != null && HSadditionAbsolutely.ContainsKey(eiyo))
                    {
                        minmaxdbl addition = HSadditionAbsolutely[eiyo];
                        if (addition != null)
                        {
                            // The addition changes the stored minmaxdbl object itself, not a copy.
                            minmaxdblRETURN.min += addition.min;
                            minmaxdblRETURN.max += addition.max;
                        }
                    }

                    if (minmaxdblRETURN != null)
                    {
                        if (retobj.ContainsKey(eiyo))
                        {
                            retobj.Remove(eiyo);
                        }
                        retobj.Add(eiyo, minmaxdblRETURN);
                    }
                }
                return retobj;
            }

            /// <summary>
            /// TABLE内における文字列を数値に
            /// </summary>
            private class COMMON
            {
                /// <summary>
                /// Splits a cell at the first '_' into min and max text, or uses the whole cell for
                /// both. When isSpain() is true it swaps '.' and ','. It then drops leading
                /// characters from the min text until strTOdbl parses it, which removes prefixes
                /// like "だん性" in "だん性5_5". HSmin and HSmax are the fallbacks for text that does not
                /// parse. HStext must not be null, since IndexOf is called on it directly.
                /// </summary>
                public static minmaxdbl textTOminmaxdbl(string HStext, double HSmin, double HSmax)
                {
                    minmaxdbl retobj = new minmaxdbl();

                    // Only the first '_' splits; everything after it, including any further '_',
                    // becomes the max text.
                    int 分けるKUGIRIのKEY = HStext.IndexOf("_");
                    string strmin;
                    string strmax;

                    if (分けるKUGIRIのKEY != -1)
                    {
                        strmin = HStext.Substring(0, 分けるKUGIRIのKEY);
                        strmax = HStext.Substring(分けるKUGIRIのKEY + 1);
                    }
                    else
                    {
                        strmin = HStext;
                        strmax = HStext;
                    }

                    // The same swap of '.' and ',' as arrconvert, parking ',' first, so "5.5"
                    // becomes "5,5".
                    if (isSpain())
                    {
                        //Spainで出力したファイルはExcelで開けないため、以下にて読めるように変換
                        char notdot = notHASstring(strmin + strmax);

                        strmin = strmin.Replace(",", notdot.ToString());
                        strmax = strmax.Replace(",", notdot.ToString());
                        strmin = strmin.Replace(".", ",");
                        strmax = strmax.Replace(".", ",");
                        strmin = strmin.Replace(notdot.ToString(), ".");
                        strmax = strmax.Replace(notdot.ToString(), ".");
                    }

                    // Each pass removes one leading character, stopping at an empty string or once
                    // the text parses. For "加算属性0.2_0.3" the min text loses four characters and
                    // becomes "0.2". Only the min text is trimmed, so a prefix on the max side
                    // makes the max fall back to HSmax.
                    while (true)
                    {
                        if (strmin == null || strmin.Equals("") || !double.IsNaN(strTOdbl(strmin, double.NaN)))
                        {
                            break;
                        }

                        strmin = strmin.Substring(1);
                    }

                    // Without a separator the max takes the trimmed min text, so "だん性2" gives 2
                    // for both bounds.
                    if (分けるKUGIRIのKEY == -1) strmax = strmin;
                    retobj.min = strTOdbl(strmin, HSmin);
                    retobj.max = strTOdbl(strmax, HSmax);

                    return retobj;
                }

                /// <summary>
                /// Returns one cell per row from the column whose title is HStext, as found by
                /// jagTOrowORcolumn_notoneINTMIN, with int.MinValue meaning not found, in which
                /// case null is returned. Rows too short for that column get null.
                /// </summary>
                public static string[] targetcolumnarr(string[][] HSarr, string HStext)
                {
                    // The result has one slot per row, row 0 included, so its index y is the same
                    // y as in MASTER.
                    string[] retobj = new string[HSarr.Length];

                    int 該当する列 = int.MinValue;
                    該当する列 = jagTOrowORcolumn_notoneINTMIN(HSarr, 0, HStext, false);

                    if (該当する列 == int.MinValue)
                    {
                        return null;
                    }

                    for (int y = 0; y <= retobj.Length - 1; y++)
                    {
                        if (該当する列 <= HSarr[y].Length - 1)
                        {
                            retobj[y] = HSarr[y][該当する列];
                        }
                    }

                    return retobj;
                }

                /// <summary>
                /// For each data row, finds the nearest column "zokusei|x", with x from age down to
                /// 1, whose cell in that row is non-empty, so the chosen column can differ from row
                /// to row. With Fe_preseason the search is repeated for zokusei + "(鉄分少な目)", and
                /// each non-empty result from it overrides.
                /// </summary>
                public static string[] zoksueiANDageTOarr(string[][] HSarr, string zokusei, bool Fe_preseason, int age)
                {
                    // Row 0 is never assigned, so retobj[0] stays null.
                    string[] retobj = new string[HSarr.Length];

                    int y;
                    for (y = TITLEROW + 1; y <= HSarr.Length - 1; y++)
                    {
                        int 該当する列 = int.MinValue;

                        // The loop stops at 1, so an age of 0 or below selects no column. When no
                        // cell is non-empty, 該当する列 keeps the result of the last lookup, the age-1
                        // title, and that possibly empty cell is stored.
                        for (int x = age; 0 < x; x--)
                        {
                            string hitotu_age = zokusei + "|" + x.ToString();
                            該当する列 = jagTOrowORcolumn_notoneINTMIN(HSarr, 0, hitotu_age, false);

                            if (該当する列 != int.MinValue)
                            {
                                if (該当する列 <= HSarr[y].Length - 1)
                                {
                                    if (HSarr[y][該当する列] != null && !HSarr[y][該当する列].Equals(""))
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        if (該当する列 != int.MinValue)
                        {
                            retobj[y] = HSarr[y][該当する列];
                        }

                    }
                    if (Fe_preseason)
                    {
                        // The recursive call passes false, so it runs only one level deep; its
                        // titles have the form zokusei + "(鉄分少な目)|" + age.
                        string[] Fe_preseasonarr = zoksueiANDageTOarr(HSarr, zokusei + "(鉄分少な目)", false, age); //再帰関数
                        // Both arrays have HSarr.Length entries; the inner length test keeps the
                        // last pass of this loop from indexing past the end.
                        for (y = 0; y <= Fe_preseasonarr.Length; y++)
                        {
                            if (y <= retobj.Length - 1)
                            {
                                if (Fe_preseasonarr[y] != null && !Fe_preseasonarr[y].Equals(""))
                                {
                                    retobj[y] = Fe_preseasonarr[y];
                                }
                            }
                        }
                    }

                    return retobj;
                }
            }
        }

        /// <summary>
        /// Tables for the energy-yielding nutrients: percent-of-energy ranges, gram targets, kcal
        /// per unit, and the step-by-step protein requirement.
        /// </summary>
        public static class THREE_EIYO
        {
            /// <summary>
            /// Rows keyed by "attribute|age" text, with "min;max" ranges in columns named after
            /// nutrients.
            /// </summary>
            public static class PERCENT_ENERGY
            {
                public const string FOLDER = "THREE_EIYO_PercentEnergy";
                public const string FILE = "THREE_EIYO_PercentEnergy_From2020.csv";
                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                private const string POINT = ".";

                private const string T_ZOKUSEIandAGE = "属性と年代";
                private const string CELLminmaxKUGIRI = ";";
                public const int KEYCOLUMN = 0;

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Finds the row for the nearest "zokusei|age" at or below age, then reads the min
                /// or max of each column whose title equals the name of an eiyo in three_eiyo. Only
                /// names are compared, so the units in three_eiyo play no part. For "だん性", age 40
                /// and min, the "だん性|30" row gives たんぱく質 13, 脂質 20, 炭水化物 50 and 飽和脂肪酸 0. An age
                /// with no row at or below it returns err, as does any exception.
                /// </summary>
                public static Dictionary<eiyo, double> percent_energy(textbag HSbag, List<eiyo> three_eiyo, string zokusei, int age, bool minTRUEmaxFALSE, Dictionary<eiyo, double> err)
                {
                    try
                    {
                        int use_key = int.MinValue;
                        int[] keys = HSbag.keys();

                        List<string> zoksueiANDage2list = new List<string>();
                        for (int y = 0; y <= keys.Length - 1; y++)
                        {
                            // Collecting each row's attribute-and-age text first lets the age walk
                            // test membership without reading cells again.
                            zoksueiANDage2list.Add(HSbag.item(keys[y], T_ZOKUSEIandAGE, ""));
                        }

                        int use_age;
                        string zokusei_age;

                        for (use_age = age; 0 <= use_age; use_age--)
                        {
                            zokusei_age = zokusei + "|" + use_age.ToString();

                            if (zoksueiANDage2list.Contains(zokusei_age))
                            {
                                break;
                            }
                        }

                        // use_age ends at −1 only when the loop ran out without a match.
                        if (use_age < 0)
                        {
                            return err;
                        }

                        // The row key is then found again by text; the first row with that text
                        // wins.
                        for (int y = 0; y <= keys.Length - 1; y++)
                        {
                            if (HSbag.item(keys[y], T_ZOKUSEIandAGE, "").Equals(zokusei + "|" + use_age.ToString()))
                            {
                                use_key = keys[y];
                                break;
                            }
                        }

                        Dictionary<eiyo, double> retobj = new Dictionary<eiyo, double>();
                        // Columns are visited in title order; a column whose title matches no eiyo
                        // name is ignored.
                        string[] titles = HSbag.titles();
                        for (int x = 0; x <= titles.Length - 1; x++)
                        {
                            try
                            {
                                eiyo objeiyo = null;
                                double val = double.NaN;
                                for (int y = 0; y <= three_eiyo.Count - 1; y++)
                                {
                                    try
                                    {
                                        if (three_eiyo[y].name.Equals(titles[x]))
                                        {
                                            objeiyo = three_eiyo[y];
                                            // If two eiyo entries share a name, the first one in
                                            // three_eiyo is used.
                                            val = HSbag.item_double_minmax(use_key, titles[x], POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, double.NaN);
                                            break;
                                        }
                                    }
                                    catch { }
                                }

                                // Empty cells, such as 飽和脂肪酸 in the age-1 rows, add no entry when
                                // they read as NaN.
                                if (objeiyo != null && !double.IsNaN(val))
                                {
                                    retobj[objeiyo] = val;
                                }
                            }
                            catch { }
                        }

                        return retobj;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Cells use ';' between min and max, matching CELLminmaxKUGIRI.
                /// </summary>
                public static string DEFAULT = COLUMNKUGIRI + T_ZOKUSEIandAGE + COLUMNKUGIRI + "たんぱく質" + COLUMNKUGIRI + "脂質" + COLUMNKUGIRI + "炭水化物" + COLUMNKUGIRI + "飽和脂肪酸" + COLUMNKUGIRI + "出典" + ROWKUGIRI +
                                            "01,だん性|1,13;20,20;30,50;65,,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "02,だん性|3,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "03,だん性|6,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "04,だん性|8,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "05,だん性|10,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "06,だん性|12,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "07,だん性|15,13;20,20;30,50;65,0;8,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "09,だん性|18,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "10,だん性|30,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "11,だん性|50,14;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "12,だん性|65,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "13,だん性|75,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "14,女性|1,13;20,20;30,50;65,,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "15,女性|3,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "16,女性|6,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "17,女性|8,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "18,女性|10,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "19,女性|12,13;20,20;30,50;65,0;10,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "20,女性|15,13;20,20;30,50;65,0;8,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "22,女性|18,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "23,女性|30,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "24,女性|50,14;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "25,女性|65,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx" + ROWKUGIRI +
                                            "26,女性|75,13;20,20;30,50;65,0;7,https://www.mhlw.go.jp/content/10904750/000595130.pptx";
            }

            /// <summary>
            /// Amount targets by "attribute|age" row, with column titles of the form "name|unit".
            /// </summary>
            public static class GRAMME_THREE_EIYO
            {
                public const string FOLDER = "GRAMME_THREE_EIYO";
                public const string FILE = "GRAMME_THREE_EIYO_From2020.csv";

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                private const string POINT = ".";

                private const string T_ZOKUSEIandAGE = "属性と年代";
                private const string CELLminmaxKUGIRI = ";";
                public const int KEYCOLUMN = 0;
                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Picks the nearest "zokusei|x" row for x from age down to 1, then maps an eiyo,
                /// parsed from each column title, to the min or max of its cell. For "女性" at age 40
                /// and min, the "女性|30" row gives n-6系脂肪酸 g 8, n-3系脂肪酸 g 1.6 and コレステロール mg 0; with
                /// max the last is 199.9.
                /// </summary>
                public static Dictionary<eiyo, double> gramme_energy(textbag HSbag, string zokusei, int age, bool minTRUEmaxFALSE, Dictionary<eiyo, double> err)
                {
                    int[] keys = new int[0];

                    List<string> usekeyRETURNzoksueiANDage2list = new List<string>();
                    keys = HSbag.keys();
                    for (int y = 0; y <= keys.Length - 1; y++)
                    {
                        usekeyRETURNzoksueiANDage2list.Add(HSbag.item(keys[y], T_ZOKUSEIandAGE, ""));
                    }

                    string use_zokusei_age = "";
                    // x stops at 1, and the text from the last attempt is kept even when it
                    // matched nothing, in which case the key search below fails and err is
                    // returned.
                    for (int x = age; 0 < x; x--)
                    {
                        if (x != 0)
                        {
                            use_zokusei_age = zokusei + "|" + x.ToString();
                            if (usekeyRETURNzoksueiANDage2list.Contains(use_zokusei_age))
                            {
                                break;
                            }
                        }
                    }

                    // Reached only when age is 0 or less, since otherwise the loop leaves the text
                    // of its last attempt.
                    if (use_zokusei_age == null || use_zokusei_age.Length == 0)
                    {
                        return err;
                    }

                    int use_key = int.MinValue;
                    // The list was built in the same order as keys, so index y maps straight back
                    // to keys[y].
                    for (int y = 0; y <= usekeyRETURNzoksueiANDage2list.Count - 1; y++)
                    {
                        if (usekeyRETURNzoksueiANDage2list[y].Equals(use_zokusei_age))
                        {
                            use_key = keys[y];
                            break;
                        }
                    }

                    // Also reached when the attribute has no rows at all.
                    if (use_key == int.MinValue)
                    {
                        return err;
                    }

                    Dictionary<eiyo, double> retobj = new Dictionary<eiyo, double>();
                    string[] titles = HSbag.titles();
                    for (int x = 0; x <= titles.Length - 1; x++)
                    {
                        try
                        {
                            // Cells that give NaN are skipped before the title is split.
                            double val = HSbag.item_double_minmax(use_key, titles[x], POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, double.NaN);

                            if (double.IsNaN(val))
                            {
                                continue;
                            }

                            // The title is split at its first '|': "コレステロール|mg" gives name
                            // "コレステロール" and unit "mg". A numeric column with no '|' makes
                            // Substring throw, and the catch skips it.
                            eiyo objeiyo = new eiyo()
                            {
                                name = titles[x].Substring(0, titles[x].IndexOf("|")),
                                tani = titles[x].Substring(titles[x].IndexOf("|") + "|".Length)
                            };
                            // A later column giving an equal eiyo would overwrite this value.
                            retobj[objeiyo] = val;
                        }
                        catch { }
                    }

                    return retobj;
                }

                /// <summary>
                /// Single numbers such as "04" and "0.7" have no ';'; only the コレステロール column holds
                /// a range, 0 to 199.9.
                /// </summary>
                public static string DEFAULT = COLUMNKUGIRI + T_ZOKUSEIandAGE + COLUMNKUGIRI + "n-6系脂肪酸|g" + COLUMNKUGIRI + "n-3系脂肪酸|g" + COLUMNKUGIRI + "コレステロール|mg" + COLUMNKUGIRI + "出典" + ROWKUGIRI +
                                            "01,だん性|1,04,0.7,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "02,だん性|3,06,1.1,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "03,だん性|6,08,1.5,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "04,だん性|8,08,1.5,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "05,だん性|10,10,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "06,だん性|12,11,1.9,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "07,だん性|15,13,2.1,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "08,だん性|18,11,2.0,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "10,だん性|30,10,2.0,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "11,だん性|50,10,2.2,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "12,だん性|65,09,2.2,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "13,だん性|75,08,2.1,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "14,女性|1,04,0.8,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "15,女性|3,06,1.0,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "16,女性|6,07,1.3,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "17,女性|8,07,1.3,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "18,女性|10,08,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "19,女性|12,09,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "20,女性|15,09,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "21,女性|18,08,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "23,女性|30,08,1.6,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "24,女性|50,08,1.9,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "25,女性|65,08,2.9,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143" + ROWKUGIRI +
                                            "26,女性|75,07,1.8,0;199.9,https://www.mhlw.go.jp/content/10904750/000595130.pptx、https://www.mhlw.go.jp/content/10904750/000586558.pdf P143";
            }

            /// <summary>
            /// kcal per unit: in the default text 4 for たんぱく質 and 炭水化物, and 9 for 脂質 and 飽和脂肪酸,
            /// each per g.
            /// </summary>
            public static class SPECIFIED_TANI_ENERGY
            {
                public const string FOLDER = "THREE_EIYO_SpecifiedTaniEnergy";
                public const string FILE = "THREE_EIYO_SpecifiedTaniEnergy.csv";
                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";

                private const string T_NAME = "栄養素名";
                private const string T_TANI = "単位";
                private const string T_KCAL = "１単位あたりkcal";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Built from constants only, so it can be a const.
                /// </summary>
                public const string DEFAULT = COLUMNKUGIRI + T_NAME + COLUMNKUGIRI + T_TANI + COLUMNKUGIRI + T_KCAL + ROWKUGIRI +
                                              "1" + COLUMNKUGIRI + "たんぱく質" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "4" + ROWKUGIRI +
                                              "2" + COLUMNKUGIRI + "脂質" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "9" + ROWKUGIRI +
                                              "3" + COLUMNKUGIRI + "飽和脂肪酸" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "9" + ROWKUGIRI +
                                              "4" + COLUMNKUGIRI + "炭水化物" + COLUMNKUGIRI + "g" + COLUMNKUGIRI + "4";

                /// <summary>
                /// Maps each row's eiyo (name and unit) to its kcal-per-unit value, skipping rows
                /// whose value is NaN and rows that throw; a later row with an equal key overwrites
                /// an earlier one through the indexer.
                /// </summary>
                public static Dictionary<eiyo, double> specified_tani_energy(textbag HSbag)
                {
                    int[] keys = HSbag.keys();

                    Dictionary<eiyo, double> retobj = new Dictionary<eiyo, double>();

                    for (int x = 0; x <= keys.Length - 1; x++)
                    {
                        try
                        {
                            // The NaN fallback marks values that cannot be read, which the check
                            // below drops.
                            double val = HSbag.item_double(keys[x], T_KCAL, POINT, double.NaN);
                            eiyo eiyo = new eiyo();
                            eiyo.name = HSbag.item(keys[x], T_NAME, "");
                            eiyo.tani = HSbag.item(keys[x], T_TANI, "");

                            if (!double.IsNaN(val))
                            {
                                retobj[eiyo] = val;
                            }
                        }
                        catch { }
                    }

                    return retobj;
                }
            }

            /// <summary>
            /// Inputs and formulas for the requirement under age 18: yearly weight gain, body
            /// percentage, accumulation efficiency, maintenance need and its efficiency, combined
            /// by the static methods at the end.
            /// </summary>
            public static class PROTEIN
            {
                public const string FOLDER = "THREE_EIYO_Protein";
                public const string FILE = "THREE_EIYO_Protein_From2020.csv";

                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";

                /// <summary>
                /// Row keys are written age first, as in "12|女性", the reverse of the "女性|12" text
                /// used by the tables above.
                /// </summary>
                private const string T_AGEandZOKUSEI = "年代と属性";
                private const string T_defaultWeightPlus = "体重増加量(kg/年)";
                private const string T_BodyProteinPercent = "体たんぱく質％";
                private const string T_AccumulationEfficiencypercent = "蓄積効率％";
                private const string T_GoodProteinKeep = "良質な動物性たんぱく質におけるたんぱく質維持必要量(g/(kg体重)/日)";
                private const string T_KeepEfficencyPercent = "利用効率％";

                /// <summary>
                /// Min/max separator for this table; the default cells hold single values only.
                /// </summary>
                private const string CELLminmaxKUGIRI = ":";
                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                /// <summary>
                /// Reads the "年代と属性" column of every row into a key-to-text map, finds the nearest
                /// "x|zokusei" for x from age down to 0, and returns that row's key, or
                /// int.MinValue. For "女性" at age 13 it matches "12|女性". When nothing matches, the
                /// search is for the empty string, which finds a key only if some row's cell is
                /// empty.
                /// </summary>
                private static int zokuseiANDage_TOkey(textbag HSbag, string zokusei, int age)
                {
                    // dic_keyTOstring returns a key-to-cell map for one column, so the search
                    // below can read cells through the keys.
                    Dictionary<int, string> zokuseiANDage2list = HSbag.dic_keyTOstring(T_AGEandZOKUSEI);

                    string useKEYwordZokuseiANDage = "";
                    for (int x = age; 0 <= x; x--)
                    {
                        if (zokuseiANDage2list.ContainsValue(x.ToString() + "|" + zokusei))
                        {
                            useKEYwordZokuseiANDage = x.ToString() + "|" + zokusei;
                            break;
                        }
                    }

                    int useKEY = int.MinValue;
                    // The first key whose text equals the chosen string wins.
                    List<int> key2 = dickeyTOlist(zokuseiANDage2list);
                    for (int y = 0; y <= key2.Count - 1; y++)
                    {
                        if (zokuseiANDage2list[key2[y]].Equals(useKEYwordZokuseiANDage))
                        {
                            useKEY = key2[y];
                            break;
                        }
                    }

                    return useKEY;
                }

                /// <summary>
                /// Ages 18 and over get NaN without any lookup. Otherwise the "利用効率％" cell of the
                /// nearest age row is read; for "だん性" at 11 that is the "10|だん性" row, giving 75.
                /// </summary>
                public static double KeepEfficencyPercent(textbag HSbag, string zokusei, int age, bool minTRUEmaxFALSE, double err)
                {
                    try
                    {
                        if (18 <= age) //18より小さいとき、検索開始
                        {
                            return double.NaN;
                        }

                        // When no row matches, useKEY is int.MinValue and item_double_minmax is
                        // called with that key and err as the fallback.
                        int useKEY = zokuseiANDage_TOkey(HSbag, zokusei, age);

                        return HSbag.item_double_minmax(useKEY, T_KeepEfficencyPercent, POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Same age gate and row search as KeepEfficencyPercent, reading the
                /// T_GoodProteinKeep column, which is 0.66 in every default row.
                /// </summary>
                public static double GoodProteinKeep(textbag HSbag, string zokusei, int age, bool minTRUEmaxFALSE, double err)
                {
                    try
                    {
                        if (18 <= age) //18より小さいとき、検索開始
                        {
                            return double.NaN;
                        }

                        int useKEY = zokuseiANDage_TOkey(HSbag, zokusei, age);

                        return HSbag.item_double_minmax(useKEY, T_GoodProteinKeep, POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Same pattern for the "蓄積効率％" column, 40 in every default row.
                /// </summary>
                public static double ProteinAccmulationEfficiency(textbag HSbag, string zokusei, int age, bool minTRUEmaxFALSE, double err)
                {
                    try
                    {
                        if (18 <= age) //18より小さいとき、検索開始
                        {
                            return double.NaN;
                        }

                        int useKEY = zokuseiANDage_TOkey(HSbag, zokusei, age);

                        return HSbag.item_double_minmax(useKEY, T_AccumulationEfficiencypercent, POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Same pattern for "体たんぱく質％"; its parameters put age before zokusei, unlike the
                /// three methods above. For "女性" at 12 the "12|女性" row gives 14.8.
                /// </summary>
                public static double BodyProteinPercent(textbag HSbag, int age, string zokusei, bool minTRUEmaxFALSE, double err)
                {
                    try
                    {
                        if (18 <= age) //18より小さいとき、検索開始
                        {
                            return double.NaN;
                        }

                        int useKEY = zokuseiANDage_TOkey(HSbag, zokusei, age);

                        double retobj = HSbag.item_double_minmax(useKEY, T_BodyProteinPercent, POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, err);

                        if (18 <= age)
                        {
                            return 0;
                        }

                        return retobj;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Returns 0 rather than NaN for ages 18 and over, so the growth term is zero for
                /// them; below 18 it reads "体重増加量(kg/年)" from the nearest row, for example 4.7 for
                /// "だん性" at 10.
                /// </summary>
                public static double defaultWeightPlus(textbag HSbag, int age, string zokusei, bool minTRUEmaxFALSE, double err)
                {
                    try
                    {
                        if (18 <= age)
                        {
                            return 0;
                        }

                        int useKEY = zokuseiANDage_TOkey(HSbag, zokusei, age);

                        return HSbag.item_double_minmax(useKEY, T_defaultWeightPlus, POINT, CELLminmaxKUGIRI, minTRUEmaxFALSE, err);
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// たんぱく質蓄積量[g/kg/日]
                /// </summary>
                public static double protein_accumulation(int age, double HSweight, double weight_oneyearplus, double body_protein_percent, double err)
                {

                    try
                    {
                        // Converts yearly gain in kg to grams per day, takes body_protein_percent
                        // of it, and divides by body weight. For "だん性" at 10: 4700 / 365 ≈ 12.88 g
                        // per day, × 13.9% ≈ 1.79, ÷ 35.6 kg ≈ 0.0503.
                        double oneyearplus_g_nichiatari = (weight_oneyearplus * 1000) / 365;

                        double tanpaku = oneyearplus_g_nichiatari * (body_protein_percent / 100);
                        // A zero HSweight gives infinity or NaN from floating-point division
                        // rather than an exception, so the catch never sees it.
                        double retobj = tanpaku / HSweight; //こちらはg/kg/日

                        // The age check comes after the arithmetic, so for ages 18 and over the
                        // computed value is discarded and 0 returned.
                        if (18 <= age)
                        {
                            return 0;
                        }

                        return retobj;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Divides the accumulation by the efficiency as a fraction: 0.0503 / (40 / 100) ≈
                /// 0.126. An efficiency of 0 gives infinity or NaN.
                /// </summary>
                public static double proteinNewTissueAccumulation(double proteinAccumulation, double ProteinAccmulationEfficiencyPercent)
                {
                    return proteinAccumulation / (ProteinAccmulationEfficiencyPercent / 100);
                }

                /// <summary>
                /// Raises the maintenance need by its utilisation percentage: 0.66 / (75 / 100) =
                /// 0.88 for the "10|だん性" row.
                /// </summary>
                public static double NormalProteinKeep(double GoodProteinKeep, double KeepEfficencyPercent)
                {
                    return GoodProteinKeep / (KeepEfficencyPercent / 100);
                }

                /// <summary>
                /// The min is maintenance plus tissue accumulation, and the max is 1.25 times that:
                /// 0.88 + 0.126 ≈ 1.006 for min and about 1.257 for max, in the same per-kg units
                /// as the inputs.
                /// </summary>
                public static double DiretaryReferenceIntakes(double NormalProteinKeep, double proteinNewTissueAccumulation, bool minTRUEmaxFALSE)
                {
                    double min = NormalProteinKeep + proteinNewTissueAccumulation;
                    double max = min * 1.25;
                    if (minTRUEmaxFALSE)
                    {
                        return min;
                    }
                    else
                    {
                        return max;
                    }
                }
                /// <summary>
                /// Rows cover ages 1 to 15, so ages 15 to 17 use the age-15 rows and ages below 1
                /// find no row.
                /// </summary>
                public static string DEFAULT = COLUMNKUGIRI + T_AGEandZOKUSEI + COLUMNKUGIRI + "参照体重(kg)" + COLUMNKUGIRI + T_defaultWeightPlus + COLUMNKUGIRI + T_BodyProteinPercent + COLUMNKUGIRI + T_AccumulationEfficiencypercent + COLUMNKUGIRI + T_GoodProteinKeep + COLUMNKUGIRI + T_KeepEfficencyPercent + COLUMNKUGIRI + "出典" + ROWKUGIRI +
                                    "01,1|だん性,11.5,2.1,13.2,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "02,3|だん性,16.5,2.1,14.7,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "03,6|だん性,22.2,2.7,15.5,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "04,8|だん性,28.3,3.2,14.5,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "05,10|だん性,35.6,4.7,13.9,40,0.66,75,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "06,12|だん性,49.5,5.1,13.9,40,0.66,80,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "07,15|だん性,59.7,2.0,15.0,40,0.66,85,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "08,1|女性,11.0,2.2,13.0,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "09,3|女性,16.1,2.1,14.1,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "10,6|女性,21.9,2.5,14.1,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "11,8|女性,27.4,3.4,13.7,40,0.66,70,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "12,10|女性,36.3,5.1,14.6,40,0.66,75,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "13,12|女性,47.5,3.0,14.8,40,0.66,80,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ" + ROWKUGIRI +
                                    "14,15|女性,51.9,0.7,11.9,40,0.66,85,https://www.mhlw.go.jp/content/10904750/000586553.pdf 111、110、109ページ";
            }

            /// <summary>
            /// Additions per addition attribute, with an accumulation amount in grams per day and
            /// an accumulation-efficiency percentage.
            /// </summary>
            public static class PROTEIN_ADDITION
            {
                public const string FOLDER = "THREE_EIYO_PROTEIN_ADDITION";
                public const string FILE = "THREE_EIYO_PROTEIN_ADDITION_From2020.csv";
                public const int TITLEROW = 0;
                public const int STARTROW = TITLEROW + 1;
                public const int KEYCOLUMN = 0;
                private const string POINT = ".";

                public const string ROWKUGIRI = "\r\n";
                public const string COLUMNKUGIRI = ",";
                public const string OUTKUGIRI = "=";
                public const string OUTKUGIRI2 = "-";

                private const string T_ADDITION = "加算属性";
                private const string T_BodyProteinAccumulation = "たんぱく質蓄積量(g/日)";
                private const string T_AccumulationEfficiencypercent = "蓄積効率％";

                /// <summary>
                /// Returns the key of the first row whose "加算属性" equals HSkey, or err when none
                /// does.
                /// </summary>
                private static int usekey(textbag HSbag, string HSkey, int err)
                {
                    int[] keys = HSbag.keys();
                    int returnKEY = err;
                    for (int x = 0; x <= keys.Length - 1; x++)
                    {
                        // A row whose cell is null or different is passed over; the first equal
                        // row wins.
                        string str = HSbag.item(keys[x], T_ADDITION, "");

                        if (str != null && str.Equals(HSkey))
                        {
                            returnKEY = keys[x];
                            break;
                        }
                    }
                    return returnKEY;
                }

                /// <summary>
                /// Reads "たんぱく質蓄積量(g/日)" for the addition's row; "妊娠後期" gives 8.16 and an unknown
                /// addition returns err.
                /// </summary>
                public static double protein_accumulation(textbag HSbag, string addition, double err)
                {
                    int useKEY = usekey(HSbag, addition, int.MinValue);
                    if (useKEY == int.MinValue)
                    {
                        return err;
                    }

                    // This value is per day, not per kg of body weight, unlike
                    // PROTEIN.protein_accumulation.
                    return HSbag.item_double(useKEY, T_BodyProteinAccumulation, POINT, err);
                }

                /// <summary>
                /// Reads "蓄積効率％", 43 in every default row, or returns err for an unknown addition.
                /// </summary>
                public static double ProteinAccmulationEfficiency(textbag HSbag, string addition, double err)
                {
                    int useKEY = usekey(HSbag, addition, int.MinValue);
                    if (useKEY == int.MinValue)
                    {
                        return err;
                    }

                    return HSbag.item_double(useKEY, T_AccumulationEfficiencypercent, POINT, err);
                }

                /// <summary>
                /// Divides by the efficiency as a fraction: 8.16 / 0.43 ≈ 18.98 for "妊娠後期" and 15 /
                /// 0.43 ≈ 34.88 for "授乳".
                /// </summary>
                public static double proteinNewTissueAccumulation(double ProteinAccumulation, double ProteinAccmulationEfficiency)
                {
                    return ProteinAccumulation / (ProteinAccmulationEfficiency / 100);
                }

                /// <summary>
                /// The "妊娠初期" row holds 0, so that addition contributes nothing through
                /// protein_accumulation.
                /// </summary>
                public static string DEFALUT = COLUMNKUGIRI + T_ADDITION +
                                                COLUMNKUGIRI + T_BodyProteinAccumulation +
                                                COLUMNKUGIRI + T_AccumulationEfficiencypercent + ROWKUGIRI +
                                                "1" + COLUMNKUGIRI + "妊娠初期" + COLUMNKUGIRI + "0" + COLUMNKUGIRI + "43" + ROWKUGIRI +
                                                "2" + COLUMNKUGIRI + "妊娠中期" + COLUMNKUGIRI + "1.94" + COLUMNKUGIRI + "43" + ROWKUGIRI +
                                                "3" + COLUMNKUGIRI + "妊娠後期" + COLUMNKUGIRI + "8.16" + COLUMNKUGIRI + "43" + ROWKUGIRI +
                                                "4" + COLUMNKUGIRI + "授乳" + COLUMNKUGIRI + "15" + COLUMNKUGIRI + "43";
            }
        }
    }
}
