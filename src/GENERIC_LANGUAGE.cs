/*
 * Supplies the program's user-facing texts in five languages. Each public static method under
 * GENERIC.STRING.LANGUAGE creates a new languagestring, fills its Japanese, English,
 * ChineseSimplified, ChineseTraditional and Spain members with the same message, and returns it.
 * Most methods take no argument and return fixed text. A few take a caller value (a calorie
 * figure, a name, two doubles, a minute count, a time span, a date-time or a flag) and either
 * splice it into every language or use it to pick between two wordings. The methods share no state
 * and need no call order, so every call yields its own object.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace JalreZa
{
    public static partial class GENERIC
    {
        //*********************************************************************************
        // 文字列の言語対応関係に関するメソッド 2023/09/10
        //*********************************************************************************
        public static partial class STRING
        {
            public static partial class LANGUAGE
            {
                /// <summary>
                /// 日本語、英語、中国語、スペイン語で登場する文字列は以下の通りです。
                /// 割合の合計が１００％を超えました。
                /// 正解率
                /// 記録をリセットしてＣＳＶファイルに転記する
                /// これまでの成績
                /// 詳細設定
                /// ファイルを開く
                /// ファイルを作成
                /// 酒量
                /// 体積
                /// 合計
                /// アルコール
                /// アルコールの割合
                /// 種類および名称
                /// 本物のビンゴゲームではくじ引きによって埋めるセルが決まりますが、
                /// ここでは、各セルに書かれた身体活動を終えるごとにセルを埋めます。
                /// 縦・横・斜めいずれか一列そろったとき、*******************************
                /// スクリーンショットを作成することができます。
                /// ビンゴを作成
                /// 広告を見てビンゴを作成
                /// 広告を再生する準備が整っていないため再生を中止します。
                /// 変更された*********の数量に基づいて再計算
                /// 上記の合計
                /// 食事摂取基準
                /// 計算に使う数値を選んでください
                /// 未入力項目があります（エラー表示）
                /// これ以降、動画広告が再生される場合があります。
                ///     その場合、最後まで再生を完了すると、体験版が使用可能となります。
                /// 削除したい料理を選択してください
                /// エネルギー蓄積量（小児）を加算しない
                /// エネルギー付加量（妊娠）を加算しない
                /// 推定エネルギー必要量
                /// 複数入力する場合は改行
                /// 料理または食品の名前を入力してください（リストボックスの初期表示）
                /// ****を選択してください
                /// 新規登録ではここをクリック
                /// ファイルを作成
                /// 毎日の記録はファイルとして保存することができます。
                ///     上のいずれかを選択してください。
                /// 新しいファイルを作成する
                /// すでに作成されたファイルを開く
                /// 左記の日付に実行した身体活動
                /// これまでの記録
                /// 体脂肪率（％）
                /// 体重（kg）
                /// 身長（cm）
                /// ウエスト周囲径（cm）（へその高さで計る腰回り）
                /// 製品版を購入する
                /// 広告の視聴を完了しないとこの機能は使用できません。
                /// このバージョンでは本機能を使用できません。
                ///     本機能はメンテナンスのため一時的に停止しております。
                /// 追加
                /// 削除
                /// 一個のファイルに纏める対象のファイルを指定してください
                /// 材料
                /// レシピ
                /// 備考
                /// 略称
                /// 料理名
                /// その他の情報を入力してください。
                /// ****に含まれる栄養素は次の通りです。
                /// </summary>
                //*********************************************************************************
                #region 日本語、英語、中国語、スペイン語で登場する文字列
                // 文字列の言語対応関係に関するメソッド 2023/09/10
                //*********************************************************************************
                public static languagestring 割合の合計が１００パーセントを超えました()
                {
                    // The percent sign is part of the message in each language; the Japanese text
                    // uses the full-width ％ while the other four use the ASCII %.
                    return new languagestring { Japanese = "割合の合計が１００％を超えました。", English = "The total percentage exceeded 100%.", ChineseSimplified = "总百分比超过 100%。", ChineseTraditional = "總百分比超過 100%。", Spain = "El porcentaje total superó el 100%." };
                }
                /// <summary>
                /// Returns a label only; no ratio is computed here, so the caller places the number
                /// next to it.
                /// </summary>
                public static languagestring 正解率()
                {
                    return new languagestring { Japanese = "正解率", English = "Percentage of correct answers", ChineseSimplified = "正确答案的百分比", ChineseTraditional = "正確答案的百分比", Spain = "Porcentaje de respuestas correctas" };
                }
                /// <summary>
                /// The label describes resetting and exporting the record, but the method itself
                /// only returns text; whatever resets or writes the CSV runs elsewhere in the
                /// caller.
                /// </summary>
                public static languagestring 記録をリセットしてＣＳＶファイルに転記する()
                {
                    return new languagestring { Japanese = "記録をリセットしてＣＳＶファイルに転記する", English = "Reset the record and write to a CSV file", ChineseSimplified = "重置记录并写入 CSV 文件", ChineseTraditional = "重置記錄並寫入 CSV 檔", Spain = "Restablecer el registro y escribir en un archivo CSV" };
                }
                public static languagestring これまでの成績()
                {
                    return new languagestring { Japanese = "これまでの成績", English = "Results to date", ChineseSimplified = "迄今的结果", ChineseTraditional = "迄今的結果", Spain = "Resultados hasta la fecha" };
                }
                public static languagestring 詳細設定()
                {
                    return new languagestring { Japanese = "詳細設定", English = "Advanced Setting", ChineseSimplified = "高级设置", ChineseTraditional = "高級設置", Spain = "Configuración avanzada" };
                }
                /// <summary>
                /// Short label for opening a file; the sentence-style wording for the same choice
                /// comes from すでに作成されたファイルを開く.
                /// </summary>
                public static languagestring ファイルを開く()
                {
                    return new languagestring { Japanese = "ファイルを開く", English = "Open File", ChineseSimplified = "打开文件", ChineseTraditional = "打開文件", Spain = "Abrir documento" };
                }
                /// <summary>
                /// Short label for creating a file; 新しいファイルを作成する returns the longer sentence form,
                /// so the two should be changed together if the wording must stay consistent.
                /// </summary>
                public static languagestring ファイルを作成()
                {
                    return new languagestring { Japanese = "ファイルを作成", English = "Create File", ChineseSimplified = "建立档案", ChineseTraditional = "建立檔案", Spain = "Crea un archivo" };
                }
                public static languagestring 酒量()
                {
                    return new languagestring { Japanese = "酒量", English = "Amount of alcoholic beverages", ChineseSimplified = "酒精饮料的数量", ChineseTraditional = "酒精飲料的數量", Spain = "Cantidad de bebidas alcohólicas" };
                }
                public static languagestring 体積()
                {
                    return new languagestring { Japanese = "体積", English = "Volume", ChineseSimplified = "体积", ChineseTraditional = "體積", Spain = "Volumen" };
                }
                public static languagestring 合計()
                {
                    // The Chinese values are a single character, while English and Spain are the
                    // same word.
                    return new languagestring { Japanese = "合計", English = "Total", ChineseSimplified = "总", ChineseTraditional = "總", Spain = "Total" };
                }
                public static languagestring アルコール()
                {
                    // Spain is lower case here while most other Spain values start with a capital,
                    // so it reads as a word inside a sentence rather than as a heading.
                    return new languagestring { Japanese = "アルコール", English = "Alcohol", ChineseSimplified = "酒精", ChineseTraditional = "酒精", Spain = "alcohol" };
                }
                public static languagestring アルコールの割合()
                {
                    return new languagestring { Japanese = "アルコールの割合", English = "Percentage of alcohol", ChineseSimplified = "酒精百分比", ChineseTraditional = "酒精百分比", Spain = "Porcentaje de alcohol" };
                }
                public static languagestring 種類及び名称()
                {
                    return new languagestring { Japanese = "種類および名称", English = "Type and name", ChineseSimplified = "类型和名称", ChineseTraditional = "類型和名稱", Spain = "Tipo y nombre" };
                }
                /// <summary>
                /// The kcal argument is spliced into all five sentences at the point where the
                /// calories consumed per completed line are stated. It is a string, so the calling
                /// code formats the number beforehand. Because kcal.ToString() is called on it, a
                /// null argument raises NullReferenceException before any language is filled in.
                /// </summary>
                public static languagestring カロリービンゴ説明(string kcal)
                {
                    // Example with kcal "200": the Japanese sentence ends "200kcalが消費されます。" and
                    // the English one "200kcal is consumed." with no space before the unit, while
                    // both Chinese texts put a space before the number ("消耗 200kcal。"); the value
                    // is inserted once per language, five times in all.
                    return new languagestring { Japanese = "本物のビンゴゲームではくじ引きによって埋めるセルが決まりますが、ここでは、各セルに書かれた身体活動を終えるごとにセルを埋めます。縦・横・斜めいずれか一列そろったとき、" + kcal.ToString() + "kcalが消費されます。", English = "In a real bingo game, lottery determines which cells to fill, but here you fill in the cells each time you finish the physical activity written in each cell. When a row is aligned vertically, horizontally, or diagonally, " + kcal.ToString() + "kcal is consumed.", ChineseSimplified = "在真正的宾果游戏中，抽签决定要填充哪些单元格，但每次完成每个单元格中写入的体力活动时，您都会填充单元格。当行垂直、水平或对角对齐时，将消耗 " + kcal.ToString() + "kcal。", ChineseTraditional = "在真正的賓果遊戲中，抽籤決定要填充哪些儲存格，但每次完成每個儲存格中寫入的體力活動時，您都會填充儲存格。當行垂直、水準或對角對齊時，將消耗 " + kcal.ToString() + "kcal。", Spain = "En un juego de bingo real, la lotería determina qué celdas llenar, pero aquí llenas las celdas cada vez que terminas la actividad física escrita en cada celda. Cuando una fila se alinea vertical, horizontal o diagonalmente, se consume " + kcal.ToString() + "kcal." };
                }
                public static languagestring スクリーンショット説明()
                {
                    // The key names are kept as the same literal 「Ctrl」＋「Print Screen」 in all five
                    // languages, with full-width brackets and plus sign, so they match the
                    // keyboard labels rather than being translated.
                    return new languagestring { Japanese = "この画面は、「Ctrl」＋「Print Screen」を押下することでスクリーンショットを作成することができます。", English = "You can create screenshots from this screen. By pressing 「Ctrl」＋「Print Screen」.", ChineseSimplified = "您可以在此屏幕创建屏幕截图。按 「Ctrl」＋「Print Screen」。", ChineseTraditional = "您可以在此螢幕創建螢幕截圖。按 「Ctrl」＋「Print Screen」。", Spain = "Puede crear capturas de pantalla desde esta pantalla. Presionando los caracteres 「Ctrl」＋「Print Screen」." };
                }
                public static languagestring ビンゴを作成()
                {
                    return new languagestring { Japanese = "ビンゴを作成", English = "Create Bingo", ChineseSimplified = "创建宾果", ChineseTraditional = "創建賓果", Spain = "Crear Bingo" };
                }
                /// <summary>
                /// Paired with ビンゴを作成; the caller can show this label instead when creating a bingo
                /// card requires watching an ad first.
                /// </summary>
                public static languagestring 広告を見てビンゴを作成()
                {
                    return new languagestring { Japanese = "広告を見てビンゴを作成", English = "Look at the ads and create bingo", ChineseSimplified = "查看广告并创建宾果", ChineseTraditional = "查看廣告並創建賓果", Spain = "Mira los anuncios y crea bingo" };
                }
                /// <summary>
                /// Message shown when an ad cannot be played yet; the method does not check the ad
                /// state itself.
                /// </summary>
                public static languagestring 広告を再生する準備が整っていないため再生を中止します()
                {
                    return new languagestring { Japanese = "広告を再生する準備が整っていないため再生を中止します。", English = "Stop playing because the ad is not ready to play.", ChineseSimplified = "停止播放，因为广告尚未准备好播放", ChineseTraditional = "停止播放，因為廣告尚未準備好播放", Spain = "Deja de jugar porque el anuncio no está listo para jugar." };
                }
                /// <summary>
                /// A is inserted unchanged into every language; C# concatenation turns a null A
                /// into nothing, so no exception occurs.
                /// </summary>
                public static languagestring 変更されたAの数量に基づいて再計算(string A)
                {
                    // The initializer sets English first, but each assignment targets a different
                    // member, so the order does not change the result. Example with A "rice":
                    // English "Recalculate based on the quantity of rice changed", Japanese
                    // "変更されたriceの数量に基づいて再計算", ChineseSimplified "根据更改的 rice 数量重新计算".
                    return new languagestring { English = "Recalculate based on the quantity of " + A + " changed", Japanese = "変更された" + A + "の数量に基づいて再計算", ChineseSimplified = "根据更改的 " + A + " 数量重新计算", ChineseTraditional = "根據更改的 " + A + " 數量重新計算", Spain = "Recalcular en función de la cantidad de " + A + " modificada" };
                }
                public static languagestring 上記の合計()
                {
                    return new languagestring { Japanese = "上記の合計", English = "Total above", ChineseSimplified = "以上共计", ChineseTraditional = "以上共計", Spain = "Total por encima" };
                }
                public static languagestring 食事摂取基準()
                {
                    return new languagestring { Japanese = "食事摂取基準", English = "Dietary intake standards", ChineseSimplified = "膳食摄入量标准", ChineseTraditional = "膳食攝入量標準", Spain = "Normas de ingesta dietética" };
                }
                public static languagestring 計算に使う数値を選んでください()
                {
                    return new languagestring { Japanese = "計算に使う数値を選んでください", English = "Select the value you want to use for the calculation.", ChineseSimplified = "选择要用于计算的值。", ChineseTraditional = "選擇要用於計算的值。", Spain = "Seleccione el valor que desea utilizar para el cálculo." };
                }
                /// <summary>
                /// Written as a multi-line initializer; the result has the same shape as the
                /// one-line methods, with the five members each set once.
                /// </summary>
                public static languagestring 未入力項目あり()
                {
                    return new languagestring
                    {
                        Japanese = "未入力項目があります",
                        English = "There are unfilled items",
                        ChineseSimplified = "有未填项目",
                        ChineseTraditional = "有未填項目",
                        Spain = "Hay artículos sin llenar"
                    };
                }
                public static languagestring 動画広告再生の場合有_再生後体験版使用可能()
                {
                    // The whole notice is one string per language; the Japanese and Chinese texts
                    // separate their two sentences with the sentence mark and, in Chinese, a
                    // space.
                    return new languagestring { Japanese = "これ以降、動画広告が再生される場合があります。その場合、最後まで再生を完了すると、体験版が使用可能となります。", English = "From then on, video ads may play. In that case, once the playback is complete, the trial version can be used.", ChineseSimplified = "从那时起，视频广告可能会播放。 在这种情况下，一旦播放完成，便可以使用试用版。", ChineseTraditional = "從那時起，視頻廣告可能會播放。 在這種情況下，一旦播放完成，便可以使用試用版。", Spain = "A partir de entonces, los anuncios de video pueden reproducirse. En ese caso, una vez que se complete la reproducción, se puede usar la versión de prueba." };
                }
                public static languagestring 削除したい料理を選択してください()
                {
                    return new languagestring { Japanese = "削除したい料理を選択してください", English = "Please select a dish to remove.", ChineseSimplified = "请选择要删除的菜", ChineseTraditional = "請選擇要刪除的菜", Spain = "Por favor seleccione un plato para eliminar." };
                }
                /// <summary>
                /// Label for an opt-out of adding the child energy-accumulation term; the term
                /// itself is named by エネルギー蓄積量.
                /// </summary>
                public static languagestring エネルギー蓄積量_小児_を加算しない()
                {
                    return new languagestring { Japanese = "エネルギー蓄積量（小児）を加算しない", English = "Do not add energy accumulation (child)", ChineseSimplified = "不要添加能量积累（子）", ChineseTraditional = "不要添加能量積累（子）", Spain = "No agregue acumulación de energía (niño)" };
                }
                /// <summary>
                /// Label for an opt-out of adding the pregnancy energy-addition term; the term
                /// itself is named by エネルギー付加量.
                /// </summary>
                public static languagestring エネルギー付加量_妊娠_を加算しない()
                {
                    return new languagestring { Japanese = "エネルギー付加量（妊娠）を加算しない", English = "Do not add energy addition (pregnancy)", ChineseSimplified = "不增加能量增加量（怀孕）", ChineseTraditional = "不增加能量增加量（懷孕）", Spain = "No añadir adición de energía (embarazo)" };
                }
                public static languagestring 推定エネルギー必要量()
                {
                    return new languagestring { Japanese = "推定エネルギー必要量", English = "Estimated energy requirements", ChineseSimplified = "估计能源需求", ChineseTraditional = "估計能源需求", Spain = "Necesidades energéticas estimadas" };
                }
                public static languagestring 複数入力する場合は改行()
                {
                    // Hint text for a multi-line input box; splitting the input at line breaks is
                    // up to the caller.
                    return new languagestring { English = "Line breaks when multiple inputs.", Japanese = "複数入力する場合は改行", ChineseSimplified = "多个输入时的换行", ChineseTraditional = "多個輸入時的換行", Spain = "Saltos de línea cuando varias entradas" };
                }
                public static languagestring 料理または食品の名前を入力してください()
                {
                    // Members are listed in a different order here, which has no effect because
                    // each name in the initializer is set exactly once.
                    return new languagestring { English = "Enter the name of the dish or food.", ChineseTraditional = "輸入菜或食物的名稱。", ChineseSimplified = "输入菜或食物的名称。", Spain = "Introduzca el nombre del plato o la comida.", Japanese = "料理または食品の名前を入力してください" };
                }
                /// <summary>
                /// Word order differs by language: Japanese puts A before the request, the other
                /// four put it after, each with a space. Example with A "file": English "Please
                /// select file", Spain "Por favor seleccione file", Japanese "fileを選択してください".
                /// </summary>
                public static languagestring Aを選択してください(string A)
                {
                    return new languagestring
                    {
                        ChineseTraditional = "請選擇 " + A,
                        ChineseSimplified = "请选择 " + A,
                        English = "Please select " + A,
                        Spain = "Por favor seleccione " + A,
                        Japanese = A + "を選択してください"
                    };
                }
                public static languagestring 新規登録ではここをクリック()
                {
                    return new languagestring { English = "Click here for new registration", Spain = "Haga clic aquí para obtener un nuevo registro", ChineseSimplified = "单击此处查看新注册", ChineseTraditional = "按一下此處查看新註冊", Japanese = "新規登録ではここをクリック" };
                }
                #endregion
                /// <summary>
                /// The methods from here on follow the same pattern as those above: a fixed
                /// five-language text returned as a new object, except where a parameter is noted.
                /// </summary>
                public static languagestring たんぱく質利用効率()
                {
                    return new languagestring { Japanese = "たんぱく質利用効率", ChineseTraditional = "蛋白質效率", ChineseSimplified = "蛋白质效率", English = "Protein efficiency", Spain = "Eficiencia proteica" };
                }
                /// <summary>
                /// Together with たんぱく質維持必要量, たんぱく質利用効率, たんぱく質蓄積効率 and たんぱく質蓄積量, this supplies the
                /// protein-requirement terms the caller uses as labels; no value is calculated
                /// here.
                /// </summary>
                public static languagestring たんぱく質必要量()
                {
                    return new languagestring { Japanese = "たんぱく質必要量", English = "Protein required quantity", ChineseSimplified = "蛋白质所需数量", ChineseTraditional = "蛋白質所需數量", Spain = "Proteína requerida cantidad" };
                }
                public static languagestring たんぱく質維持必要量()
                {
                    return new languagestring { Japanese = "たんぱく質維持必要量", English = "Amount of protein maintenance required", Spain = "Cantidad de mantenimiento de proteínas necesaria", ChineseSimplified = "所需蛋白质维持量", ChineseTraditional = "所需蛋白質維持量" };
                }
                public static languagestring たんぱく質蓄積効率()
                {
                    return new languagestring { Japanese = "たんぱく質蓄積効率", English = "Protein accumulation efficiency", ChineseSimplified = "蛋白质积累效率", ChineseTraditional = "蛋白質積累效率", Spain = "Eficiencia de acumulación de proteínas" };
                }
                public static languagestring 体重増加量()
                {
                    return new languagestring { Japanese = "体重増加量", English = "Weight Gain", Spain = "Aumento de peso", ChineseSimplified = "体重增加", ChineseTraditional = "體重增加" };
                }
                public static languagestring たんぱく質蓄積量()
                {
                    return new languagestring { Japanese = "たんぱく質蓄積量", English = "Protein accumulation", Spain = "Acumulación de proteínas", ChineseSimplified = "蛋白质积累", ChineseTraditional = "蛋白質積累" };
                }
                /// <summary>
                /// Body-protein label; the plain nutrient label comes from たんぱく質.
                /// </summary>
                public static languagestring 体たんぱく質()
                {
                    return new languagestring { Japanese = "体たんぱく質", English = "Body Protein", ChineseTraditional = "身體蛋白", ChineseSimplified = "身体蛋白", Spain = "Proteína corporal" };
                }
                public static languagestring たんぱく質()
                {
                    return new languagestring { Japanese = "たんぱく質", English = "Protein", ChineseSimplified = "蛋白", ChineseTraditional = "蛋白", Spain = "Proteína" };
                }
                /// <summary>
                /// Together with たんぱく質 and 炭水化物, gives the three macronutrient names.
                /// </summary>
                public static languagestring 脂質()
                {
                    return new languagestring { Japanese = "脂質", English = "Fat", ChineseSimplified = "脂肪", ChineseTraditional = "脂肪", Spain = "Grasa" };
                }
                public static languagestring 炭水化物()
                {
                    return new languagestring { Japanese = "炭水化物", English = "Carbohydrate", ChineseSimplified = "碳水化合物", ChineseTraditional = "碳水化合物", Spain = "Carbohidratos" };
                }
                /// <summary>
                /// The reference-value label is separate from 基礎代謝量, which names the resulting
                /// amount, so both texts are available for the same screen.
                /// </summary>
                public static languagestring 基礎代謝基準値()
                {
                    return new languagestring { Japanese = "基礎代謝基準値", English = "Basal metabolic reference value", ChineseSimplified = "基础代谢参考值", ChineseTraditional = "基礎代謝參考值", Spain = "Valor de referencia metabólico basal" };
                }
                public static languagestring 基礎代謝量()
                {
                    return new languagestring { Japanese = "基礎代謝量", English = "Basal metabolism", ChineseSimplified = "基础代谢", ChineseTraditional = "基礎代謝", Spain = "Metabolismo basal" };
                }
                public static languagestring 身体活動レベル()
                {
                    // Only English and Spain append the abbreviation PAL, and the English text
                    // uses full-width parentheses around it.
                    return new languagestring { Japanese = "身体活動レベル", English = "physical activity level（PAL）", ChineseSimplified = "体力活动水平", ChineseTraditional = "體力活動水準", Spain = "nivel de actividad física (PAL)" };
                }
                public static languagestring エネルギー蓄積量()
                {
                    return new languagestring { Japanese = "エネルギー蓄積量", English = "Energy accumulation", Spain = "Acumulación de energía", ChineseSimplified = "能量积累", ChineseTraditional = "能量積累" };
                }
                public static languagestring エネルギー付加量()
                {
                    return new languagestring { Japanese = "エネルギー付加量", English = "Energy addition", ChineseSimplified = "能量增加", ChineseTraditional = "能量增加", Spain = "Adición de energía" };
                }
                /// <summary>
                /// Together with 食事面 and 運動面, this gives three parallel section titles.
                /// </summary>
                public static languagestring 栄養面()
                {
                    return new languagestring { Japanese = "栄養面", English = "About Nutrition", ChineseSimplified = "关于营养", ChineseTraditional = "關於營養", Spain = "Acerca de la nutrición" };
                }
                public static languagestring 食事面()
                {
                    return new languagestring { Japanese = "食事面", English = "About Meal", ChineseSimplified = "关于餐", ChineseTraditional = "關於餐", Spain = "Sobre comida" };
                }
                public static languagestring 運動面()
                {
                    return new languagestring { Japanese = "運動面", English = "About Exercise", ChineseSimplified = "关于运动", ChineseTraditional = "關於運動", Spain = "Sobre ejercicio" };
                }
                /// <summary>
                /// Formats the warning for a chosen calorie target X that does not exceed the
                /// resting value Y. The method makes no comparison itself; it returns the message
                /// for whatever X and Y it receives, so the caller decides when to show it.
                /// </summary>
                public static languagestring 指定した消費カロリーXが安静時の消費カロリーY以下になっています_Yを超える値を指定してください(double X, double Y)
                {
                    // A local variable with the same name as its type is legal C#. In the
                    // following lines, languagestring.English and the rest resolve to members of
                    // this new instance, not to static members of the type.
                    languagestring languagestring = new languagestring();
                    // Each double is turned into text with ToString(), which follows the current
                    // culture, so a value like 150.5 may appear as "150,5" under a culture that
                    // uses a comma decimal separator. Example with X 120 and Y 150: "The specified
                    // calorie consumption(120) is less than the calorie consumption(150) at rest.
                    // Specify a value that exceeds 150." Y appears twice in each language.
                    languagestring.English = "The specified calorie consumption(" + X.ToString() + ") is less than the calorie consumption(" + Y.ToString() + ") at rest. Specify a value that exceeds " + Y.ToString() + ".";
                    // The Japanese wording says "以下", so its text also covers X equal to Y; in
                    // this message Y is again repeated as the bound to exceed.
                    languagestring.Japanese = "指定した消費カロリー（" + X.ToString() + "）が、安静時の消費カロリー（" + Y.ToString() + "）以下になっています。" + Y.ToString() + "を超える値を指定してください。";
                    languagestring.ChineseSimplified = "指定的卡路里消耗量（" + X.ToString() + "）小于静止时的卡路里消耗量（" + Y.ToString() + "）。指定超过" + Y.ToString() + "的值。";
                    languagestring.ChineseTraditional = "指定的卡路里消耗量（" + X.ToString() + "）小於靜止時的卡路里消耗量（" + Y.ToString() + "）。指定超過" + Y.ToString() + "的值。";
                    languagestring.Spain = "El consumo de calorías especificado(" + X.ToString() + ") es menor que el consumo de calorías(" + Y.ToString() + ") en reposo. Especifique un valor que exceda " + Y.ToString() + ".";
                    return languagestring;
                }
                public static languagestring 一時間当たりの消費カロリー()
                {
                    // The Japanese label uses the full-width digit "１".
                    return new languagestring { Japanese = "１時間当たりの消費カロリー", English = "Calories burned per hour", ChineseSimplified = "每小时消耗的卡路里", ChineseTraditional = "每小時消耗的卡路里", Spain = "Calorías quemadas por hora" };
                }
                public static languagestring そのカロリーを消費するために使う時間を指定してください()
                {
                    return new languagestring { Japanese = "そのカロリーを消費するために使う時間を指定してください。", English = "Specify the amount of time you want to use to burn the calories.", ChineseTraditional = "指定要用於燃燒卡路里的時間量。", ChineseSimplified = "指定要用于燃烧卡路里的时间量。", Spain = "Especifique la cantidad de tiempo que desea utilizar para quemar las calorías." };
                }
                public static languagestring 消費したいカロリーはいくつですか()
                {
                    return new languagestring { Japanese = "消費したいカロリーはいくつですか？", English = "How many calories do you want to burn?", ChineseSimplified = "你想燃烧多少卡路里？", ChineseTraditional = "你想燃燒多少卡路里？", Spain = "¿Cuántas calorías quieres quemar?" };
                }
                public static languagestring メッツ数()
                {
                    // The English, Chinese and Spanish texts all keep "Mets" and spell out the
                    // term in parentheses, so the abbreviation appears the same in every language.
                    return new languagestring { Japanese = "メッツ数(Mets)", English = "Mets(Metabolic Equivalent of Task/METabolic equivalents)", ChineseSimplified = "Mets(任务的代谢等效项/METabolic 等效项)", ChineseTraditional = "Mets(任務的代謝等效項/METabolic 等效項)", Spain = "Mets(Equivalente metabólico de la tarea/Equivalentes METábólicos)" };
                }
                public static languagestring BMI_ボディマス指数()
                {
                    return new languagestring { Japanese = "BMI(ボディマス指数)", English = "BMI(Body Mass Index)", ChineseSimplified = "BMI(身体质量指数)", ChineseTraditional = "BMI(身體品質指數)", Spain = "BMI(Indice de Masa Corporal)" };
                }
                public static languagestring 予期しないエラー()
                {
                    return new languagestring { Japanese = "予期しないエラー", ChineseSimplified = "意外错误", ChineseTraditional = "意外錯誤", English = "Unexpected error", Spain = "Error inesperado" };
                }
                /// <summary>
                /// The minutes value is converted with int.ToString() and inserted once per
                /// language. Example with 30: Japanese "…現在から30分間延長することができます。…", English "…extend
                /// the trial period by 30 minutes from the present…". A zero or negative number is
                /// inserted as given.
                /// </summary>
                public static languagestring 体験版の有効期間が終了しました_広告を視聴することで現在からX分間延長することができます_広告を視聴しますか(int minutes)
                {
                    return new languagestring
                    {
                        Japanese = "体験版の有効期間が終了しました。広告を視聴することで、現在から" + minutes.ToString() + "分間延長することができます。広告を視聴しますか？",
                        ChineseTraditional = "試用版已過期。 通過觀看廣告，您可以延長當前的" + minutes.ToString() + "分鐘。 你想看廣告嗎？",
                        ChineseSimplified = "试用版已过期。 通过观看广告，您可以延长当前的" + minutes.ToString() + "分钟。 你想看广告吗？",
                        English = "The trial version has expired. By watching the ad, you can extend the trial period by " + minutes.ToString() + " minutes from the present. Do you want to watch ads?",
                        Spain = "La versión de prueba ha caducado. Al ver el anuncio, puede extender el período de prueba en " + minutes.ToString() + " minutos a partir de ahora. ¿Quieres ver anuncios?"
                    };
                }
                public static languagestring 体験版の有効期間が終了しました()
                {
                    // The English and Spain values end with a space after the period while the
                    // Japanese and Chinese values do not, so text appended directly to them stays
                    // separated in those two languages.
                    return new languagestring { Japanese = "体験版の有効期間が終了しました。", ChineseTraditional = "試用版已過期。", ChineseSimplified = "试用版已过期。", English = "The trial version has expired. ", Spain = "La versión de prueba ha caducado. " };
                }
                /// <summary>
                /// Builds the trial notice with "\r\n" after the colon, so the remaining time
                /// appears on its own line. The time is shown as the Days, Hours and Minutes
                /// components of the span, not as totals; seconds are dropped.
                /// </summary>
                public static languagestring 本品は体験版です残り時間X(TimeSpan HSspan)
                {
                    languagestring languagestring = new languagestring();
                    // Example: a span of 1 day, 2 hours, 30 minutes and 45 seconds gives
                    // "本品は体験版です。残り時間：\r\n1(DAY)2(HOUR)30(MINUTE)". A negative span gives negative
                    // components, such as "-1(DAY)".
                    languagestring.Japanese = "本品は体験版です。残り時間：\r\n" + HSspan.Days.ToString() + "(DAY)" + HSspan.Hours.ToString() + "(HOUR)" + HSspan.Minutes.ToString() + "(MINUTE)";
                    languagestring.ChineseTraditional = "該產品是試用版。 剩餘時間：\r\n" + HSspan.Days.ToString() + "(DAY)" + HSspan.Hours.ToString() + "(HOUR)" + HSspan.Minutes.ToString() + "(MINUTE)";
                    languagestring.ChineseSimplified = "该产品是试用版。 剩余时间：\r\n" + HSspan.Days.ToString() + "(DAY)" + HSspan.Hours.ToString() + "(HOUR)" + HSspan.Minutes.ToString() + "(MINUTE)";
                    languagestring.English = "This product is a trial version. remaining time:\r\n" + HSspan.Days.ToString() + "(DAY)" + HSspan.Hours.ToString() + "(HOUR)" + HSspan.Minutes.ToString() + "(MINUTE)";
                    languagestring.Spain = "Este producto es una versión de prueba. Tiempo restante:\r\n" + HSspan.Days.ToString() + "(DAY)" + HSspan.Hours.ToString() + "(HOUR)" + HSspan.Minutes.ToString() + "(MINUTE)";
                    return languagestring;
                }
                /// <summary>
                /// The date-time is formatted five times with the same custom format and
                /// replacements. Only the sentence around it differs per language.
                /// </summary>
                public static languagestring ライセンスキーの有効期限はXまでです(DateTime HSdays)
                {
                    return new languagestring
                    {
                        Japanese = "ライセンスキーの有効期限は" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "までです",
                        English = "License key is valid until " + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY"),
                        ChineseSimplified = "许可证密钥在" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "之前有效",
                        ChineseTraditional = "許可證密鑰在" + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY") + "之前有效",
                        Spain = "La clave de licencia es válida hasta " + HSdays.ToString("yyyy(年)MM(月)dd(日) HH:mm:ss").Replace("年", "YEAR").Replace("月", "MONTH").Replace("日", "DAY")
                    };
                }
                /// <summary>
                /// The sentence refers to choices shown above it, which the caller supplies,
                /// typically the texts of 新しいファイルを作成する and すでに作成されたファイルを開く.
                /// </summary>
                public static languagestring 毎日の記録はファイルとして保存することができます_上のいずれかを選択してください()
                {
                    return new languagestring { Japanese = "毎日の記録はファイルとして保存することができます。上のいずれかを選択してください。", Spain = "Los registros diarios se pueden guardar como archivos. Por favor seleccione uno de los anteriores.", ChineseSimplified = "每日记录可以保存为文件。 请选择以上其中一项。", ChineseTraditional = "每日記錄可以保存為文件。 請選擇以上其中一項。", English = "Daily records can be saved as files. Please select one of the above." };
                }
                public static languagestring 新しいファイルを作成する()
                {
                    return new languagestring { Japanese = "新しいファイルを作成する", Spain = "Crear un nuevo archivo", ChineseTraditional = "創建一個新文件", ChineseSimplified = "创建一个新文件", English = "Create a new file" };
                }
                public static languagestring すでに作成されたファイルを開く()
                {
                    return new languagestring { Japanese = "すでに作成されたファイルを開く", English = "Open a previously created file", ChineseSimplified = "打开以前创建的文件", ChineseTraditional = "打開以前創建的文件", Spain = "Abre un archivo creado previamente" };
                }
                /// <summary>
                /// The text refers to a date shown to its left, so the caller's layout must place
                /// the date there for the wording to fit.
                /// </summary>
                public static languagestring 左記の日付に実行した身体活動()
                {
                    return new languagestring { Japanese = "左記の日付に実行した身体活動", English = "Physical activity performed on the date on the left", ChineseSimplified = "在左侧日期进行的身体活动", ChineseTraditional = "在左側日期進行的身體活動", Spain = "Actividad física realizada en la fecha de la izquierda." };
                }
                public static languagestring これまでの記録()
                {
                    return new languagestring { Japanese = "これまでの記録", English = "Past records", Spain = "Registros anteriores", ChineseSimplified = "过去的记录", ChineseTraditional = "過去的記錄" };
                }
                /// <summary>
                /// Each body-measure label carries its unit in every language, so the caller need
                /// not add it. Japanese and Chinese use full-width parentheses and ％, English and
                /// Spain ASCII ones.
                /// </summary>
                public static languagestring 体脂肪率()
                {
                    return new languagestring { Japanese = "体脂肪率（％）", ChineseSimplified = "体脂百分比（％）", ChineseTraditional = "體脂百分比（％）", English = "body fat percentage(%)", Spain = "Porcentaje de grasa corporal (%)" };
                }
                public static languagestring 体重()
                {
                    return new languagestring { Japanese = "体重（kg）", ChineseSimplified = "重量（kg）", ChineseTraditional = "重量（kg）", English = "Weight (kg)", Spain = "Peso (kg)" };
                }
                public static languagestring 身長()
                {
                    return new languagestring { Japanese = "身長（cm）", ChineseSimplified = "高度（cm）", ChineseTraditional = "高度（cm）", English = "Height (cm)", Spain = "Altura (cm)" };
                }
                /// <summary>
                /// The overload without arguments delegates with true, so callers that pass nothing
                /// get the long label with the navel-height explanation.
                /// </summary>
                public static languagestring ウエスト周囲径()
                {
                    return ウエスト周囲径(true);
                }
                /// <summary>
                /// HasInfo picks one of two complete sets of five texts. True adds a parenthesised
                /// note on where to measure, false keeps only the name and unit. Every member is
                /// set in either branch.
                /// </summary>
                public static languagestring ウエスト周囲径(bool HasInfo)
                {
                    languagestring languagestring = new languagestring();
                    if (HasInfo)
                    {
                        languagestring.Japanese = "ウエスト周囲径（cm）（へその高さで計る腰回り）";
                        languagestring.English = "Waist circumference （cm）(around waist measured at the height of the navel)";
                        languagestring.Spain = "Circunferencia de la cintura（cm） (alrededor de la cintura medida a la altura del ombligo)";
                        languagestring.ChineseSimplified = "腰围（cm）（在肚脐高度测量的腰围）";
                        languagestring.ChineseTraditional = "腰圍（cm）（在肚臍高度測量的腰圍）";
                    }
                    else
                    {
                        languagestring.Japanese = "ウエスト周囲径（cm）";
                        languagestring.English = "Waist circumference （cm）";
                        languagestring.Spain = "Circunferencia de la cintura（cm）";
                        languagestring.ChineseSimplified = "腰围（cm）";
                        languagestring.ChineseTraditional = "腰圍（cm）";
                    }
                    return languagestring;
                }
                public static languagestring 製品版を購入する()
                {
                    return new languagestring { Japanese = "製品版を購入する", Spain = "Compra la versión completa", English = "Buy the full version", ChineseSimplified = "购买完整版", ChineseTraditional = "購買完整版" };
                }
                /// <summary>
                /// A null span gives the plain full-version notice. Otherwise the whole number of
                /// days left is appended.
                /// </summary>
                public static languagestring 本品は製品版です_あとx(TimeSpan? HSspan)
                {
                    languagestring languagestring = new languagestring();
                    // default(TimeSpan?) is null, so both comparisons pick the same case.
                    // TimeSpan.Zero is not null and goes to the other branch, which shows a count
                    // of 0.
                    if (HSspan == default(TimeSpan?) || HSspan == null)
                    {
                        languagestring.Japanese = "本品は製品版です";
                        languagestring.ChineseTraditional = "此產品是產品版本";
                        languagestring.ChineseSimplified = "此产品是产品版本";
                        languagestring.English = "This product is a product version";
                        languagestring.Spain = "Este producto es una versión del producto";
                    }
                    else
                    {
                        // The cast to int truncates TotalDays toward zero. 2.9 days shows 2, 36
                        // hours shows 1, and a span of minus half a day shows 0. Example with 10
                        // days: Japanese "本品は製品版です(あと10日)", English "This product is a product
                        // version (after 10 days)".
                        languagestring.Japanese = "本品は製品版です(あと" + ((int)HSspan.Value.TotalDays).ToString() + "日)";
                        languagestring.ChineseTraditional = "此產品是產品版本（" + ((int)HSspan.Value.TotalDays).ToString() + "天后）";
                        languagestring.ChineseSimplified = "此产品是产品版本（" + ((int)HSspan.Value.TotalDays).ToString() + "天后）";
                        languagestring.English = "This product is a product version (after " + ((int)HSspan.Value.TotalDays).ToString() + " days)";
                        languagestring.Spain = "Este producto es una versión del producto (después de " + ((int)HSspan.Value.TotalDays).ToString() + " días)";
                    }
                    return languagestring;
                }
                public static languagestring 広告の視聴を完了しないとこの機能は使用できません()
                {
                    return new languagestring { Japanese = "広告の視聴を完了しないとこの機能は使用できません", English = "You can not use this feature until you finish viewing your ad.", ChineseSimplified = "在您完成广告查看之前，您无法使用此功能", ChineseTraditional = "在您完成廣告查看之前，您無法使用此功能", Spain = "No puede utilizar esta función hasta que termine de ver su anuncio." };
                }
                /// <summary>
                /// The two sentences are fixed text in each language. The method does not check the
                /// version or any maintenance state.
                /// </summary>
                public static languagestring このバージョンでは本機能を使用できません_機能停止()
                {
                    return new languagestring {
                        Japanese = "このバージョンでは本機能を使用できません。本機能はメンテナンスのため一時的に停止しております。",
                        ChineseSimplified = "此功能无法在此版本中使用。此功能暂时中止以进行维护。",
                        ChineseTraditional = "此功能無法在此版本中使用。此功能暫時中止以進行維護。",
                        English = "This feature is not available in this release. This feature is temporarily suspended for maintenance.",
                        Spain = "Esta característica no está disponible en esta versión. Esta característica está temporalmente suspendida por mantenimiento."
                    };
                }
                /// <summary>
                /// The flag picks the word: true gives the add label and false the delete label in
                /// all five languages.
                /// </summary>
                public static languagestring 追加削除(bool addTRUEdeleteFALSE)
                {
                    languagestring languagestring = new languagestring();
                    // Each branch sets all five members, so the returned object is complete
                    // whichever value is passed.
                    if (addTRUEdeleteFALSE)
                    {
                        languagestring.Japanese = "追加";
                        languagestring.English = "Add";
                        languagestring.ChineseSimplified = "加法";
                        languagestring.ChineseTraditional = "加法";
                        languagestring.Spain = "Adición";
                    }
                    else
                    {
                        languagestring.Japanese = "削除";
                        languagestring.English = "Delete";
                        languagestring.ChineseSimplified = "删除";
                        languagestring.ChineseTraditional = "刪除";
                        languagestring.Spain = "Eliminar";
                    }
                    return languagestring;
                }
                public static languagestring 一個のファイルに纏める対象のファイルを指定してください()
                {
                    // The Japanese text uses the full-width digit "１" in "１個".
                    return new languagestring { Japanese = "１個のファイルに纏める対象のファイルを指定してください", English = "Please specify the file to be combined into one file", ChineseSimplified = "请指定要合并到一个文件中的文件", ChineseTraditional = "請指定要合併到一個文件中的文件", Spain = "Por favor, especifique los archivos que se fusionarán en un solo archivo" };
                }
                /// <summary>
                /// Label for a recipe's ingredient list; English is lower case here while Spain is
                /// capitalised.
                /// </summary>
                public static languagestring 材料()
                {
                    return new languagestring { Japanese = "材料", Spain = "Material", English = "material", ChineseSimplified = "材料", ChineseTraditional = "材料" };
                }
                public static languagestring レシピ()
                {
                    return new languagestring { Japanese = "レシピ", English = "Recipe", ChineseSimplified = "食谱", ChineseTraditional = "食譜", Spain = "receta" };
                }
                public static languagestring 備考()
                {
                    return new languagestring { Japanese = "備考", Spain = "Observaciones", English = "Remarks", ChineseSimplified = "备注", ChineseTraditional = "備註" };
                }
                /// <summary>
                /// Label for a short-name field, used alongside 料理名, which names the full dish
                /// name.
                /// </summary>
                public static languagestring 略称()
                {
                    return new languagestring { Japanese = "略称", Spain = "Nombre cort", ChineseTraditional = "簡稱", ChineseSimplified = "简称", English = "abbreviation" };
                }
                public static languagestring 料理名()
                {
                    return new languagestring { Japanese = "料理名", ChineseSimplified = "菜名", ChineseTraditional = "菜名", English = "Dish name", Spain = "Nombre del plato" };
                }
                public static languagestring その他の情報を入力してください()
                {
                    return new languagestring { Japanese = "その他の情報を入力してください。", Spain = "Por favor ingrese otra información.", ChineseSimplified = "请输入其他信息。", ChineseTraditional = "請輸入其他信息。", English = "Please enter other information." };
                }
                /// <summary>
                /// A goes first in Japanese and both Chinese texts and mid-sentence in English and
                /// Spain. Example with A "salad": Japanese "saladに含まれる栄養素は次の通りです。",
                /// ChineseSimplified "salad中含有的营养素如下。", English "The nutrients contained in salad
                /// are as follows." A null A concatenates as nothing.
                /// </summary>
                public static languagestring Aに含まれる栄養素は次の通りです(string A)
                {
                    // The ChineseTraditional and Spain texts carry no final full stop, unlike the
                    // Japanese, ChineseSimplified and English ones.
                    return new languagestring { Japanese = A + "に含まれる栄養素は次の通りです。", ChineseSimplified = A + "中含有的营养素如下。", ChineseTraditional = A + "中含有的營養素如下", English = "The nutrients contained in " + A + " are as follows.", Spain = "Los nutrientes contenidos en " + A + " son los siguientes" };
                }

            }
        }
    }
}
