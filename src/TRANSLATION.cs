/*
 * Translates UI strings between Japanese and several other languages using two textbag tables: one
 * pairs Japanese with English, the other pairs English with a target language, and their columns
 * are named by the header strings below. Every lookup goes through wordandlanguageTOrow, which
 * finds the row whose cell in a given column equals a word and appends a new row when none does,
 * so a lookup can grow the table passed by ref. Translation out of Japanese runs Japanese to
 * English, then English to the target. Translation into Japanese runs the same path in reverse.
 * Where a target cell is empty, the methods for the outward direction fill it with a placeholder
 * built from the source text.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// Holds no tables itself; callers own both textbag instances and pass them by ref, so
    /// additions made here stay in the caller's tables.
    /// </summary>
    public static class TRANSLATION
    {
        public const string FOLDER = "TRANSLATION";
        public const string BACKUPFOLDER = "TRANSLATION";
        public const string FILE_jaTOen = "jaTOen.csv";
        public const string FILE_enTOzh_hans = "enTOzh_hans.csv";
        public const string FILE_enTOzh_hant = "enTOzh_hant.csv";
        public const string FILE_enTOes = "enTOes.csv";
        public const string FILE_enTOpl = "enTOpl.csv";
        /// <summary>
        /// Row and column layout of the CSV text: row 0 holds headers, data starts at row 1 and
        /// column 0 holds the row key, as in the *_DEFAULT texts.
        /// </summary>
        public static int TITLEROW = 0;
        public static int STARTROW = 1;
        public static int KEYCOLUMN = 0;
        /// <summary>
        /// Row and cell separators that match the *_DEFAULT texts: rows end with \r\n and cells are
        /// split on commas.
        /// </summary>
        public static string ROWKUGIRI = "\r\n";
        public static string COLUMNKUGIRI = ",";
        public static string OUTKUGIRI = "|";
        public static string OUTKUGIRI2 = ":";
        /// <summary>
        /// Column names passed to textbag.item and textbag.add; each must equal a header cell
        /// exactly, e.g. T_JAPANESE and T_ENGLISH are the second and third cells of the
        /// jaTOen_DEFAULT header.
        /// </summary>
        private static string T_JAPANESE = "日本語(JAPANESE)";
        public static string T_ENGLISH = "英語(ENGLISH)";
        public static string T_CHINESEs = "简体中文(中国語簡体字)";
        public static string T_CHINESEt = "繁體中文(中国語繁体字)";
        public static string T_SPAIN = "español(スペイン語)";
        public static string T_POLAND = "Polski(ポーランド語)";

        /// <summary>
        /// Header row with an empty key cell, then one line per entry as key, Japanese, English,
        /// joined by \r\n with no separator after the last line. Keys are not in ascending order
        /// (163 down to 140, then 1 upward), which matters because new rows take a key derived from
        /// the existing keys.
        /// </summary>
        public static string jaTOen_DEFAULT()
        {
            return ",日本語(JAPANESE),英語(ENGLISH)" + "\r\n" +
                    "163,ボランティア活動,Volunteer activities\r\n" +
                    "162,宗教的な活動,Religious activities\r\n" +
                    "161,冬季活動,Winter activities\r\n" +
                    "160,水上・水中活動,Water and underwater activities\r\n" +
                    "159,歩行,walking\r\n" +
                    "158,運搬,Carry\r\n" +
                    "157,スポーツ,Sports\r\n" +
                    "156,性行動,Sexual behavior\r\n" +
                    "155,セルフケア,Self care\r\n" +
                    "154,ランニング,running\r\n" +
                    "153,職業,Profession\r\n" +
                    "152,音楽活動,Music activity\r\n" +
                    "151,多方面にわたる活動,Activities in various fields\r\n" +
                    "150,芝生や庩の手入れ,Caring for the lawn and herd\r\n" +
                    "149,丌活動、安静～安静に近い 低強度活動,Resident activity, resting ~ low intensity activity close to resting\r\n" +
                    "148,家での修繕作業,Home repair work\r\n" +
                    "147,家での活動,Home activities\r\n" +
                    "145,釣りと狩り,Fishing and hunting\r\n" +
                    "144,コンディショニング運動(コンディショニング運動),Conditioning movement (conditioning movement)\r\n" +
                    "143,自転車(自転車),Bicycle (bicycle)\r\n" +
                    "142,ダンス,dance\r\n" +
                    "141,コンディショニング運動,Conditioning movement\r\n" +
                    "140,自転車,bicycle\r\n" +
                    "1,だん性,Male\r\n" +
                    "2,女性,Famale\r\n" +
                    "3,妊娠初期,Early pregnancy\r\n" +
                    "4,妊娠中期,Mid-pregnancy\r\n" +
                    "5,妊娠後期,Late pregnancy\r\n" +
                    "6,授乳,Feeding\r\n" +
                    "7,年齢,age\r\n" +
                    "8,たんぱく質,Protein\r\n" +
                    "9,脂質,Lipid\r\n" +
                    "10,炭水化物,Carbohydrates\r\n" +
                    "11,飽和脂肪酸,Saturated fatty acids\r\n" +
                    "12,n-6系脂肪酸,N-6 fatty acids\r\n" +
                    "13,n-3系脂肪酸,N-3 fatty acids\r\n" +
                    "14,食物繊維,Dietary fiber\r\n" +
                    "15,ビタミンＡ（レチノール当量）,Vitamin A (retinol equivalent)\r\n" +
                    "16,ビタミンＤ,Vitamin D\r\n" +
                    "17,ビタミンＥ（α-トコフェノール）,Vitamin E (α-tocopherol)\r\n" +
                    "18,ビタミンＫ,Vitamin K\r\n" +
                    "19,ビタミンＢ１,Vitamin B1\r\n" +
                    "20,ビタミンＢ２,Vitamin B2\r\n" +
                    "21,ナイアシン,Niacin\r\n" +
                    "22,ビタミンＢ６,Vitamin B6\r\n" +
                    "23,ビタミンＢ１２,Vitamin B12\r\n" +
                    "24,葉酸,Folic acid\r\n" +
                    "25,パントテン酸,Pantothenic acid\r\n" +
                    "26,ビオチン,Biotin\r\n" +
                    "27,ビタミンＣ,Vitamin C\r\n" +
                    "28,鉄,Iron\r\n" +
                    "29,亜鉛,Zinc\r\n" +
                    "30,銅,Copper\r\n" +
                    "31,ナトリウム,Sodium\r\n" +
                    "32,カルシウム,Calcium\r\n" +
                    "33,リン,Phosphorus\r\n" +
                    "34,マグネシウム,Magnesium\r\n" +
                    "35,マンガン,Manganese\r\n" +
                    "36,ヨウ素,Iodine\r\n" +
                    "37,セレン,Selenium\r\n" +
                    "38,クロム,Chromium\r\n" +
                    "39,モリブデン,Molybdenum\r\n" +
                    "40,はい(YES),YES\r\n" +
                    "41,いいえ(NO),NO\r\n" +
                    "42,動画広告を表示しない機能（有料）を購入することができます。購入画面に移動しますか？,You can purchase a feature that does not display video ads (charged). Do you want to go to the purchase screen?\r\n" +
                    "43,栄養素,Nutrients\r\n" +
                    "44,食事摂取基準,Food Intake Standard\r\n" +
                    "45,エネルギー,Energy\r\n" +
                    "46,鉄分少な目,Iron preseason\r\n" +
                    "47,鉄分を少なめにするかどうかを指定してください,Specify whether or not to make iron(Fe) less.\r\n" +
                    "48,属性・加算属性・年代を指定,Specified sex and age etc.\r\n" +
                    "49,カロリーを指定,Specify calories\r\n" +
                    "50,カロリーを指定してください,Please Specify calories\r\n" +
                    "51,三大栄養素,Three great Nutrients\r\n" +
                    "52,五大栄養素,Five Great Nutrients\r\n" +
                    "53,三大栄養素、五大栄養素を算出,Calculate Nutrients\r\n" +
                    "54,あてはまるものを選択してください,Choose the one that applies.\r\n" +
                    "55,次へ,NEXT\r\n" +
                    "56,前へ,BACK\r\n" +
                    "57,前画面へ,Go to the previous screen\r\n" +
                    "58,追加,Add\r\n" +
                    "59,削除,Remove\r\n" +
                    "60,時間（分）をクリックすれば変更することができ、変更内容に合わせて消費カロリーを再計算します。,You can change it by clicking time (minutes). Calculate calories burned according to the change contents.\r\n" +
                    "61,あなたが選んだ運動は次の通りです,The exercise you have chosen is as follows.\r\n" +
                    "62,現在のＢＭＩを計算する,Calculate the current BMI\r\n" +
                    "63,目標ＢＭＩを計算する,Calculate goal BMI\r\n" +
                    "64,↑最小値／最大値↓,↑minimum／maximum↓\r\n" +
                    "65,詳細表示,Detailed View\r\n" +
                    "66,広告の表示を中断した場合は、本機能を使用できません,This function can not be used when interrupting display of advertisement.\r\n" +
                    "67,年齢は自然数のみ入力することができます,Age can only be entered natural number\r\n" +
                    "68,属性が入力されていません,Attribute (sex) not entered\r\n" +
                    "69,加算属性が入力されていません,Addition attribute not entered\r\n" +
                    "70,体重が入力されていません,Addition weight not entered\r\n" +
                    "71,年代が入力されていません,Age has not been entered\r\n" +
                    "72,上記の理由により、正しい計算が行われません,The correct calculation is not done for the above reasons.\r\n" +
                    "73,次に表示する画面で入力が必要です,You need to fill in the next screen.\r\n" +
                    "74,入力されていないデータがあります,There is data that is not entered.\r\n" +
                    "75,１日当たりに必要なカロリーは、次の通りに推定されました,The calories required per day were estimated as follows\r\n" +
                    "76,下記の数値を変更することにより、上記のカロリーを再計算します（この機能は専門的です）。,Recalculate the above calories by changing the numbers below (this feature is professional)\r\n" +
                    "77,専門的な機能,Professional function\r\n" +
                    "78,推定エネルギー必要量（kcal）,Estimated energy requirements(kcal)\r\n" +
                    "79,計算,Calculation\r\n" +
                    "80,体重（kg）,Weight(kg)\r\n" +
                    "81,身体活動レベル,Physical Activity Level\r\n" +
                    "82,基礎代謝基準値,Basic Metabolic Level\r\n" +
                    "83,基礎代謝量（kcal/日）,Basal Metabolic Rate(kcal/day)\r\n" +
                    "84,エネルギー蓄積量（kcal）,Energy accumulation(kcal)\r\n" +
                    "85,加算属性エネルギー付加量（kcal）,Addition Attribute Energy Addition amount(kcal)\r\n" +
                    "86,目標消費カロリー,target calorie consumption\r\n" +
                    "87,運動時間,Exercise time\r\n" +
                    "88,分,minute\r\n" +
                    "89,広告を再生して下記の機能を使用する,Play advertisement and use the following functions\r\n" +
                    "90,本機能を使用するには、下のボタンをクリックして広告を視聴する必要があります。,In order to use this function\r\n" +
                    "91,ＢＭＩは次の通りです,The BMI is as follows.\r\n" +
                    "92,目標体重は次の通りです,The target weight is as follows.\r\n" +
                    "93,このテキストボックスによって、時間（分）を変更できます→,With this text box you can change the hour (minutes).→\r\n" +
                    "94,広告を再生して下記の機能を使用する,Play ad and use the following features\r\n" +
                    "95,目標消費カロリー、現在の体重、希望運動時間を入力してください。,Enter the target calorie consumption\r\n" +
                    "96,目標消費カロリーを入力してください。,Enter the target calorie consumption.\r\n" +
                    "97,上記の希望内容に近い順に運動が並んでおります。お好みの運動を選択してください。,Events are arranged in the order close to the above-mentioned contents. Please select the event of your choice.\r\n" +
                    "98,選択された運動は下記の通りです。,The selected events are as follows.\r\n" +
                    "99,データなし,No data\r\n" +
                    "100,選択解除,Deselect\r\n" +
                    "101,上記の運動の消費カロリーは、,Consumption calories of the above exercise:\r\n" +
                    "102,広告は準備されていません。動作を中止します。,The ad is not prepared. The operation is canceled.\r\n" +
                    "103,広告を見て機能制限を解除する,Watching ads and unlocking feature restrictions\r\n" +
                    "104,左上のメニュー（３本線）をクリックしてください,Please click the menu on the upper left (3 lines)\r\n" +
                    "105,左側のメニューを選択してください,Please select the menu on the left.\r\n" +
                    "106,目標心拍数を計算,Calculate target heart rate\r\n" +
                    "107,安静時心拍数（拍）を入力してください,Please enter resting heart rate (beats per minute)\r\n" +
                    "108,年齢を入力してください,Please enter your age\r\n" +
                    "119,身長（cm）を入力してください,Please enter your height(cm).\r\n" +
                    "110,体重（kg）を入力してください,Please enter your weight(kg).\r\n" +
                    "111,目標ＢＭＩを入力してください,Please enter your goal BMI.\r\n" +
                    "112,目標体重は、,goal weight is.\r\n" +
                    "113,運動強度を指定してください（％）,Please specify exercise intensity (%)\r\n" +
                    "114,目標心拍数は次の通りです,The target heart rate is as follows\r\n" +
                    "115,有酸素運動（エアロビクス運動）は、運動強度が上がると心拍数が上がります。安静時心拍数と年齢を設定し、どれくらいの心拍数で運動するのが適切かを計算します。,Aerobic exercise (aerobic exercise) increases your heart rate as exercise intensity rises. Set resting heart rate and age and calculate how much heart rate it is appropriate to exercise.\r\n" +
                    "116,拍,beats per minute\r\n" +
                    "117,運動量を入力する, Enter momentum\r\n" +
                    "118,目標消費カロリーから運動,Exercise from target calorie consumption\r\n" +
                    "129,大項目,Major item\r\n" +
                    "120,個別活動,Individual activities\r\n" +
                    "121,活動名称,Name of activity\r\n" +
                    "122,メッツ数, Mets\r\n" +
                    "123,時間（分）,Time(minutes)\r\n" +
                    "124,時間,hour\r\n" +
                    "125,「入力(Enter)」をクリックすると、その身体活動が追加されます。「削除(Remove)」をクリックすると、その身体活動が削除されます。,Click 「Enter」 to add the physical activity.Click 「Remove」 to delete the physical activity.\r\n" +
                    "126,トップ画面へ,To the top screen\r\n" +
                    "127,体重(kg)を入力してください。体重によって、消費カロリーが異なります。,Please enter your weight (kg). Depending on body weight\r\n" +
                    "128,この身体活動で消費したカロリーは,Calorie consumed in this physical activity is\r\n" +
                    "138,同じ時間安静にしたときの消費カロリーは,If you rest at the similarty time\r\n" +
                    "139,安静時との消費カロリーの差は,The difference from calorie consumption at rest is\r\n" +
                    "130,体重を入力すると、消費カロリー計算書が表示されます。,When you enter your weight";
        }

        public static string enTOes_DEFAULT()
        {
            // Same layout as jaTOen_DEFAULT, with English in the first text column and Spanish in
            // the second; keys run from 21 down to 1.
            return ",英語(ENGLISH),español(スペイン語)" + "\r\n" +
                  "21,Volunteer activities,Actividades voluntarias\r\n" +
                  "20,Religious activities,Actividades religiosas\r\n" +
                  "19,Winter activities,Actividades de invierno\r\n" +
                  "18,Water and underwater activities,Actividades acuáticas y subacuáticas.\r\n" +
                  "17,walking,caminando\r\n" +
                  "16,Carry,Llevar\r\n" +
                  "15,Sports,Deportes\r\n" +
                  "14,Sexual behavior,Comportamiento sexual\r\n" +
                  "13,Self care,Autocuidado\r\n" +
                  "12,running,corriendo\r\n" +
                  "11,Profession,Profesión\r\n" +
                  "10,Music activity,Actividad musical\r\n" +
                  "9,Activities in various fields,Actividades en varios campos.\r\n" +
                  "8,Caring for the lawn and herd,Cuidar el césped y la manada\r\n" +
                  "7,Resident activity,Actividad residente\r\n" +
                  "6,Home repair work,Trabajos de reparación de viviendas\r\n" +
                  "5,Home activities,Actividades en el hogar\r\n" +
                  "4,Fishing and hunting,Pesca y caza\r\n" +
                  "3,dance,baile\r\n" +
                  "2,Conditioning movement,Movimiento condicionante\r\n" +
                  "1,bicycle,bicicleta";
        }
        public static string enTOpl_DEFAULT()
        {
            // Header row only, as in the two Chinese defaults below, so a table built from it
            // starts with no data rows and its first lookups add rows through
            // wordandlanguageTOrow.
            return ",英語(ENGLISH),Polski(ポーランド語)";
        }
        public static string enTOzh_hans_DEFAULT()
        {
            return ",英語(ENGLISH),简体中文(中国語簡体字)";
        }

        public static string enTOzh_hant_DEFAULT()
        {
            return ",英語(ENGLISH),繁體中文(中国語繁体字)";
        }

        /// <summary>
        /// 言語から列要素を展開し、引数wordと一致する行番号を返す
        /// 行がない場合は、追加する
        /// </summary>
        /// <param name="HSbag"></param>
        /// <param name="word"></param>
        /// <param name="language"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        private static int wordandlanguageTOrow(ref textbag HSbag, string word, string language, int err)
        {
            // Snapshot of the row keys taken once; rows added later in this call are seen only by
            // the recursive call below.
            List<int> rows = GENERIC.INTEGER.arrTOlist(HSbag.keys());
            // ret stays equal to err until a match is found, so err acts as the not-found marker
            // and must not be a real row key; callers pass int.MinValue.
            int ret = err;
            for (int i = 0; i <= rows.Count - 1; i++)
            {
                // The first matching row in key order wins, so a word that appears twice in the
                // column resolves to the earlier row. An exception from item for one row is
                // swallowed and the scan moves to the next row.
                try
                {
                    if (HSbag.item(rows[i], language, "").Equals(word))
                    {
                        ret = rows[i];
                        break;
                    }
                }
                catch
                {
                }
            }
            // No match: the word is appended as a new row holding only this column's cell.
            if (ret == err)
            {
                int tmpmaxrow = -1;
                if (HSbag.keys().Length != 0)
                {
                    // The new key is the value arrMINorMAX returns for the keys with false, plus
                    // one; e.g. if that call yields 163 for the jaTOen default keys, the word goes
                    // to row 164.
                    tmpmaxrow = GENERIC.INTEGER.arrMINorMAX(HSbag.keys(), false);
                    tmpmaxrow = tmpmaxrow + 1;
                }
                else
                {
                    // An empty table gets its first data row at key 1, the same value as STARTROW.
                    tmpmaxrow = 1;
                }
                HSbag.add(tmpmaxrow, language, word);
                // The table is scanned again so the returned row comes from the same match logic;
                // the call ends only once item returns the word just added for that row.
                return wordandlanguageTOrow(ref HSbag, word, language, err);
            }
            return ret;
        }

        /// <summary>
        /// 日本語からenHSbagを経由して英語へ翻訳 なければ日本語と英語に追記して翻訳
        /// </summary>
        /// <param name="jaTOenHSbag"></param>
        /// <param name="word"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static string japaneseTOenglish(ref textbag jaTOenHSbag, string word, string err)
        {
            // Finds or adds the row of the Japanese word, then reads its English cell; any
            // exception yields err.
            try
            {
                int row = wordandlanguageTOrow(ref jaTOenHSbag, word, T_JAPANESE, int.MinValue);
                if (row == int.MinValue)
                {
                    //見つからない場合は何も変更しないでエラーを返す
                    return err;
                }
                string ret = "";
               
                // The empty-string default passed to item is what the length check below tests
                // for.
                ret = jaTOenHSbag.item(row, T_ENGLISH, "");              
                // An empty English cell is filled with the Japanese word itself, so an
                // unregistered word X returns X, and its row ends up with X in both the Japanese
                // and English columns for later lookups.
                if (ret == null || ret.Length == 0)
                {
                    //見つからない場合は、項目の追加を行う（この時点では何も翻訳していない）
                    jaTOenHSbag.add(row, T_ENGLISH, word);
                    ret = jaTOenHSbag.item(row, T_ENGLISH, "");
                }
                return ret;
            }
            catch
            {
                return err;
            }
        }


        /// <summary>
        /// 英語から指定された言語へ変換する
        /// 未登録なら「日本語(英語)」の形で追加する
        /// </summary>
        /// <param name="fromenHSbag"></param>
        /// <param name="japanese"></param>
        /// <param name="english"></param>
        /// <param name="language"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        private static string FROMenglish(ref textbag fromenHSbag, string japanese,string english, string language, string err)
        {
            // Matches the English text in the English column of the target table, adding a row
            // when it is absent, then reads that row's cell for the requested language.
            try
            {
                int row = wordandlanguageTOrow(ref fromenHSbag, english, T_ENGLISH, int.MinValue);
                if(row == int.MinValue)
                {
                    return err;
                }
                string ret = "";

                ret = fromenHSbag.item(row, language, "");
                if (ret == null || ret.Length == 0)
                {
                    // An empty target cell gets a marker of the form japanese(english); e.g.
                    // japanese "次へ" and english "NEXT" with no Spanish entry store and return
                    // "次へ(NEXT)", which later calls read back unchanged.
                    fromenHSbag.add(row, language, japanese + "(" + english + ")");
                    ret = fromenHSbag.item(row, language, "");
                }
                return ret;
            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// 日本語から指定された言語へ変換する 未登録なら日本語と英語のは追加して未訳の文字にする
        /// </summary>
        /// <param name="jaTOenHSbag"></param>
        /// <param name="FROMenHSbag"></param>
        /// <param name="isen"></param>
        /// <param name="iszh_hans"></param>
        /// <param name="iszh_hant"></param>
        /// <param name="ises"></param>
        /// <param name="ispl"></param>
        /// <param name="japanese"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static string FROMjapanese(ref textbag jaTOenHSbag, ref textbag FROMenHSbag,bool isen,bool iszh_hans, bool iszh_hant, bool ises, bool ispl, string japanese, string err)
        {
            try
            {
                string language = "";
                // Only one target language is used: the flags are checked in the order English,
                // Spanish, Polish, simplified Chinese, traditional Chinese, so with both ises and
                // ispl set Spanish wins. With no flag set, err is returned before either table is
                // touched.
                if (isen)
                {
                    language = T_ENGLISH;
                }
                else if (ises)
                {
                    language = T_SPAIN;
                }
                else if (ispl)
                {
                    language = T_POLAND;
                }
                else if (iszh_hans)
                {
                    language = T_CHINESEs;
                }
                else if (iszh_hant)
                {
                    language = T_CHINESEt;
                }
                else
                {
                    return err;
                }

                // First hop: Japanese to English through jaTOenHSbag, which may add the Japanese
                // word with itself as its English text.
                string english = TRANSLATION.japaneseTOenglish(ref jaTOenHSbag, japanese, "");
                // An empty string from either hop is mapped to the caller's err. The inner err
                // passed to both hops is also empty, so their failures land here too.
                if (english == null || english.Length == 0) { return err; }
                // Second hop through FROMenHSbag. With isen the target column is the English
                // column itself, so the row found by matching english returns english, but the row
                // is still added to FROMenHSbag if it was absent.
                string ret = FROMenglish(ref FROMenHSbag, japanese, english, language, "");
                if (ret == null || ret.Length == 0) { return err; }

                return ret;
            }
            catch
            {
                return err;
            }
           
            
        }
        
        /// <summary>
        /// 指定された言語から英語へ変換する　未登録なら追加して未訳の文字にする
        /// </summary>
        /// <param name="fromenHSbag"></param>
        /// <param name="language"></param>
        /// <param name="word"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        private static string TOenglish(ref textbag fromenHSbag, string language, string word,string err)
        {
            // The reverse of FROMenglish: finds the row whose language cell equals word and
            // returns its English cell, with err passed as the default to item. An unknown word is
            // still added as a new row, with no English text written for it.
            try
            {
                int row = wordandlanguageTOrow(ref fromenHSbag, word, language, int.MinValue);
                if (row == int.MinValue)
                {
                    //見つからない場合は何も変更しないでエラーを返す
                    return err;
                }
                //見つかった場合は返し
                return fromenHSbag.item(row, T_ENGLISH, err);

            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// 英語から日本語へ変換する
        /// </summary>
        /// <param name="jaTOenHSbag"></param>
        /// <param name="word"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static string englishTOjapanese(ref textbag jaTOenHSbag, string word, string err)
        {
            // Same pattern as TOenglish on the Japanese–English table: match the English column,
            // then return the Japanese cell with err as the default to item. An unknown English
            // word is added as a row with no Japanese text written.
            try
            {
                int row = wordandlanguageTOrow(ref jaTOenHSbag, word, T_ENGLISH, int.MinValue);
                if (row == int.MinValue)
                {
                    //見つからない場合は何も変更しないでエラーを返す
                    return err;
                }
                //見つかった場合
                string ret = "";
                ret = jaTOenHSbag.item(row, T_JAPANESE, err);
                return ret;

            }
            catch
            {
                return err;
            }
        }

        /// <summary>
        /// 各国語から日本語へ変換する
        /// </summary>
        /// <param name="jaTOenHSbag"></param>
        /// <param name="FROMenHSbag"></param>
        /// <param name="isen"></param>
        /// <param name="iszh_hans"></param>
        /// <param name="iszh_hant"></param>
        /// <param name="ises"></param>
        /// <param name="ispl"></param>
        /// <param name="word"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static string TOjapanese(ref textbag jaTOenHSbag, ref textbag FROMenHSbag, bool isen, bool iszh_hans, bool iszh_hant, bool ises, bool ispl, string word, string err)
        {
            // Uses the same flag order as FROMjapanese. This method has no try block of its own;
            // exceptions are caught inside TOenglish and englishTOjapanese.
            string language = "";
            if (isen)
            {
                language = T_ENGLISH;
            }
            else if (ises)
            {
                language = T_SPAIN;
            }
            else if (ispl)
            {
                language = T_POLAND;
            }
            else if (iszh_hans)
            {
                language = T_CHINESEs;
            }
            else if (iszh_hant)
            {
                language = T_CHINESEt;
            }
            else
            {
                return err;
            }

            string hansOReng = null;
            // First hop: the word to English through FROMenHSbag. With isen this matches the
            // English column and returns the word itself.
            hansOReng = TOenglish(ref FROMenHSbag, language, word, "");
            if (hansOReng == null || hansOReng.Length == 0) { return err; }
            // Second hop: English to Japanese through jaTOenHSbag. An empty result from either
            // hop, including the empty inner err, becomes the caller's err.
            string ret = englishTOjapanese(ref jaTOenHSbag, hansOReng,"");
            if (ret == null || ret.Length == 0) { return err; }
            return ret;
        }
    }
}
