/*
 * Works over a METs activity table held in a textbag, where each integer code has a major
 * category, a specific activity and a METs value, in Japanese and English columns. The lookup
 * methods pick the English columns whenever GENERIC.LANGUAGE.isJapanese() is false. They build
 * code-to-name maps, name-to-code maps and major-to-specific groupings, and skip any code whose
 * lookup throws. Separate classes do the arithmetic: METs to calories and exercise amount, target
 * heart rate, and BMI with its WTO-style band.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class SPORTS
    {
        public static partial class METS
        {
            /// <summary>
            /// Column titles passed to the textbag lookups; each name column has an _en twin that
            /// is read instead when the language is not Japanese.
            /// </summary>
            const string TITLE_bigcate = "大項目";
            const string TITLE_bigcate_en = "大項目（英字）";
            const string TITLE_smlcate = "個別活動";
            const string TITLE_smlcate_en = "個別活動（英字）";
            const string TITLE_mets = "メッツ";

            /// <summary>
            /// METSのテキストから「大項目＋区切り＋個別活動」の文字列をコードに対応させた辞書を作る
            /// </summary>
            public static System.Collections.Generic.Dictionary<string, int> BIGSMLtoCODE(textbag HSobj, string HSkugiri)
            {
                Dictionary<int, string> cateBIG = HSobj.dic_keyTOstring(TITLE_bigcate);
                Dictionary<int, string> cateSML = HSobj.dic_keyTOstring(TITLE_smlcate);

                if (!GENERIC.LANGUAGE.isJapanese()){
                    cateBIG = HSobj.dic_keyTOstring(TITLE_bigcate_en);
                    cateSML = HSobj.dic_keyTOstring(TITLE_smlcate_en);
                }

                var cates = GENERIC.INTEGER.dickeyTOlist(cateBIG);
                Dictionary<string, int> stringTObigsml = new Dictionary<string, int>();
                

                // Each key of the major column is joined as major + separator + specific; if the
                // specific column lacks that key, its indexer throws, the catch drops the code,
                // and when two codes give the same joined text the later one in the list wins.
                for (int i = 0; i <= cates.Count - 1; i++)
                {
                    try
                    {
                        string bigsml = cateBIG[cates[i]];
                        bigsml = bigsml + HSkugiri + cateSML[cates[i]];

                        stringTObigsml[bigsml] = cates[i]; 

                    }
                    catch { }
                }

                return stringTObigsml;
            }

            public static string codeTOkind(textbag HSobj, int code, bool bigTRUEsmlFALSE)
            {
                string kind;
                string kind_en;
                if (bigTRUEsmlFALSE)
                {
                    kind = HSobj.item(code, TITLE_bigcate, "");
                    // Both language columns are read every time, and the language check below only
                    // picks which one to return.
                    kind_en = HSobj.item(code, TITLE_bigcate_en, "");

                }
                else
                {
                    kind = HSobj.item(code, TITLE_smlcate, "");
                    kind_en = HSobj.item(code, TITLE_smlcate_en, "");
                }

                if (GENERIC.LANGUAGE.isJapanese())
                {
                    return kind;
                }
                else
                {
                    return kind_en;
                }
                
            }

            public static Dictionary<int,string> codeTOkind_dictionary(textbag HSobj, bool bigTRUEsmlFALSE)
            {
                var all = GENERIC.INTEGER.arrTOlist(HSobj.keys());

                var kinds = new Dictionary<int,string>();

                Dictionary<int, string> kind;
                Dictionary<int, string> kind_en;
                if (bigTRUEsmlFALSE)
                {
                    kind = HSobj.dic_keyTOstring(TITLE_bigcate);
                    kind_en = HSobj.dic_keyTOstring(TITLE_bigcate_en);

                }
                else
                {
                    kind = HSobj.dic_keyTOstring(TITLE_smlcate);
                    kind_en = HSobj.dic_keyTOstring(TITLE_smlcate_en);
                }

                // The loop covers every key of the textbag, not only those in the chosen column,
                // so codes missing from that column throw in the indexer and are left out of the
                // result.
                for (int i = 0; i <= all.Count - 1; i++)
                {
                    try
                    {
                        if (GENERIC.LANGUAGE.isJapanese())
                        {
                            kinds[all[i]] = kind[all[i]];
                        }
                        else
                        {
                            kinds[all[i]] = kind_en[all[i]];
                        }
                    }
                    catch { }
                }
                return kinds;
            }

            public static double codeTOmets(textbag HSobj, int code, double err)
            {
                // POINT and err are passed straight to item_double, which decides the value used
                // when the cell cannot be read as a double.
                return HSobj.item_double(code, TITLE_mets, POINT, err);
            }

            public static Dictionary<int, double> codeTOmets_dictionary(textbag HSobj, Dictionary<int, double> err)
            {
                return HSobj.dic_keyTOdouble(TITLE_mets, POINT, err);
            }

            public static Dictionary<string, List<string>> BIGKINDtoSMLKIND(
                textbag HSobj
                )
            {
                Dictionary<int, string> cateBIG = HSobj.dic_keyTOstring(TITLE_bigcate);
                Dictionary<int, string> cateSML = HSobj.dic_keyTOstring(TITLE_smlcate);
                
                if (!GENERIC.LANGUAGE.isJapanese()){
                    cateBIG = HSobj.dic_keyTOstring(TITLE_bigcate_en);
                    cateSML = HSobj.dic_keyTOstring(TITLE_smlcate_en);
                }

                var cates = GENERIC.INTEGER.dickeyTOlist(cateBIG);
                Dictionary<string, List<string>> bigTOsml = new Dictionary<string, List<string>>();
                

                // Groups specific names under their major name in the order the codes are listed;
                // repeated specific names are kept, and a code missing from the specific column
                // throws before Add, so no list changes.
                for (int i = 0; i <= cates.Count - 1; i++)
                {
                    try
                    {
                        var tmp_sml = new List<string>();
                        if ( bigTOsml.ContainsKey(
                            cateBIG[cates[i]]
                            ))
                        {
                            tmp_sml = bigTOsml[cateBIG[cates[i]]];
                        }
                        tmp_sml.Add(cateSML[cates[i]]);
                        bigTOsml[cateBIG[cates[i]]] = tmp_sml; 

                    }
                    catch { }
                }
                return bigTOsml;
            }

            public static List<int> codearr(textbag HSobj)
            {
                return GENERIC.INTEGER.arrTOlist(HSobj.keys());
            }
        }

        public class METSCALC
        {
            static public minmaxdbl metsTOkcal(double HSmets, double hour, double weight)
            {
                minmaxdbl kcal = new minmaxdbl();
                // Calories are METs × hours × body weight, and the upper bound adds 5%; for
                // example, 4 METs for 1.5 h at 60 kg gives 360 and 378.
                kcal.min = HSmets * hour * weight;
                kcal.max = kcal.min * (1d + 0.05);

                return kcal;
            }

            static public double metsTOex(double Mets, double hour)
            {
                // Activities under 3 METs count as zero exercise amount, matching the threshold in
                // isActiveExercise; for example, 4 METs for 0.5 h gives 2.0.
                if(Mets < 3d) { return 0d; }
                double ex = Mets * hour;

                return ex;
            }

            static public bool isActiveExercise(double Mets)
            {
                if (3d <= Mets) { return true; }
                else { return false; }
            }
        }

        public class AEROBIC
        {
            public static int HRmax(int age) 
            {
                // For example, age 40 gives 180.
                int hr = 220 - age;
                return hr;
            }

            public static double percentTOgoalHR(int HSquiet, int age, double percent)
            {
                // The heart-rate reserve is maximum minus resting rate, and the goal is resting
                // rate plus percent of that reserve; for example, age 40, resting 60 and 70% give
                // a reserve of 120 and a goal of 144, while a reserve of zero or less, or a
                // percent outside 0 to 100, gives NaN.
                int HSmax = HRmax(age) - HSquiet;
                if (HSmax <= 0d) { return double.NaN; }
                if(!(
                    0d <= percent && percent <= 100d
                    )) { return double.NaN; }
                double target = HSmax * (percent / 100d);
                return HSquiet + target;
            }
        }

        public class BMI
        {
            /// <summary>
            /// Values run from the lowest BMI band to the highest, and error is returned only when
            /// no band matches.
            /// </summary>
            public enum obesityWTO
            {
                yase2, yase1, yasegimi
                ,local
                ,semi_obesity, obesity1, obesity2, obesity3
                ,error
            }

            public static double weightTObmi(double height_cm, double weight_kg)
            {

                // Height is converted from centimetres to metres before squaring; for example, 170
                // cm and 65 kg give about 22.49, and since the maths is in double a zero height
                // gives an infinite or NaN result instead of throwing.
                double h_m = height_cm / 100;
                return weight_kg / Math.Pow(h_m, 2);
            }

            public static double bmiTOweight(double bmi, double height_cm)
            {
                double h_m = height_cm / 100;
                // This inverts weightTObmi; for example, BMI 22 at 170 cm gives 63.58 kg.
                return bmi * Math.Pow(h_m, 2);
            }

            public static obesityWTO BMI_to_obesityWTO(double bmi)
            {

                // Each band includes its lower bound and excludes its upper one, so 25 gives
                // semi_obesity and 18.5 gives local, while NaN fails every comparison and falls
                // through to error.
                if (bmi < 16 && bmi != 16) { return obesityWTO.yase2; }
                else if (16 <= bmi && bmi < 17 && bmi != 17) { return obesityWTO.yase1; }//16～17未満   痩せ型  
                else if (17 <= bmi && bmi < 18.5 && bmi != 18.5) { return obesityWTO.yasegimi; }      /*○17～18.5未満   痩せぎみ*/
                else if (18.5 <= bmi && bmi < 25 && bmi != 25) { return obesityWTO.local; }      /*○18.5～25未満  普通    */
                else if (25 <= bmi && bmi < 30 && bmi != 30) { return obesityWTO.semi_obesity; }      /*○25～30未満 　 肥満（１度）        */
                else if (30 <= bmi && bmi < 35 && bmi != 35) { return obesityWTO.obesity1; }      /* ○30～35未満  　肥満（２度）          */
                else if (35 <= bmi && bmi < 40 && bmi != 40) { return obesityWTO.obesity2; }      /* ○35～40未満 　 肥満（３度）          */
                else if (40 <= bmi) { return obesityWTO.obesity3; }            /*　 ○40以上 　　　 肥満（４度）          */
                else { return obesityWTO.error; }
            }
        }
    }

    public enum isable
    {
        able,
        caution,
        none_able
    }
}
