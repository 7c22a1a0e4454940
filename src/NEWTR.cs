/*
 * Supports a fitness-test program with three groups of static helpers. ADL_QUESTION holds a
 * built-in twelve-question daily-activity questionnaire and its answer scale, and turns a set of
 * answer points into an able, caution or none_able verdict for one test event. EVENTS and DATA
 * each give a DEFAULT CSV text, and their reader methods take an already loaded textbag whose
 * titles and keys follow that layout. EVENTS readers map each event name to its unit, distance,
 * input-field labels or record rule. DATA readers parse "event|unit|sex|kind|" column titles and
 * age-band cells to look up sample count, mean and standard deviation by age and sex.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// Holds no state of its own; every member below is a nested class with static methods and
    /// constants.
    /// </summary>
    public class NEWTR
    {
        public NEWTR()
        {

        }

        /// <summary>
        /// Questionnaire master and event-gating rules; every member is static, and each call
        /// rebuilds the question table from the embedded text.
        /// </summary>
        public class ADL_QUESTION
        {
            /// <summary>
            /// Lower age bound for the questionnaire: qcodeTOquestion returns an empty dictionary
            /// for any age below it.
            /// </summary>
            private const Int32 MINAGE = 65;


            /// <summary>
            /// Header row index and the header titles used to find the code and question columns by
            /// name rather than by fixed position.
            /// </summary>
            private const Int32 TITLEROW = 0;
            private const String TITLE_CODE = "番号";
            private const String TITLE_QUESTION = "質問文";
            /// <summary>
            /// First data row; row 0 is the header and is skipped by every loop over the table.
            /// </summary>
            private const Int32 STARTROW = 1;

            /// <summary>
            /// Event names matched against the HSevent argument of Eventable; they must equal the
            /// event names used elsewhere (for example in EVENTS.DEFAULT) character for character,
            /// or no rule fires for that event.
            /// </summary>
            private const String SIX_WALK = "6分間歩行";
            private const String TEN_WALK = "10m障害物歩行";
            private const String EYE_STAND_UP = "開眼片足立ち";
            private const String JOUTAI = "上体起こし";
            /// <summary>
            /// 名称のane「介護予防の運動指導員用　新体力テスト現場活用マニュアルandDVD 」
            ///
            /// https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295098_3.pdf
            /// </summary>
            /// <returns></returns>
            private static String[][] MASTER()
            {

                // Row 0 holds the code and question titles followed by "1", "2", "3";
                // answerTOpoint relies on those numeric header cells to learn the point of each
                // answer column. Each following row is one question code, its text and three
                // answer texts in ascending point order.
                return GENERIC.STRING.textTOjagarr("" +
"番号,質問文,1,2,3" + "\r\n" +
"01,休まないで，どれくらい歩けますか,5～10分程度,20～40分程度,1時間以上" + "\r\n" +
"02,休まないで，どれくらい走れますか,走れない,3～5分程度,10分以上" + "\r\n" +
"03,どれくらいの幅の溝だったら，とび越えられますか,できない,30cm程度,50cm程度" + "\r\n" +
"04,階段をどのようにして昇りますか,手すりや壁につかまらないと昇れない,ゆっくりなら，手すりや壁につかまらずに昇れる,．サッサと楽に，手すりや壁につかまらずに昇れる" + "\r\n" +
"05,正座の姿勢からどのようにして，立ち上がれますか,できない,手を床についてなら立ち上がれる,手を使わずに立ち上がれる" + "\r\n" +
"06,目を開けて片足で，何秒くらい立っていられますか,できない,10～20秒程度,30秒以上" + "\r\n" +
"07,バスや電車に乗ったとき，立っていられますか,立っていられない,吊革や手すりにつかまれば立っていられる,発車や停車の時以外は何にもつかまらずに立っていられる" + "\r\n" +
"08,立ったままで，ズボンやスカートがはけますか,座らないとできない,何かにつかまれば立ったままできる,何にもつかまらないで立ったままできる" + "\r\n" +
"09,シャツの前ボタンを，掛けたり外したりできますか,両手でゆっくりとならできる,両手で素早くできる,片手でもできる" + "\r\n" +
"10,布団の上げ下ろしができますか,できない,毛布や軽い布団ならできる,重い布団でも楽にできる" + "\r\n" +
"11,どれくらいの重さの荷物なら，10m運べますか,できない,5kg程度,10kg程度" + "\r\n" +
"12,仰向けに寝た姿勢から，手を使わないで，上体だけを起こせますか,できない,1～2回程度,3～4回以上"
                    , ",");



            }

            /// <summary>
            /// Q1～Q12の数と質問文の辞書を返す。
            /// </summary>
            /// <returns></returns>
            public static Dictionary<Int32, String> qcodeTOquestion(Int32 age)
            {
                // Allocated before the age check, but an early return hands back a separate empty
                // dictionary.
                Dictionary<Int32, String> ret = new Dictionary<Int32, String>();

                String[][] arr = MASTER();

                // Under-age callers get an empty dictionary, not null, so callers can iterate the
                // result without a null check.
                if (age < MINAGE)
                {
                    return new Dictionary<Int32, String>();
                }

                // Column positions are looked up by header text, so reordering columns in MASTER
                // does not break the loop below.
                Int32 code = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(arr, TITLEROW, TITLE_CODE, false);
                Int32 question = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(arr, TITLEROW, TITLE_QUESTION, false);

                // Each row's code is parsed as an integer, so "01" becomes key 1; rows whose code
                // does not parse are skipped.
                for (int i = STARTROW; i < arr.Length; i++)
                {
                    String strcode = arr[i][code];
                    Int32 intcode = Int32.MinValue;

                    if (!Int32.TryParse(strcode, out intcode))
                    {
                        intcode = Int32.MinValue;
                    }

                    String strquestion = arr[i][question];

                    if (intcode != Int32.MinValue)
                    {
                        // A repeated code replaces the earlier entry, so the last row with that
                        // code wins instead of Add throwing.
                        if (ret.ContainsKey(intcode))
                        {
                            ret.Remove(intcode);
                        }
                        ret.Add(intcode, strquestion);
                    }
                }


                return ret;
            }

            /// <summary>
            /// Q1～Q12のchtmlで回答された文字列を実際の値(1,2,3,...)に
            /// 変換するための辞書を返す。
            /// </summary>
            /// <returns></returns>
            public static Dictionary<String, Int32> answerTOpoint(Int32 code)
            {
                // Maps each answer text of one question to its point; e.g. code 2 gives the answer
                // in column "1" point 1, the one in "2" point 2 and the one in "3" point 3.
                Dictionary<String, Int32> ret = new Dictionary<string, int>();

                String[][] arr = MASTER();

                // Only the code column is needed here; answer columns are recognised later by
                // their numeric header.
                Int32 titlecode = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(arr, TITLEROW, TITLE_CODE, false);

                // Stays Int32.MinValue until a row with a matching code is found; if several rows
                // match, the last one is used.
                Int32 row = Int32.MinValue;
                for (int i = STARTROW; i < arr.Length; i++)
                {
                    String strcode = arr[i][titlecode];
                    Int32 intcode = Int32.MinValue;

                    if(!Int32.TryParse(strcode,out intcode))
                    {
                        intcode = Int32.MinValue;
                    }
                    else if(intcode == code)
                    {
                        row = i;
                    }
                }

                // Walks the header and the chosen row side by side, stopping at the shorter one,
                // so a row with fewer cells than the header is read only up to its own length.
                for (int i = 0; i < arr[0].Length && i < arr[row].Length; i++)
                {
                    String str = arr[TITLEROW][i];

                    String key = arr[row][i];
                    Int32 point = Int32.MinValue;
                    // Only header cells that parse as integers ("1", "2", "3") are answer columns;
                    // the code and question titles fail to parse and are skipped.
                    if (Int32.TryParse(str, out point))
                    {
                        // If two answers of a question have the same text, the later column's
                        // point wins.
                        if (ret.ContainsKey(key))
                        {
                            ret.Remove(key);
                        }
                        ret.Add(key, point);
                    }
                }

                return ret;
            }

            /// <summary>
            /// Q1～Q12の合計値とある一つの種目がテスト実施可能かを返す（
            /// </summary>
            /// <param name="HSdic"></param>
            /// <param name="HSevent"></param>
            /// <returns></returns>

            public static able Eventable(Dictionary<Int32, Int32> HSdic, String HSevent)
            {
                // Evaluates the rules in a fixed order: a none_able result is never downgraded to
                // caution by a later rule, while a later caution rule replaces an earlier caution
                // message.
                able at = new able();

                // Default verdict when no rule matches, including when no answers are given.
                at.isable_set(isable.able);


                // Answer keys are question codes from qcodeTOquestion and values are points from
                // answerTOpoint; a point of 1 is the lowest answer of that question.
                if (HSdic != null && HSdic.ContainsKey(1) && HSdic[1] == 1 ||
                    HSdic.ContainsKey(5) && HSdic[5] == 1 ||
                    HSdic.ContainsKey(6) && HSdic[6] == 1)
                {
                    // These three events are ruled out outright by a lowest answer to question 1,
                    // 5 or 6; every other event only gets a caution.
                    if (HSevent.Equals(SIX_WALK) ||
                        HSevent.Equals(TEN_WALK) ||
                        HSevent.Equals(EYE_STAND_UP))
                    {
                        at.isable_set(isable.none_able);
                    }
                    else if (at.isable_get() != isable.none_able)
                    {
                        // Reached only for events other than the three above, so the verdict
                        // cannot already be none_able here.
                        at.isable_set(isable.caution);
                        at.caution_set("慎重な検討を要する");
                    }
                }

                // Applies only when questions 1 and 5 are both answered and neither got the lowest
                // point, and then only if question 3 or 4 got the lowest point.
                if (HSdic != null && HSdic.ContainsKey(1) && HSdic[1] != 1 &&
                    HSdic.ContainsKey(5) && HSdic[5] != 1)
                {
                    if (HSdic != null && HSdic.ContainsKey(3) && HSdic[3] == 1 ||
                    HSdic.ContainsKey(4) && HSdic[4] == 1)
                    {
                        if (HSevent.Equals(SIX_WALK) ||
                            HSevent.Equals(TEN_WALK))
                            //a3またはa4のどちらかでもはいのばあいは、
                            //ひかえている、シックスワークテン　ワークは　
                            //慎重な検討をようするけど、

                            //こうして、
                            // シックス　ワーク　だけは特別に『特に慎重な
                            // 検討をようする』とくべつにしんちょうなけんとをようする。
                            //を出す
                        {
                            // The caution is set only if the event has not already been ruled out,
                            // keeping the earlier none_able.
                            if (at.isable_get() != isable.none_able)
                            {
                                at.isable_set(isable.caution);
                                // The six-minute walk gets the stronger caution text; the 10 m
                                // obstacle walk gets the ordinary one.
                                if (HSevent.Equals(SIX_WALK))
                                {
                                    at.caution_set("特に慎重な検討を要する");
                                }
                                else
                                {
                                    at.caution_set("慎重な検討を要する");
                                }
                            }
                        }
                    }

                }

                // Both question 10 and question 12 at the lowest point rule out the sit-up event,
                // whatever the earlier rules set.
                if (HSdic != null && HSdic.ContainsKey(10) && HSdic[10] == 1 &&
                    HSdic.ContainsKey(12) && HSdic[12] == 1 && HSevent.Equals(JOUTAI))
                {
                    at.isable_set(isable.none_able);
                }


                if (HSdic != null && HSdic.ContainsKey(2) && HSdic[2] == 3 && HSdic.ContainsKey(12))
                {
                    Int32 int12 = HSdic[12];//上体起こし
                }


                // With no answers there is nothing to total, so the verdict from the rules above
                // is returned as is.
                if (HSdic.Count == 0)
                {
                    return at;
                }

                // Keys are copied to an array so the total can be built by indexing back into the
                // dictionary.
                Int32[] arr = new Int32[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(arr, 0);

                // Total of all answer points; with all twelve questions answered on a 1–3 scale it
                // runs from 12 to 36, e.g. eleven answers of 2 and one of 1 give 23.
                Int32 sum = 0;
                for (int i = 0; i < arr.Length; i++)
                {
                    sum += HSdic[arr[i]];
                }

                //✹※ハイリスク判定（一つでも満たしている場合に該当）
                if (sum <= 12)
                {
                    // A total of 12 or less means, with a full answer set, every answer was the
                    // lowest; the four demanding events are then ruled out.
                    if (HSevent.Equals(SIX_WALK) ||
                        HSevent.Equals(JOUTAI) ||
                        HSevent.Equals(EYE_STAND_UP) ||
                        HSevent.Equals(TEN_WALK))
                    {
                        at.isable_set(isable.none_able);
                    }

                }
                else if (sum < 24 && sum != 24)
                {
                    // Totals from 13 to 23: the four demanding events get a caution pointing at
                    // questions 1, 5 and 6, and all other events get a caution about the person's
                    // condition.
                    if (
                         HSevent.Equals(SIX_WALK) ||
                         HSevent.Equals(JOUTAI) ||
                         HSevent.Equals(EYE_STAND_UP) ||
                         HSevent.Equals(TEN_WALK))
                    {
                        // Existing none_able verdicts from the question-specific rules are kept.
                        if (at.isable_get() != isable.none_able)
                        {
                            at.isable_set(isable.caution);
                            at.caution_set("慎重な検討を要する。Ｑ１・５・６の回答に注意されたい。");
                        }
                    }
                    else
                    {
                        if (at.isable_get() != isable.none_able)
                        {
                            at.isable_set(isable.caution);
                            at.caution_set("被測定者の状態により、慎重な検討を要する。");
                        }
                    }
                }
                else if (
                    HSdic != null && HSdic.ContainsKey(1) && HSdic[1] == 1 ||
                    HSdic.ContainsKey(3) && HSdic[3] == 1 ||
                    HSdic.ContainsKey(4) && HSdic[4] == 1 ||
                    HSdic.ContainsKey(5) && HSdic[5] == 1 ||
                    HSdic.ContainsKey(6) && HSdic[6] == 1)
                {
                    // Totals of 24 or more still get a caution for any event when a lowest answer
                    // appears on question 1, 3, 4, 5 or 6.
                    if (at.isable_get() != isable.none_able)
                    {
                        at.isable_set(isable.caution);
                        at.caution_set("慎重な検討を要する");
                    }
                }

                // The caller reads the verdict with isable_get and, for caution, the message set
                // last.
                return at;

            }

        }


        /// <summary>
        /// Event master: a default CSV text plus readers that turn a loaded textbag of that layout
        /// into per-event dictionaries keyed by event name.
        /// </summary>
        public class EVENTS
        {
            /// <summary>
            /// LDバックアップフォルダ名
            /// </summary>
            public const String FOLDER = "NEWTR_EVENTS";
            /// <summary>
            /// LDファイル
            /// </summary>
            public const String FILE = "events.csv";
            /// <summary>
            /// ヘッダROW
            /// </summary>
            public const Int32 TITLEROW = 0;
            /// <summary>
            /// データの開始行
            /// </summary>
            public const Int32 STARTROW = 1;
            /// <summary>
            /// キーの列
            /// </summary>
            public const Int32 KEYCOLUMN = 0;


            /// <summary>
            /// 行の区切り文字列
            /// </summary>
            public const String ROWKUGIRI = "\r\n";
            /// <summary>
            /// 列の区切り文字列
            /// </summary>
            public const String COLUMNKUGIRI = ",";
            /// <summary>
            /// セル内の区切り文字を置き換えた部分を囲む文字列
            /// </summary>
            public const String OUTKUGIRI = "*";
            /// <summary>
            /// 置き換えた文字コードの区切り文字列
            /// </summary>
            public const String OUTKUGIRI2 = "=";


            /// <summary>
            /// Header titles of the event table; the readers fetch cells by these titles, so they
            /// must match the header row in DEFAULT.
            /// </summary>
            public const String T_EVENTS = "種目名";
            public const String T_TANI = "単位";
            public const String T_URL = "参考資料";
            public const String T_INPUT = "入力欄";
            public const String T_TEXT = "採用する記録";
            public const String T_DISTANCE = "距離";

            /// <summary>
            /// Decimal-point string handed to item_double when reading the distance column.
            /// </summary>
            public const String POINT = ".";





            /// <summary>
            /// Builds the default event table as CRLF-joined rows; the first header cell is empty
            /// because column 0 holds the numeric key.
            /// </summary>
            public static String DEFAULT()
            {

                List<String> list = new List<String>();
                list.Add(",種目名,単位,参考資料,入力欄,採用する記録,距離");
                // The input-field cell starts with its own separator character (";") followed by
                // the labels it separates; eventsTOinput relies on that first character.
                list.Add("1,握力,kg,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;右１回目;左１回目;右２回目;左２回目,左右の良いほうの記録を平均し、kg未満を四捨五入する。,");
                list.Add("2,上体起こし,回,https://www.mext.go.jp/a_menu/sports/stamina/05030101/002.pdf,;１回目,,");
                list.Add("3,長座体前屈,cm,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目;２回目,良いほうの記録。[cm]単位で測定し、[cm]未満を切り捨てる。,");
                list.Add("4,反復横とび,点,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目;２回目,良いほうの記録,");
                list.Add("5,20mシャトルラン,折り返し数,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目,,");
                list.Add("6,持久走(1500m),秒,https://www.mext.go.jp/a_menu/sports/stamina/05030101/002.pdf,;１回目,秒単位。秒未満を切り上げる。,1500");
                list.Add("7,持久走(1000m),秒,https://www.mext.go.jp/a_menu/sports/stamina/05030101/002.pdf,;１回目,秒単位。秒未満を切り上げる。,1000");
                list.Add("8,急歩(1500m),秒,https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295079_03.pdf,;１回目,秒単位。秒未満を切り上げる。,1500");
                list.Add("9,急歩(1000m),秒,https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295079_03.pdf,;１回目,秒単位。秒未満を切り上げる。,1000");
                list.Add("10,50m走,秒,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目,実施は１回。0.1秒単位とし、0.1秒未満を切り上げる。,50");
                list.Add("11,立ち幅とび,cm,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目;２回目,良いほうの記録。[cm]単位で測定し、[cm]未満を切り捨てる。,");
                list.Add("12,ソフトボール投げ,m,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目;２回目,良いほうの記録。[m]単位で測定し、[m]未満を切り捨てる。,");
                list.Add("13,ハンドボール投げ,m,https://www.mext.go.jp/a_menu/sports/stamina/05030101/001.pdf,;１回目;２回目,良いほうの記録。[m]単位で測定し、[m]未満を切り捨てる。,");
                list.Add("14,開眼片足立ち,秒,https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295079_04.pdf,;１回目;２回目,良いほうの記録。秒単位で測定し、秒未満を切り捨てる。（最長１２０秒で打ち切る。１回目が１２０秒以上の場合、２回目を実施しない）,");
                list.Add("15,10m障害物歩行,秒,https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295079_04.pdf,;１回目;２回目,良いほうの記録。0.1秒単位とし、0.1秒未満を切り上げる。,10");
                list.Add("16,6分間歩行,m,https://www.mext.go.jp/component/a_menu/sports/detail/__icsFiles/afieldfile/2010/07/30/1295079_04.pdf,;１回目,５ｍ単位の記録。５ｍ未満を切り捨てる。,");

                // Rows are joined with ROWKUGIRI so that a reader splitting on the same constant
                // gets back one row per event.
                return String.Join(ROWKUGIRI, list.ToArray());
            }

            /// <summary>
            /// Only events whose distance cell gives a number are included; e.g. the 1500 m run
            /// maps to 1500 while events with an empty distance cell are left out if the read
            /// returns the NaN default.
            /// </summary>
            public static Dictionary<String, Double> eventsTOdistance(textbag HSobj)
            {
                int[] arr = HSobj.keys();
         
                Dictionary<String, Double> ret = new Dictionary<string, double>();
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    try
                    {
                        // A repeated event name overwrites the earlier entry, so the last key in
                        // textbag order wins.
                        String eventsname = HSobj.item(arr[i], T_EVENTS, "");
                        Double distance = HSobj.item_double(arr[i], T_DISTANCE, POINT, Double.NaN);

                        // NaN is the default passed to item_double, so it marks a missing or
                        // unreadable distance.
                        if (!Double.IsNaN(distance))
                        {
                            // Any exception for one row is swallowed and that row is skipped; the
                            // others are still read.
                            ret[eventsname] = distance;
                        }

                    }
                    catch
                    {

                    }
                }
                return ret;
            }

            /// <summary>
            /// Maps event name to unit; rows with an empty name or an empty unit are left out.
            /// </summary>
            public static Dictionary<String, String> eventsTOtani(textbag HSobj)
            {

                int[] arr = HSobj.keys();

                Dictionary<String, String> ret = new Dictionary<string, string>();
                for (int i = 0; i <= arr.Length - 1; i++)
                {

                    try
                    {

                        String eventsname = HSobj.item(arr[i], T_EVENTS, "");
                        String tani = HSobj.item(arr[i], T_TANI, "");

                        if (eventsname != null && eventsname.Length != 0
                             && tani != null && tani.Length != 0)
                        {
                            ret[eventsname] = tani;
                        }
                    }
                    catch
                    {

                    }
                }
                return ret;
            }



            /// <summary>
            /// Maps event name to its input-field labels, e.g. ";１回目;２回目" becomes the two labels
            /// "１回目" and "２回目".
            /// </summary>
            public static Dictionary<String, String[]> eventsTOinput(textbag HSobj)
            {
                int[] arr = HSobj.keys();

                Dictionary<String, String[]> ret = new Dictionary<string, string[]>();
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    try
                    {

                        String eventsname = HSobj.item(arr[i], T_EVENTS, "");
                        String input = HSobj.item(arr[i], T_INPUT, "");

                        // The first character is the separator and the rest is split on it. An
                        // empty cell makes Substring throw, so that row is skipped by the catch
                        // below.
                        String[] detailarr = input.Substring(1).Split(input.Substring(0, 1).ToCharArray());
                        // Rows with an empty event name are left out even when their input cell
                        // parsed.
                        if (eventsname != null && eventsname.Length != 0)
                        {

                            ret[eventsname] = detailarr;
                        }
                    }
                    catch
                    {

                    }
                }
                return ret;
            }

            /// <summary>
            /// Maps event name to its record rule text; events whose rule cell is empty, such as
            /// the sit-up, are not in the result.
            /// </summary>
            public static Dictionary<String, String> eventsTOtext(textbag HSobj)
            {

                int[] arr = HSobj.keys();

                Dictionary<String, String> ret = new Dictionary<string, string>();
                for (int i = 0; i <= arr.Length - 1; i++)
                {

                    try
                    {

                        String eventsname = HSobj.item(arr[i], T_EVENTS, "");
                        String text = HSobj.item(arr[i], T_TEXT, "");

                        if (eventsname != null && eventsname.Length != 0
                             && text != null && text.Length != 0)
                        {
                            ret[eventsname] = text;
                        }
                    }
                    catch
                    {

                    }
                }
                return ret;
            }



        }



        /// <summary>
        /// Norms table: sample count, mean and standard deviation per age band, event and sex, with
        /// lookups that read its "event|unit|sex|kind|" column titles.
        /// </summary>
        public class DATA
        {
            /// <summary>
            /// LDバックアップフォルダ名
            /// </summary>
            public const String FOLDER = "NEWTR";
            /// <summary>
            /// LDファイル
            /// </summary>
            public const String FILE = "NEWTR_From2020.csv";
            /// <summary>
            /// ヘッダROW
            /// </summary>
            public const Int32 TITLEROW = 0;
            /// <summary>
            /// Title of the age-band column; its cells are a single age such as "6" or a range such
            /// as "20-24".
            /// </summary>
            private const String T_AGE = "年代";
            /// <summary>
            /// データの開始行
            /// </summary>
            public const Int32 STARTROW = 1;
            /// <summary>
            /// キーの列
            /// </summary>
            public const Int32 KEYCOLUMN = 0;


            /// <summary>
            /// 行の区切り文字列
            /// </summary>
            public const String ROWKUGIRI = "\r\n";
            /// <summary>
            /// 列の区切り文字列
            /// </summary>
            public const String COLUMNKUGIRI = ",";
            /// <summary>
            /// セル内の区切り文字を置き換えた部分を囲む文字列
            /// </summary>
            public const String OUTKUGIRI = ";";
            /// <summary>
            /// 置き換えた文字コードの区切り文字列
            /// </summary>
            public const string OUTKUGIRI2 = "=";
            /// <summary>
            /// 年種目名|単位|性別|属性|
            /// </summary>
            private const string TITLEROW_KGR = "|";
            /// <summary>
            /// Part positions inside a split column title, e.g. "握力|kg|だん性|平均値|" splits into event,
            /// unit, sex and value kind at these indexes.
            /// </summary>
            private const int TITLEROW_EVENTS = 0;
            private const int TITLEROW_TANI = 1;
            private const int TITLEROW_SEX = 2;
            private const int TITLEROW_ATAIKIND = 3;
            private const int TITLEROW_COUNT = 4;
            /// <summary>
            /// Value-kind names as written in the column titles; the lookups match them exactly.
            /// </summary>
            private const String TITLEROW_ATAIKIND_COUNT = "標本数";
            private const String TITLEROW_ATAIKIND_AVERAGE = "平均値";
            private const String TITLEROW_ATAIKIND_STANDARDDEVIATION = "標準偏差";



            /// <summary>
            /// Decimal-point string passed to item_double for every numeric cell of this table.
            /// </summary>
            private const String POINT = ".";




            /// <summary>
            /// Builds the default norms table as CRLF-joined rows: key, age band and source come
            /// first, then three columns (count, mean, standard deviation) for each event and sex.
            /// </summary>
            public static String DEFAULT()
            {

                List<String> list = new List<String>();
                // Each numeric column title ends with the separator, so titleTOarr takes the
                // separator from the last character and drops it before splitting.
                list.Add(",年代,出典,握力|kg|だん性|標本数|,握力|kg|だん性|平均値|,握力|kg|だん性|標準偏差|,握力|kg|女性|標本数|,握力|kg|女性|平均値|,握力|kg|女性|標準偏差|,上体起こし|回|だん性|標本数|,上体起こし|回|だん性|平均値|,上体起こし|回|だん性|標準偏差|,上体起こし|回|女性|標本数|,上体起こし|回|女性|平均値|,上体起こし|回|女性|標準偏差|,長座体前屈|cm|だん性|標本数|,長座体前屈|cm|だん性|平均値|,長座体前屈|cm|だん性|標準偏差|,長座体前屈|cm|女性|標本数|,長座体前屈|cm|女性|平均値|,長座体前屈|cm|女性|標準偏差|,反復横とび|点|だん性|標本数|,反復横とび|点|だん性|平均値|,反復横とび|点|だん性|標準偏差|,反復横とび|点|女性|標本数|,反復横とび|点|女性|平均値|,反復横とび|点|女性|標準偏差|,20mシャトルラン|折り返し数|だん性|標本数|,20mシャトルラン|折り返し数|だん性|平均値|,20mシャトルラン|折り返し数|だん性|標準偏差|,20mシャトルラン|折り返し数|女性|標本数|,20mシャトルラン|折り返し数|女性|平均値|,20mシャトルラン|折り返し数|女性|標準偏差|,持久走(1500m)|秒|だん性|標本数|,持久走(1500m)|秒|だん性|平均値|,持久走(1500m)|秒|だん性|標準偏差|,持久走(1000m)|秒|女性|標本数|,持久走(1000m)|秒|女性|平均値|,持久走(1000m)|秒|女性|標準偏差|,急歩(1500m)|秒|だん性|標本数|,急歩(1500m)|秒|だん性|平均値|,急歩(1500m)|秒|だん性|標準偏差|,急歩(1000m)|秒|女性|標本数|,急歩(1000m)|秒|女性|平均値|,急歩(1000m)|秒|女性|標準偏差|,50m走|秒|だん性|標本数|,50m走|秒|だん性|平均値|,50m走|秒|だん性|標準偏差|,50m走|秒|女性|標本数|,50m走|秒|女性|平均値|,50m走|秒|女性|標準偏差|,立ち幅とび|cm|だん性|標本数|,立ち幅とび|cm|だん性|平均値|,立ち幅とび|cm|だん性|標準偏差|,立ち幅とび|cm|女性|標本数|,立ち幅とび|cm|女性|平均値|,立ち幅とび|cm|女性|標準偏差|,ソフトボール投げ|m|だん性|標本数|,ソフトボール投げ|m|だん性|平均値|,ソフトボール投げ|m|だん性|標準偏差|,ソフトボール投げ|m|女性|標本数|,ソフトボール投げ|m|女性|平均値|,ソフトボール投げ|m|女性|標準偏差|,ハンドボール投げ|m|だん性|標本数|,ハンドボール投げ|m|だん性|平均値|,ハンドボール投げ|m|だん性|標準偏差|,ハンドボール投げ|m|女性|標本数|,ハンドボール投げ|m|女性|平均値|,ハンドボール投げ|m|女性|標準偏差|,開眼片足立ち|秒|だん性|標本数|,開眼片足立ち|秒|だん性|平均値|,開眼片足立ち|秒|だん性|標準偏差|,開眼片足立ち|秒|女性|標本数|,開眼片足立ち|秒|女性|平均値|,開眼片足立ち|秒|女性|標準偏差|,10m障害物歩行|秒|だん性|標本数|,10m障害物歩行|秒|だん性|平均値|,10m障害物歩行|秒|だん性|標準偏差|,10m障害物歩行|秒|女性|標本数|,10m障害物歩行|秒|女性|平均値|,10m障害物歩行|秒|女性|標準偏差|,6分間歩行|m|だん性|標本数|,6分間歩行|m|だん性|平均値|,6分間歩行|m|だん性|標準偏差|,6分間歩行|m|女性|標本数|,6分間歩行|m|女性|平均値|,6分間歩行|m|女性|標準偏差|");
                // Cells with "…" have no figure for that age band; the ages where an event has
                // numbers differ, e.g. the six-minute walk only has figures in the bands from 65
                // up.
                list.Add(@"100,6,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1125,9.44,2.21,1117,8.75,2.03,1126,12.06,5.22,1122,11.47,5.32,1117,25.85,6.46,1114,28.41,6.74,1119,28.13,5.34,1110,27.51,4.54,1113,19.22,9.71,1108,16.37,6.67,…,…,…,…,…,…,…,…,…,…,…,…,1109,11.51,1.04,1110,11.76,0.98,1124,114.36,17.82,1117,107.41,16.28,1119,8.67,3.28,1112,5.8,1.88,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"101,7,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1120,11.18,2.4,1121,10.44,2.22,1122,14.69,5.79,1117,13.77,5.22,1117,27.68,6.67,1120,30.78,6.71,1110,32.2,6.4,1113,31.15,5.53,1122,28.69,14.27,1121,22.73,10.08,…,…,…,…,…,…,…,…,…,…,…,…,1112,10.65,0.9,1117,10.99,0.87,1125,126.34,17.72,1125,117.82,16.53,1122,12.26,4.87,1114,7.58,2.38,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"102,8,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1119,12.8,2.74,1115,12.07,2.57,1122,16.68,5.96,1115,15.76,5.43,1123,30.07,7.16,1117,32.75,7.22,1120,36.26,7.5,1110,35.03,6.81,1126,38.52,17.57,1117,29.23,13,…,…,…,…,…,…,…,…,…,…,…,…,1113,10.01,0.84,1117,10.38,0.82,1120,136.25,17.42,1121,127.59,17.31,1121,15.89,5.95,1117,9.83,3.23,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"103,9,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1120,14.64,2.96,1121,13.99,2.9,1107,18.52,5.48,1115,17.97,5.24,1123,31.08,7.14,1125,34.99,7.41,1115,39.66,7.32,1113,37.95,6.68,1126,48,19.91,1120,38.49,15.7,…,…,…,…,…,…,…,…,…,…,…,…,1118,9.61,0.81,1118,9.88,0.77,1124,145.26,18.62,1122,138.89,18.77,1126,20.32,7.21,1113,12.06,3.79,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"104,10,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1108,16.6,3.56,1115,16.36,3.63,1109,20.61,5.48,1111,19.39,5.06,1114,33.78,7.34,1117,37.95,7.93,1116,43.98,6.92,1116,41.95,6.62,1126,57.48,20.99,1122,45.59,17.43,…,…,…,…,…,…,…,…,…,…,…,…,1117,9.21,0.77,1114,9.45,0.71,1122,153.72,18.86,1121,148.01,19.4,1126,23.54,8.08,1115,14.43,4.76,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"105,11,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1115,19.7,4.27,1125,19.37,4.28,1106,22.98,5.36,1112,21.1,5.12,1111,35.49,8.17,1115,40.71,8.23,1118,46.7,6.28,1120,43.88,6.27,1123,65.5,21.82,1124,50.47,18.92,…,…,…,…,…,…,…,…,…,…,…,…,1114,8.79,0.74,1113,9.16,0.75,1122,166.55,19.94,1127,156.41,21.52,1122,27.21,8.72,1113,16.47,5.41,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"106,12,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1382,23.94,6.03,1381,21.85,4.52,1372,24.63,5.59,1383,21.34,5.41,1382,39.97,9.68,1376,44.14,9.74,1392,50.32,6.53,1385,46.02,5.67,888,74.94,23.39,879,55.09,19.11,508,413.25,55.1,516,289.26,38.31,…,…,…,…,…,…,1391,8.42,0.78,1395,8.96,0.72,1396,182.01,23.48,1399,166.26,21.82,…,…,…,…,…,…,1402,18.64,4.92,1400,12.17,3.69,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"107,13,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1388,30.39,7.27,1383,24.32,4.35,1380,28.26,5.73,1385,24.43,5.45,1384,45.31,10.43,1392,47.39,9.45,1401,53.36,7.08,1391,47.88,6.03,889,90.85,24.51,863,62.03,21.22,511,372.54,44.92,536,279.35,40.98,…,…,…,…,…,…,1391,7.82,0.66,1387,8.66,0.7,1396,199.73,23.48,1397,172.26,22.73,…,…,…,…,…,…,1404,21.55,5.49,1400,13.65,4.21,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"108,14,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1394,34.81,7.25,1384,25.71,4.41,1396,30.35,5.65,1386,25.21,5.67,1397,47.89,10.38,1386,48.66,9.86,1394,56.54,6.79,1385,48.75,6.02,899,98.77,22.39,902,62.59,21.65,494,362.84,43.34,496,279.46,38.02,…,…,…,…,…,…,1385,7.45,0.58,1393,8.62,0.75,1403,213.34,22.82,1402,174.94,22.6,…,…,…,…,…,…,1395,24.01,5.74,1401,14.54,4.44,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"109,15,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1419,37.82,7.04,1413,25.59,4.65,1421,29.37,5.99,1420,23.23,5.88,1422,47.41,10.93,1427,47.37,9.76,1403,55.69,6.71,1421,47.57,6.12,859,85.93,26.68,875,50.8,20.79,548,374.94,50.2,545,297.79,44.09,…,…,…,…,…,…,1394,7.4,0.54,1411,8.88,0.77,1407,220.63,21.96,1422,172.3,22.79,…,…,…,…,…,…,1405,24.81,5.74,1429,14.35,4.47,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"110,16,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1436,39.98,7.2,1423,26.35,4.63,1429,31.1,6.38,1414,24.02,6.04,1430,49.78,10.77,1418,47.85,10.08,1411,57.3,6.94,1431,47.99,6.68,850,91.69,28.3,849,52.66,22.58,558,356.31,51.5,579,297.46,51.38,…,…,…,…,…,…,1389,7.27,0.57,1424,8.88,0.95,1407,223.85,22.44,1431,172.91,24.9,…,…,…,…,…,…,1415,25.61,6.23,1429,14.66,4.63,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"111,17,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1418,41.54,7.67,1424,26.76,4.81,1422,31.71,6.51,1432,24.33,6.59,1426,50.41,11.47,1434,48.43,10.35,1426,58.68,7.16,1435,48.21,6.84,857,94.62,28.11,850,53.09,22.85,571,354.26,48.8,580,298.33,55.22,…,…,…,…,…,…,1410,7.13,0.56,1429,8.91,1.03,1424,231.38,21.95,1434,174.31,25.28,…,…,…,…,…,…,1436,27.23,6.35,1431,15.09,4.75,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"112,18,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),928,41.33,6.76,1014,26.27,4.56,914,30.39,6.15,1011,23.66,6.35,932,48.66,10.43,1014,48.16,9.62,1042,58.04,6.76,1033,47.89,7.33,710,81.58,27.4,851,46.99,19.75,345,384.34,59.47,175,315.66,47.25,…,…,…,…,…,…,1041,7.34,0.59,1031,9.16,1.06,1050,229.9,22.91,1034,168.59,23.94,…,…,…,…,…,…,1057,25.98,6.12,1033,14.02,4.12,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"113,19,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),752,41.69,6.6,674,26.11,4.67,747,30.62,5.68,673,24.52,5.42,752,48.46,10.95,678,48.62,9.37,776,57.77,6.13,700,47.97,6.59,469,79.31,24.33,512,47.51,17.51,312,391.69,53.5,185,313.92,44.05,…,…,…,…,…,…,769,7.34,0.53,692,9.07,0.82,776,231.31,21.82,705,169.9,22.95,…,…,…,…,…,…,782,26.21,6.08,696,14.3,3.96,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"114,20-24,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1329,45.97,7.1,1085,28.12,4.57,1330,29.66,5.58,1078,21.67,5.72,1340,45.41,10.08,1081,45.69,9.28,1354,55.51,7.93,1059,45.72,6.43,1117,72.40734109,25.37439478,838,38.43675418,15.59156666,…,…,…,…,…,…,222,676.53,85.53,199,520.15,50.43,…,…,…,…,…,…,1352,227.66,24.29,1068,168.59,21.47,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"115,25-29,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1397,46.56,6.77,1039,27.87,4.9,1393,27.88,5.52,1028,20.02,5.33,1398,44.55,10,1038,44.53,9.11,1364,54.07,6.86,1118,44.53,6.4,1105,65.98642534,23.44927451,879,35.13993174,14.60512081,…,…,…,…,…,…,224,685.67,89.75,201,533.72,55.67,…,…,…,…,…,…,1377,222.36,24.53,1135,163.37,21.93,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"116,30-34,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1364,47.14,7.25,1138,28.72,4.7,1341,26.52,5.56,1128,18.04,5.38,1363,43.31,10.19,1139,43.42,9.19,1372,51.19,7.12,1188,42.38,6.3,1096,59.5,22.92202387,912,30.67434211,13.27006815,…,…,…,…,…,…,225,699.07,96.75,217,531.46,55.1,…,…,…,…,…,…,1376,217.44,23.54,1225,158.71,21.79,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"117,35-39,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1526,47.05,7.14,1484,29.02,4.77,1502,25.04,5.39,1459,16.94,4.97,1531,40.99,10.52,1477,42.3,9.24,1509,49.48,6.56,1499,41.82,5.66,1198,55.28088481,22.61020042,1151,27.90008688,11.90138867,…,…,…,…,…,…,237,709.7,87.69,247,526.78,55.69,…,…,…,…,…,…,1540,210.87,22.78,1531,156.62,21.33,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"118,40-44,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1709,46.48,6.71,1642,28.98,4.47,1693,23.55,5.24,1585,16.56,4.83,1719,40.35,10.09,1645,41.85,9.11,1630,48.2,6.3,1612,41.59,5.6,1296,49.96759259,21.60939019,1196,26.63963211,12.23403858,…,…,…,…,…,…,266,715.58,88.7,309,532.14,61.09,…,…,…,…,…,…,1668,204.91,22.63,1666,152.83,21.15,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"119,45-49,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1515,46.37,6.55,1451,28.89,4.47,1496,22.69,5.48,1418,16,5.18,1511,39.9,10.16,1444,42.19,9.13,1409,46.99,6.33,1341,41.15,5.87,1089,46.1046832,20.24196614,989,25.70273003,12.05405347,…,…,…,…,…,…,266,725.28,87.61,292,533.1,55.76,…,…,…,…,…,…,1428,200.01,21.5,1383,151.14,20.89,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"120,50-54,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1301,45.61,6.46,1276,27.94,4.33,1294,21.74,5.45,1273,15.07,5.82,1304,39.23,10.26,1272,42.09,8.82,1240,45.4,6.71,1211,39.21,6.48,951,40.7276551,18.72489091,881,23.68444949,11.14920895,…,…,…,…,…,…,247,733.26,85.46,281,541.07,68.21,…,…,…,…,…,…,1255,194.25,20.7,1237,145.48,21.36,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"121,55-59,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1103,44.48,6.12,1141,27.16,4.07,1100,20.66,5.23,1134,13.59,5.83,1105,38.98,9.57,1143,42.33,8.04,1210,43.58,6.41,1211,38.21,6.14,895,34.70502793,15.73714906,857,20.084014,9.118505306,…,…,…,…,…,…,260,746.65,92.79,291,542.67,61.56,…,…,…,…,…,…,1219,186.42,21.5,1228,139.38,21.38,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"122,60-64,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),1179,43.16,6,1311,26.52,3.96,1169,18.79,5.53,1293,12.26,6,1178,37.89,9.31,1309,41.81,8.22,1280,40.81,6.98,1352,35.71,6.78,938,29.39232409,14.12467828,910,16.59120879,7.416119101,…,…,…,…,…,…,275,754.9,87.21,353,554.97,65.62,…,…,…,…,…,…,1292,177.16,22.84,1358,130.34,21.61,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…");
                list.Add(@"123,65-69,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),926,39.68,6.04,926,25.21,3.88,932,15.88,6.14,920,9.88,6.06,930,36.67,9.96,929,40.69,8.99,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,939,87.68,39.95,932,89.64,39.08,910,6.27,1.35,906,7.05,1.33,900,629.17,90.07,885,593.57,70.94");
                list.Add(@"124,70-74,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),931,37.83,5.55,927,23.88,3.9,920,13.7,6.12,911,8.57,6.03,923,35.77,10.57,931,39.67,8.89,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,935,75.29,43.32,894,74.36,42.92,910,6.65,1.42,865,7.6,1.41,894,606.54,93.63,846,563.99,78.56");
                list.Add(@"125,75-79,統計で見る日本(https://www.e-stat.go.jp/stat-search/files?page=1&layout=datalist&toukei=00402102&tstat=000001088875&cycle=0&tclass1=000001107355),926,35.32,5.69,927,22.62,3.88,914,11.52,6.44,891,7.26,6.02,931,34.85,10.84,932,38.89,9.02,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,…,921,58.4,43.12,918,58.36,43,891,7.21,1.64,885,8.17,1.67,868,581.98,84.08,855,534.31,86.88");
                // Rows are joined with ROWKUGIRI; a reader must split rows on the same constant.
                return String.Join(ROWKUGIRI, list.ToArray());
            }

            /// <summary>
            /// Collects the event part of every title that contains the separator, then removes
            /// repeats through GENERIC.STRING.distinct.
            /// </summary>
            public static List<String> events(textbag HSbag)
            {
                String[] titles = HSbag.titles();

                List<String> ret = new List<string>();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    try
                    {
                        // Titles without the separator, such as the key, age-band and source
                        // columns, are skipped.
                        if (titles[i] != null && titles[i].IndexOf(TITLEROW_KGR) != -1)
                        {
                            String[] arr = titles[i].Split(TITLEROW_KGR.ToCharArray());

                            ret.Add(arr[TITLEROW_EVENTS]);
                        }
                    }
                    catch
                    {

                    }
                }

                // Each event occurs once per sex and kind in the header, so removing repeats is
                // needed to give one entry per event.
                return GENERIC.STRING.distinct(ret);
            }

            /// <summary>
            /// Same scan as events, but collects the sex part of each title, giving the distinct
            /// sex labels used in the header.
            /// </summary>
            public static List<String> zokusei(textbag HSbag)
            {
                String[] titles = HSbag.titles();

                List<String> ret = new List<string>();
                for (int i = 0; i <= titles.Length - 1; i++)
                {
                    try
                    {
                        if (titles[i] != null && titles[i].IndexOf(TITLEROW_KGR) != -1)
                        {
                            String[] arr = titles[i].Split(TITLEROW_KGR.ToCharArray());
                            ret.Add(arr[TITLEROW_SEX]);
                        }
                    }
                    catch
                    {

                    }
                }

                return GENERIC.STRING.distinct(ret);
            }


            /// <summary>
            /// Returns age to value for one event, sex and kind, one entry per single year of age,
            /// covering the first unbroken run of ages that have a number.
            /// </summary>
            private static Dictionary<Int32, Double> dic_ageTOdata(textbag HSbag, String events, String sex, String ataikind, Dictionary<Int32, Double> err)
            {
                Dictionary <Int32, Double > ret = new Dictionary<int, double>();

                try
                {

                    int[] arr = HSbag.keys();
                    int maxage = 0;
                    // The oldest age covered by any row is the loop's upper bound; rows whose age
                    // cell is empty or unparsable contribute 0.
                    for (int j = 0; j <= arr.Length - 1; j++) maxage = Math.Max(maxage, inner.keyTOage(HSbag, arr[j], false, 0));

                    bool breakflg = false;
                    // Each year is mapped to its band row, so all ages in "20-24" (20 to 24) get
                    // the same value from row 114.
                    for (int i = 0; i <= maxage; i++)
                    {
                        try
                        {
                            // Ages with no matching band give Int32.MinValue as the key, and the
                            // read then falls back to the NaN default or throws into the inner
                            // catch.
                            int key = inner.ageTOkey(HSbag, i, Int32.MinValue);
                            String column = inner.EventsSexKindTOcolumn(HSbag, events, sex, ataikind, "");
                            // The column name is rebuilt each pass from the same arguments, so it
                            // is the same every iteration.
                            Double point = HSbag.item_double(key, column, POINT, Double.NaN);

                            // Leading ages without a value are skipped until the first number is
                            // found; after that the flag marks that the run has started.
                            if (!Double.IsNaN(point))
                            {
                                breakflg = true;
                                ret.Add(i, point);
                            }
                            else if (breakflg)
                            {
                                // The first gap after the run ends the result, e.g. the male
                                // shuttle-run figures stop at 19 because the 20-24 band has "…".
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
                    // Any failure outside the per-age loop returns the caller's err dictionary
                    // unchanged.
                    return err;
                }
            }

            /// <summary>
            /// dicintdouble年齢と平均値の辞書を返す
            /// </summary>
            /// <param name="HSbag"></param>
            /// <param name="events"></param>
            /// <param name="sex"></param>
            /// <param name="err"></param>
            /// <returns></returns>
            public static Dictionary<Int32, Double> dic_ageTOaverage(textbag HSbag, String events, String sex, Dictionary<Int32, Double> err)
            {
                // Average-only view of dic_ageTOdata; the result holds one entry per single year
                // inside the first unbroken run of ages.
                return dic_ageTOdata(HSbag, events, sex, TITLEROW_ATAIKIND_AVERAGE, err);

            }

            /// <summary>
            /// Reads one cell for a given age: the mean when isaverage is set, otherwise the
            /// standard deviation when isstandarddeviation is set; isaverage takes precedence if
            /// both are set.
            /// </summary>
            private static Double ageANDeventsTOataikind(textbag HSbag, String events, String sex, Int32 age, Double err,bool isaverage, bool isstandarddeviation)
            {
                try
                {

                    // An age outside every band, e.g. 5 in the default table, has no row and
                    // returns err.
                    int key = inner.ageTOkey(HSbag, age, Int32.MinValue);

                    if(key ==Int32.MinValue)
                    {
                        return err;
                    }

                    String column = "";

                    // If neither flag is set the column name stays empty and the read falls back
                    // to whatever item_double returns for that column.
                    if (isaverage)
                    {
                        column = inner.EventsSexKindTOcolumn(HSbag, events, sex, TITLEROW_ATAIKIND_AVERAGE, "");
                    }
                    else if(isstandarddeviation)
                    {
                        column = inner.EventsSexKindTOcolumn(HSbag, events, sex, TITLEROW_ATAIKIND_STANDARDDEVIATION, "");
                    }


                    // The caller's err is also the default for item_double, so a missing or
                    // unreadable cell comes back as err as well.
                    double ret = HSbag.item_double(key,column ,POINT,err  );

 

                    return ret;
                }
                catch
                {
                    return err;
                }
            }


            /// <summary>
            /// Mean for one age, e.g. age 22 reads the 20-24 row; err when the age has no band or
            /// the cell gives no number.
            /// </summary>
            public static Double ageANDeventsTOaverage(textbag HSbag, String events, String sex, Int32 age, Double err)
            {
                return ageANDeventsTOataikind(HSbag, events, sex, age,err, true, false);
            }




            /// <summary>
            /// Standard deviation for one age, read the same way as ageANDeventsTOaverage.
            /// </summary>
            public static Double ageANDeventsTOstandarddeviation(textbag HSbag, String events, String sex, Int32 age, Double err)
            {
                return ageANDeventsTOataikind(HSbag, events, sex, age, err, false, true);
            }



            /// <summary>
            /// Returns age-band text to value for one event and sex, reading every row rather than
            /// single years; unlike dic_ageTOdata, bands whose cell gives no number are included as
            /// NaN.
            /// </summary>
            public static Dictionary<String, Double> dic_agestringTOatai(textbag HSbag, String events, String sex, bool isaverage, bool isstandarddeviation, Dictionary<String, Double> err)
            {
                try
                {

                    int[] keys = HSbag.keys();

                    string title = "";
                    Dictionary<string, double> ret;


                    // Four parallel arrays, one per title part, all indexed by column position so
                    // index i describes the same column in each.
                    String[] titlearr_events = inner.titleTOarr(HSbag, true, false, false, false);
                    String[] titlearr_tani = inner.titleTOarr(HSbag, false, true, false, false);
                    String[] titlearr_sex = inner.titleTOarr(HSbag, false, false, true, false);
                    String[] titlearr_kind = inner.titleTOarr(HSbag, false, false, false, true);

                    int index = Int32.MinValue;
                    // Takes the first column whose event and sex match and whose kind is the one
                    // requested; average is checked before standard deviation.
                    for (int i = 0; i <= titlearr_events.Length - 1; i++)
                    {
                        try
                        {
                            // Columns that are not event titles, or have fewer parts, come back as
                            // empty strings and do not match.
                            if (titlearr_events[i].Equals(events) && titlearr_sex[i].Equals(sex))
                            {
                                if (isaverage && titlearr_kind[i].Equals(TITLEROW_ATAIKIND_AVERAGE))
                                {
                                    index = i;
                                    break;
                                }
                                if (isstandarddeviation && titlearr_kind[i].Equals(TITLEROW_ATAIKIND_STANDARDDEVIATION))
                                {
                                    index = i;
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }


                    // If no column matched, index is still Int32.MinValue, the array access throws
                    // and the outer catch returns err. Otherwise the full title is rebuilt with
                    // its trailing separator so it equals the header cell.
                    title = String.Join(TITLEROW_KGR, new String[] { titlearr_events[index], titlearr_tani[index], titlearr_sex[index], titlearr_kind[index] }) + TITLEROW_KGR;

                    ret = new Dictionary<string, double>();
                    for (int i = 0; i <= keys.Length - 1; i++)
                    {

                        try
                        {
                            String strage = HSbag.item(keys[i], T_AGE, "");
                            Double atai = HSbag.item_double(keys[i], title, POINT, Double.NaN);
                            // Rows with the same age-band text overwrite one another, so the last
                            // key in textbag order wins.
                            ret[strage] = atai;
                        }
                        catch
                        {

                        }


                    }

                    return ret;

                }
                catch
                {
                    // Any failure before the row loop, including no matching column, gives back
                    // the caller's err dictionary.
                    return err;
                }
            }



            /// <summary>
            /// 種目、単位、性別、対象でタイトル行のインデックスを返す。
            /// </summary>
            private static class inner
            {
                /// <summary>
                /// Returns the key of the first row whose age band contains age, e.g. 22 matches
                /// "20-24"; err when no row matches.
                /// </summary>
                public static Int32 ageTOkey(textbag HSbag, Int32 age, Int32 err)
                {
                    try
                    {

                        int[] arr = HSbag.keys();
                        for (int i = 0; i <= arr.Length - 1; i++)
                        {
                            try
                            {
                                String ageCOLUMN = HSbag.item(arr[i], T_AGE, "");

                                // A single age such as "6" becomes "6-6" so that every cell splits
                                // into a lower and an upper bound.
                                if (ageCOLUMN == null || ageCOLUMN.IndexOf("-") == -1)
                                {
                                    ageCOLUMN += "-" + ageCOLUMN;
                                }
                                //01-2x
                                String[] agearr = ageCOLUMN.Split("-".ToCharArray());

                                // The bounds are parsed through GENERIC.INTEGER.strTOint with
                                // Int32.MinValue and Int32.MaxValue as the fallbacks for the lower
                                // and upper bound.
                                Int32 min = GENERIC.INTEGER.strTOint(agearr[0], Int32.MinValue);
                                Int32 max = GENERIC.INTEGER.strTOint(agearr[1], Int32.MaxValue);

                                // Both bounds are inclusive, so 24 still falls in "20-24".
                                if (min <= age && age <= max)
                                {
                                    return arr[i];
                                }
                            }
                            catch
                            {

                            }
                        }

                        // Reached when no row's band contains age; a failure while reading one row
                        // only skips that row.
                        return err;
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Returns the lower (minTRUEmaxFALSE true) or upper bound of one row's age band,
                /// e.g. "20-24" gives 20 or 24 and "6" gives 6 for both.
                /// </summary>
                public static Int32 keyTOage(textbag HSbag, Int32 key, bool minTRUEmaxFALSE, Int32 err)
                {
                    try
                    {

   
                        String ageCOLUMN = HSbag.item(key, T_AGE, "");

                        // An empty age cell yields err rather than being treated as a band.
                        if (ageCOLUMN == null || ageCOLUMN.Length == 0)
                        {return err;
                        }

                        // Same widening as in ageTOkey, so a single age returns itself as both
                        // bounds.
                        if (ageCOLUMN.IndexOf("-") == -1)
                        {
                            ageCOLUMN += "-" + ageCOLUMN;
                        }
                        //01-2x
                        String[] agearr = ageCOLUMN.Split("-".ToCharArray());

                        try
                        {

                            // err doubles as the parse fallback, so an unparsable bound returns
                            // err for that side.
                            Int32 min = GENERIC.INTEGER.strTOint(agearr[0], err);
                            Int32 max = GENERIC.INTEGER.strTOint(agearr[1], err);
                            if (minTRUEmaxFALSE)
                            {
                                return min;
                            }
                            return max;
                        }
                        catch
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
                /// Replaces each header title with one of its parts, chosen by the first true flag
                /// in the order kind, event, sex, unit; columns that cannot be split that far
                /// become empty strings.
                /// </summary>
                public static String[] titleTOarr(textbag HSbag, bool isevents, bool istani, bool issex, bool isataikind)
                {

                    String[] titles = HSbag.titles();
                    for (int i = 0; i <= titles.Length - 1; i++)
                    {
                        try
                        {
                            // The separator is taken from the title's last character, which for
                            // numeric columns is "|".
                            String a = titles[i].Substring(titles[i].Length - 1);//|

                            // The trailing separator is dropped before splitting, so
                            // "握力|kg|だん性|平均値|" gives exactly four parts. An empty title throws and
                            // falls to the catch below.
                            String[] arr = titles[i].Substring(0, titles[i].Length - 1).Split(a.ToCharArray());

                            // Results are written back into the array returned by titles(), one
                            // slot per column, which keeps the result aligned with column
                            // positions.
                            if (isataikind)
                            {
                                titles[i] = arr[TITLEROW_ATAIKIND];
                            }
                            else if (isevents)
                            {
                                titles[i] = arr[TITLEROW_EVENTS];
                            }
                            else if (issex)
                            {
                                titles[i] = arr[TITLEROW_SEX];
                            }
                            else if (istani)
                            {
                                titles[i] = arr[TITLEROW_TANI];
                            }
                            else
                            {
                                titles[i] = "";
                            }

                        }
                        catch
                        {
                            // Any title too short to split, or missing the requested part, becomes
                            // an empty string so the array keeps its length.
                            titles[i] = "";
                        }
                    }
                    return titles;
                }


                /// <summary>
                /// Builds a full column title from event, sex and kind, taking the unit from the
                /// first column of that event, e.g. ("握力", "だん性", "平均値") gives "握力|kg|だん性|平均値|".
                /// </summary>
                public static String EventsSexKindTOcolumn(textbag HSbag, String events, String sex, String ataikind, String err)
                {
                    try
                    {
                        String tani = "";

                        // Only the event and unit parts are needed; sex and kind come from the
                        // arguments.
                        string[] titlearr_events = titleTOarr(HSbag, true, false, false, false);
                        string[] titlearr_tani = titleTOarr(HSbag, false, true, false, false);

                        // The unit is taken from the first column with that event name; all
                        // columns of one event share a unit in the default table.
                        for (int i = 0; i <= titlearr_events.Length - 1; i++)
                        {
                            if (titlearr_events[i].Equals(events))
                            {
                                tani = titlearr_tani[i];
                                break;
                            }

                        }

                        // An unknown event leaves the unit empty, giving a title such as
                        // "X||sex|kind|" that matches no column, so later reads get their default.
                        return events + TITLEROW_KGR + tani + TITLEROW_KGR + sex + TITLEROW_KGR + ataikind + TITLEROW_KGR;
                    }
                    catch
                    {
                        // Returned if building the arrays or the name throws; the callers then
                        // read with this string as the column title.
                        return err;
                    }
                }
            }


        }
    }
}
