/*
 * Builds five-language interface texts, computes SHA-512 digests, and wraps text encryption with a
 * round count and a method tag. Each LANGUAGE method fills a languagestring with Japanese,
 * English, Spain, ChineseSimplified and ChineseTraditional values, and some of them splice caller
 * values into every language. Hash hashes the UTF-8 bytes of its input and renders the digest
 * either as hex or through STRING.bytearrTO2powerN with a fixed character array.
 * CommonKeyCryptography2.Encryption2 is the public entry point. It hands the cipher work to the
 * private No0 and adds a separator-delimited method tag, which decryption must parse and strip
 * before No0 can read its own round suffix.
 */
using System;
using System.Text;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public static partial class STRING
        {
            public static partial class LANGUAGE
            {

                /// <summary>
                /// Puts min and max around a full-width tilde in every language, so min "100" and
                /// max "200" become "100～200" inside each sentence. Null arguments concatenate as
                /// empty text, leaving only the tilde.
                /// </summary>
                public static languagestring minからmaxあたりの栄養素量を表示します_右記の栄養素を選択してください(string min, string max)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = min + "～" + max + "あたりの栄養素量を表示します。右記の栄養素を選択してください。";
                    // The English text alone starts with a carriage return and line feed, so
                    // wherever it is shown it begins on a new line, while the other four languages
                    // do not.
                    ret.English = "\r\nWe display the amount of nutrients per " + min + "～" + max + ".Please select the nutrients on the right";
                    ret.Spain = "Se mostrará la cantidad de nutrientes por " + min + "～" + max + ". Por favor seleccione el nutriente correcto de la derecha";
                    ret.ChineseSimplified = "将显示每" + min + "～" + max + "的营养素量。请从右侧选择合适的营养素";
                    ret.ChineseTraditional = "將顯示每" + min + "～" + max + "克的營養素量。請從右側選擇合適的營養素。";
                    return ret;
                }

                /// <summary>
                /// Parameterless messages like this are built with object initializers. The field
                /// order inside the braces differs between methods and has no effect, because each
                /// field is set by name. Every call builds a new languagestring.
                /// </summary>
                public static languagestring 食品の使用g数を決定します()
                {
                    return new languagestring() { Japanese = "食品の使用g数を決定します。", English = "Decide the number of g to use food.", Spain = "Determina la cantidad de g de alimentos a utilizar.", ChineseSimplified = "确定要使用的食物g数。", ChineseTraditional = "確定要使用的食物數量g。" };
                }
                /// <summary>
                /// Atext is inserted unchanged into all five languages, so its own wording and
                /// language appear as given. A null Atext concatenates as empty and gives e.g.
                /// "Delete the above ?".
                /// </summary>
                public static languagestring 上記Aを削除しますか(string Atext)
                {
                    return new languagestring() { Japanese = "上記" + Atext + "を削除しますか？", English = "Delete the above " + Atext + "?", Spain = "Eliminar la anterior " + Atext + "?", ChineseSimplified = "删除上面的" + Atext + "？", ChineseTraditional = "刪除上面的" + Atext + "？" };
                }
                /// <summary>
                /// Fills all five fields with A in parentheses first. When A is null or empty, a
                /// fresh object replaces it with the wording that has no parentheses, so an empty
                /// name never shows as "（）" or "()". Both branches end with every field set.
                /// </summary>
                public static languagestring 所定ソフト_A_の起動に失敗しました(string A)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = "所定ソフト（" + A + "）の起動に失敗しました";
                    ret.ChineseTraditional = "無法激活指定的軟件（" + A + "）";
                    ret.ChineseSimplified = "无法激活指定的软件（" + A + "）";
                    ret.English = "Unable to activate specified software (" + A + ")";
                    ret.Spain = "No se puede activar el software especificado (" + A + ")";
                    if (A == null || A.Equals(""))
                    {
                        ret = new languagestring();
                        ret.Japanese = "所定ソフトの起動に失敗しました";
                        ret.ChineseTraditional = "無法激活指定的軟件";
                        ret.ChineseSimplified = "无法激活指定的软件";
                        ret.English = "Unable to activate specified software";
                        ret.Spain = "No se puede activar el software especificado";
                    }
                    return ret;
                }
                public static languagestring 選択された内容は下記の通りです()
                {
                    return new languagestring() { Japanese = "選択された内容は、下記の通りです。", English = "The selected content is as follows.", Spain = "El contenido seleccionado es el siguiente.", ChineseSimplified = "所选内容如下。", ChineseTraditional = "所選內容如下。" };
                }
                public static languagestring 下に表示された料理と食品から使用するものを選択してください()
                {
                    return new languagestring() { Japanese = "下に表示された料理と食品から、使用するものを選択してください。", English = "Please select what to use from the dishes and foods shown below.", Spain = "Por favor, seleccione el que desea usar de los platos y alimentos que se muestran a continuación.", ChineseSimplified = "请从以下菜肴或食物中选择一种。", ChineseTraditional = "請從以下菜餚或食物中選擇一種。" };
                }
                public static languagestring 使用する食品_又は料理_の名前をA欄に入力します()
                {
                    return new languagestring() { Japanese = "使用する食品(又は料理)の名前をA欄に入力します。", Spain = "Ingrese el nombre de la comida (o plato) a usar en la columna A.", English = "Enter the name of the food (or dish) to use in the A column.", ChineseSimplified = "输入要在A栏中使用的食物（或菜肴）的名称。", ChineseTraditional = "輸入要在A欄中使用的食物（或菜餚）的名稱。" };
                }
                public static languagestring この料理は上記の料理に使われている料理ですので削除できません()
                {
                    return new languagestring() { Japanese = "この料理は上記の料理に使われている料理ですので削除できません", English = "This dish is used in the above dish and cannot be deleted.", ChineseSimplified = "此菜式已用于上述菜式，不能删除", ChineseTraditional = "此菜式已用於上述菜式，不能刪除", Spain = "Este plato se usa en el plato anterior y no se puede eliminar" };
                }
                public static languagestring 完了しました()
                {
                    return new languagestring() { Japanese = "完了しました", English = "Has completed", ChineseSimplified = "它已经完成", ChineseTraditional = "它已經完成", Spain = "Completado" };
                }
                public static languagestring 保存に失敗しました()
                {
                    return new languagestring() { Japanese = "保存に失敗しました。", English = "Saving failed.", ChineseSimplified = "保存失败。", ChineseTraditional = "保存失敗。", Spain = "El ahorro ha fallado." };
                }
                public static languagestring 保存()
                {
                    return new languagestring() { Japanese = "保存", English = "Save", Spain = "Guardar", ChineseSimplified = "存储", ChineseTraditional = "存儲" };
                }
                public static languagestring 複数入力する場合は改行して入力してください()
                {
                    return new languagestring() { Japanese = "複数入力する場合は、改行して入力してください。", Spain = "Para ingresar más de una, ingrese una nueva línea.", English = "To enter more than one, please enter a new line.", ChineseSimplified = "要输入多个，请输入新行。", ChineseTraditional = "要輸入多個，請輸入新行。" };
                }
                public static languagestring 読み込みに失敗しました()
                {
                    return new languagestring() { Japanese = "読み込みに失敗しました。", English = "Failed to read.", ChineseSimplified = "读书失败了。", ChineseTraditional = "讀書失敗了。", Spain = "Falló la lectura." };
                }
                public static languagestring 変更入力の場合は変更したい料理を下記から選択してください()
                {
                    return new languagestring() { Japanese = "変更入力の場合は、変更したい料理を下記から選択してください。", English = "In case of change input, please select the dish you want to change from the following.", ChineseSimplified = "如果有更改输入，请从以下选择要更改的菜肴。", ChineseTraditional = "如果有更改輸入，請從以下選擇要更改的菜餚。", Spain = "En caso de cambio de entrada, seleccione el plato que desea cambiar de los siguientes." };
                }
                public static languagestring 新規入力の場合は下のチェックボックスをクリックしてください()
                {
                    return new languagestring() { Japanese = "新規入力の場合は、下のチェックボックスをクリックしてください。", English = "In the case of new input, please click the check box below.", ChineseTraditional = "如果是新輸入，請單擊下面的複選框。", ChineseSimplified = "如果是新输入，请单击下面的复选框。", Spain = "Si se trata de una nueva entrada, haga clic en la casilla de verificación a continuación." };
                }
                public static languagestring 料理に使う食品を指定してください_料理名の入力も可能です()
                {
                    return new languagestring() { Japanese = "料理に使う食品を指定してください（料理名の入力も可能です）。", English = "Please specify food to use for cooking (It is also possible to enter the name of dish ).", Spain = "Especifique los alimentos que se utilizarán para cocinar (también es posible ingresar el nombre del plato).", ChineseSimplified = "请指定用于烹饪的食物（也可以输入烹饪名称）。", ChineseTraditional = "請指定用於烹飪的食物（也可以輸入烹飪名稱）。" };
                }
                /// <summary>
                /// Returns a single unit word with no sentence punctuation, unlike the
                /// sentence-style messages around it that end with a full stop in most languages.
                /// </summary>
                public static languagestring 拍()
                {
                    return new languagestring() { Japanese = "拍", Spain = "latidos", ChineseTraditional = "節拍", ChineseSimplified = "节拍", English = "beats" };
                }
                public static languagestring 目標心拍数は次の通りです()
                {
                    return new languagestring() { Japanese = "目標心拍数は次の通りです。", English = "The target heart rate is as follows.", Spain = "La frecuencia cardíaca objetivo es la siguiente", ChineseSimplified = "目标心率如下。", ChineseTraditional = "目標心率如下。" };
                }
                /// <summary>
                /// Only the English label carries a "(%)" unit. The other four languages hold the
                /// bare term, while 運動強度を指定してください below adds the percent sign in all five.
                /// </summary>
                public static languagestring 運動強度()
                {
                    return new languagestring() { Japanese = "運動強度", English = "exercise intensity (%)", Spain = "Intensidad de ejercicio", ChineseSimplified = "运动强度", ChineseTraditional = "運動強度" };
                }
                public static languagestring 運動強度を指定してください()
                {
                    return new languagestring() { Japanese = "運動強度を指定してください（％）", English = "Please specify exercise intensity (%)", Spain = "Por favor, especifique la intensidad del ejercicio (%)", ChineseSimplified = "请说明运动强度（％）", ChineseTraditional = "請說明運動強度（％）" };
                }
                public static languagestring 有酸素運動_エアロビクス運動_は_運動強度が上がると心拍数が上がります_安静時心拍数と年齢を設定し_どれくらいの心拍数で運動するのが適切かを計算します()
                {
                    return new languagestring() { Spain = "El ejercicio aeróbico(ejercicio aeróbico) aumenta su ritmo cardíaco a medida que aumenta la intensidad del ejercicio.Establezca la frecuencia cardíaca en reposo y la edad y calcule la frecuencia cardíaca adecuada para hacer ejercicio.", English = "Aerobic exercise (aerobic exercise) increases your heart rate as exercise intensity rises.Set resting heart rate and age and calculate how much heart rate it is appropriate to exercise.", ChineseSimplified = "随着运动强度的增加，有氧运动会增加您的心率。设置静息心率和年龄，并计算适合运动的心率。", ChineseTraditional = " 隨著運動強度的增加，有氧運動會增加您的心率。設置靜息心率和年齡，併計算適合運動的心率。", Japanese = "有酸素運動(エアロビクス運動)は、運動強度が上がると心拍数が上がります。安静時心拍数と年齢を設定し、どれくらいの心拍数で運動するのが適切かを計算します。" };
                }
                public static languagestring 安静時心拍数を入力してください()
                {
                    // The rate unit appears in parentheses in all five texts, whereas 拍 returns
                    // the unit word on its own.
                    return new languagestring() { ChineseSimplified = "请输入静息心率（节拍）", ChineseTraditional = "請輸入靜息心率（節拍）", English = "Please enter resting heart rate (beat)", Spain = "Por favor ingrese la frecuencia cardíaca en reposo (latido)", Japanese = "安静時心拍数（拍）を入力してください" };
                }
                public static languagestring 活発な運動()
                {
                    return new languagestring() { Japanese = "活発な運動", Spain = "Ejercicio activo", English = "Active exercise", ChineseSimplified = "积极锻炼", ChineseTraditional = "積極鍛煉" };
                }
                public static languagestring エクササイズ数()
                {
                    return new languagestring() { Japanese = "エクササイズ数", ChineseSimplified = "演习", ChineseTraditional = "演習", English="exercise", Spain="Ejercicio" };
                }
                /// <summary>
                /// Delegates to あてはまるものを選択してください, so this method returns the same "select" wording
                /// in every language. Editing that method's texts changes both results.
                /// </summary>
                public static languagestring あてはまるものを入力してください()
                {
                    return あてはまるものを選択してください();
                }
                public static languagestring 運動時間()
                {
                    return new languagestring() { Japanese = "運動時間", English = "Exercise time", ChineseSimplified = "运动时间", ChineseTraditional = "運動時間", Spain = "Tiempo de ejercicio" };
                }
                public static languagestring 運動の種類()
                {
                    return new languagestring() { Japanese = "運動の種類", ChineseSimplified = "运动类型", ChineseTraditional = "運動類型", English="type of exercise", Spain="Tipos de ejercicio" };
                }
                public static languagestring カロリー()
                {
                    return new languagestring() { Japanese = "カロリー", English = "Calories", ChineseSimplified = "卡路里", ChineseTraditional = "卡路里", Spain = "Calorías" };
                }
                public static languagestring 日付()
                {
                    return new languagestring() { Japanese = "日付", Spain = "Fecha", English = "date", ChineseSimplified = "日期", ChineseTraditional = "日期" };
                }
                public static languagestring 運動時間から選ぶ()
                {
                    return new languagestring() { Japanese = "運動時間から選ぶ", English = "Select from exercise time", ChineseSimplified = "从锻炼时间中选择", ChineseTraditional = "從鍛煉時間中選擇", Spain = "Seleccione de tiempo de ejercicio" };
                }
                public static languagestring 消費カロリー()
                {
                    return new languagestring() { Japanese = "消費カロリー", English = "Calorie consumption", ChineseSimplified = "卡路里消耗量", ChineseTraditional = "卡路里消耗量", Spain = "Consumo de calorías" };
                }
                public static languagestring 消費カロリーから選ぶ()
                {
                    return new languagestring() { Japanese = "消費カロリーから選ぶ", English = "Choose from calories burned", ChineseSimplified = "选择燃烧的卡路里", ChineseTraditional = "選擇燃燒的卡路里", Spain = "Elija entre las calorías quemadas" };
                }
                public static languagestring 運動の種類から選ぶ()
                {
                    return new languagestring() { Japanese = "運動の種類から選ぶ",ChineseSimplified="从运动类型中选择",ChineseTraditional="從運動類型中選擇", English="Select from the type of exercise", Spain="Seleccione del tipo de ejercicio"};
                }
                public static languagestring 数値のみ入力できます()
                {
                    return new languagestring() { Japanese = "数値のみ入力できます" ,ChineseSimplified="只能输入数字",ChineseTraditional="只能輸入數字", English="Only numbers can be entered.", Spain="Solo se pueden ingresar números."};
                }
                public static languagestring 時間_分_()
                {
                    return new languagestring() { Japanese = "時間（分）", ChineseSimplified = "时间（分钟）", ChineseTraditional = "時間（分鐘）", English="time(minutes).", Spain="Horas (minutos)" };
                }
                public static languagestring 運動時間_分()
                {
                    return new languagestring() { Japanese = "運動時間（分）", ChineseSimplified = "运动时间（分钟）", ChineseTraditional = "運動時間（分鐘）", English="Exercise time (minutes)", Spain="Tiempo de ejercicio (minutos)"};
                }
                public static languagestring 運動時間_分_を指定してください()
                {
                    return new languagestring() { Japanese = "運動時間（分）を指定してください" ,ChineseSimplified="请说明锻炼的时间（分钟）",ChineseTraditional="請說明鍛煉的時間（分鐘）", English="Please specify exercise time.", Spain="Por favor especifique el tiempo de ejercicio." };
                }
                public static languagestring 消費カロリーを指定してください()
                {
                    return new languagestring() { Japanese = "消費カロリーを指定してください",ChineseSimplified= "请输入您的卡路里消耗", ChineseTraditional="請輸入您的卡路里消耗", English="Please enter your calorie expenditure.", Spain="Por favor ingrese su gasto de calorías." };
                }
                /// <summary>
                /// nextTRUEbackFALSE picks the pair of labels: true gives the "next" texts and
                /// false gives the "previous" texts. Both branches assign all five fields, so no
                /// language is left unset for either direction.
                /// </summary>
                public static languagestring 次へ前へ(bool nextTRUEbackFALSE)
                {
                    languagestring ret = new languagestring();
                    if (nextTRUEbackFALSE)
                    {
                        ret.Japanese = "次へ";
                       ret.English="next";
                        ret.ChineseSimplified = "下一个";
                        ret.ChineseTraditional = "下一個";
                        ret.Spain = "Siguiente";
                    }
                    else
                    {
                        ret.Japanese = "前へ";
                        ret.English="Forward";
                        ret.ChineseSimplified = "前";
                        ret.ChineseTraditional = "前";
                        ret.Spain="Anterior";
                    }
                    return ret;
                }
                public static languagestring ライセンスキー注文()
                {
                    return new languagestring() { Japanese = "ライセンスキーを注文", ChineseSimplified = "订购许可证密钥", ChineseTraditional = "訂購許可證密鑰", English = "Order a license key", Spain = "Pedir una clave de licencia" };
                }
                public static languagestring 数量()
                {
                    return new languagestring() { Japanese = "数量", English = "quantity", ChineseSimplified = "数量", ChineseTraditional = "數量", Spain = "Cantidad"};
                }
                public static languagestring 食品群()
                {
                    return new languagestring() { Japanese = "食品群", English = "Food Group", Spain = "Grupo de alimentos", ChineseSimplified = "食品组", ChineseTraditional = "食品组" };
                }
                public static languagestring 料理を入力する()
                {
                    return new languagestring() { Japanese = "料理を入力する", English = "Enter the dish", Spain = "Introduzca el plato", ChineseSimplified = "进入菜", ChineseTraditional = "進入菜" };
                }
                public static languagestring 食品名()
                {
                    return new languagestring() { Japanese = "食品名", English = "Food Name", Spain = "Nombre de la comida", ChineseTraditional = "食品名稱", ChineseSimplified = "食品名称" };
                }
                public static languagestring 自然数のみ入力することができます()
                {
                    return new languagestring() { Japanese = "自然数のみ入力することができます", ChineseSimplified = "只能输入自然数", ChineseTraditional = "只能輸入自然數", English = "Only natural numbers can be entered", Spain = "Solo se pueden ingresar números naturales" };
                }
                /// <summary>
                /// second is formatted twice per language, once for the wait and once for the delay
                /// before automatic execution. For example, 5 makes the English read "wait for 5
                /// seconds ... after the elapse of 5 seconds." Zero or negative values are inserted
                /// as they are, with no check.
                /// </summary>
                public static languagestring 体験版ではX秒間お待ちいただきますX秒経過すると自動的に機能が実行されます(int second)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = "体験版では、" + second + "秒間お待ちいただきます。" + second + "秒経過すると自動的に機能が実行されます";
                    ret.ChineseSimplified = "在试用版中，等待" + second + "秒。 经过" + second + "秒后，该功能将自动执行。";
                    ret.ChineseTraditional = "在試用版中，等待" + second + "秒。 經過" + second + "秒後，該功能將自動執行。";
                    ret.English = "In the trial version, wait for " + second + " seconds. The function will be executed automatically after the elapse of " + second + " seconds.";
                    ret.Spain = "En la versión de prueba, espere " + second + " segundos. La función se ejecutará automáticamente después de transcurridos " + second + " segundos.";
                    return ret;
                }
                /// <summary>
                /// Maps one of four exact Japanese stage labels to its five-language form. Equals
                /// compares ordinally, so a label that differs in any character, including width or
                /// spacing, does not match. Every other value makes the method return the
                /// caller-supplied err instead of a built result.
                /// </summary>
                public static languagestring 加算属性(string HStextJP, languagestring err)
                {
                    languagestring ret = new languagestring();
                    // A null argument is normalised by calling again with the empty string. That
                    // matches none of the labels, so it falls through to return err, and the
                    // recursion goes only one level deep.
                    if (HStextJP == null)
                    {
                        return 加算属性("", err);
                    }
                    if (HStextJP.Equals("妊娠初期"))
                    {
                        ret.Japanese = "妊娠初期"; ret.ChineseSimplified = "怀孕初期"; ret.ChineseTraditional = "懷孕初期"; ret.English = "Early pregnancy"; ret.Spain = "Embarazo precoz";
                    }
                    else if (HStextJP.Equals("妊娠中期"))
                    {
                        ret.Japanese = "妊娠中期"; ret.ChineseSimplified = "怀孕中期"; ret.ChineseTraditional = "懷孕中期"; ret.English = "Mid-pregnancy"; ret.Spain = "Mitad del embarazo";
                    }
                    else if (HStextJP.Equals("妊娠後期"))
                    {
                        ret.Japanese = "妊娠後期"; ret.ChineseSimplified = "怀孕后期"; ret.ChineseTraditional = "懷孕後期"; ret.English = "Late pregnancy"; ret.Spain = "Embarazo tardío";
                    }
                    else if (HStextJP.Equals("授乳"))
                    {
                        ret.Japanese = "授乳"; ret.ChineseSimplified = "哺乳"; ret.ChineseTraditional = "哺乳"; ret.English = "Feeding"; ret.Spain = "Amamantamiento";
                    }
                    else
                    {
                        return err;
                    }
                    return ret;
                }
                /// <summary>
                /// Same shape as 加算属性, but with no fallback argument: an unmatched or null input
                /// gives null, so callers must check before reading fields. For a match, Japanese
                /// copies the input itself, which equals the matched literal.
                /// </summary>
                public static languagestring 属性(string zokuseiJP)
                {
                    languagestring ret = new languagestring();
                    // A null argument recurses once with "", which ends in the null return below.
                    if (zokuseiJP == null)
                    {
                        return 属性("");
                    }
                    if (zokuseiJP.Equals("だん性"))
                    {
                        ret.Japanese = zokuseiJP; ret.ChineseSimplified = "一个男人"; ret.ChineseTraditional = "一個男人"; ret.English = "male"; ret.Spain = "Un hombre";
                    }
                    else if (zokuseiJP.Equals("女性"))
                    {
                        ret.Japanese = zokuseiJP; ret.ChineseSimplified = "女子"; ret.ChineseTraditional = "女子"; ret.English = "female"; ret.Spain = "hembra";
                    }
                    else
                    {
                        return null;
                    }
                    return ret;
                }
                public static languagestring 鉄分少な目()
                {
                    return new languagestring() { Japanese = "鉄分少な目", English = "Less iron", ChineseSimplified = "少铁", ChineseTraditional = "少鐵", Spain = "Menos hierro" };
                }
                public static languagestring 選択解除()
                {
                    return new languagestring() { Japanese = "選択解除", English="deselection", ChineseSimplified = "取消选择", ChineseTraditional = "取消選擇", Spain="deselección" };
                }
                public static languagestring 年齢()
                {
                    return new languagestring() { Japanese = "年齢", English="age", ChineseSimplified = "年龄", ChineseTraditional = "年齡", Spain="La edad"};
                }
                public static languagestring 入力されていません()
                {
                    return new languagestring() { ChineseSimplified="未输入。", ChineseTraditional="未輸入。", Spain="No entró.", English="Not entered.", Japanese="入力されていません。"};
                }
                public static languagestring あてはまるものを選択してください()
                {
                    return new languagestring() { Japanese = "あてはまるものを選択してください", ChineseSimplified = "请选择合适的一个。", ChineseTraditional = "請選擇合適的一個。", English = "Please select the appropriate one.", Spain = "Por favor seleccione el apropiado." };
                }
                public static languagestring このライセンスキーは既に使用されています()
                {
                    return new languagestring() { Japanese = "このライセンスキーは既に使用されています", ChineseSimplified = "此许可证密钥已在使用中。", ChineseTraditional = "此許可證密鑰已在使用中。", English = "This license key is already in use.", Spain = "Esta clave de licencia ya está en uso." };
                }
                public static languagestring このライセンスキーは本機では使用できません()
                {
                    return new languagestring() { Japanese = "このライセンスキーは、本機では使用できません。", ChineseSimplified = "此许可证密钥不能与本机一起使用。", ChineseTraditional = "此許可證密鑰不能與本機一起使用。", English = "This license key can not be used with this machine.", Spain = "Esta clave de licencia no se puede utilizar con esta máquina." };
                }
                public static languagestring このライセンスキーは有効期限切れです()
                {
                    return new languagestring() { Japanese = "このライセンスキーは有効期限切れです。", ChineseSimplified = "此许可证密钥已过期。", ChineseTraditional = "此許可證密鑰已過期。", English = "This license key has expired.", Spain = "Esta clave de licencia ha caducado." };
                }
                public static languagestring このフォルダは存在しません()
                {
                    return new languagestring() { Japanese = "このフォルダは存在しません", ChineseSimplified = "此文件夹不存在", ChineseTraditional = "此文件夾不存在", English = "This folder does not exist.", Spain = "Esta carpeta no existe." };
                }
                public static languagestring フォルダ名を指定してください()
                {
                    return new languagestring() { Japanese = "フォルダ名を指定してください",Spain= "Por favor, especifique un nombre de carpeta",English= "Please specify a folder name",ChineseSimplified= "请指定文件夹名称",ChineseTraditional= "請指定文件夾名稱" };
                }
                public static languagestring 購入したいライセンスキーを選択してください()
                {
                    return new languagestring() { Japanese = "購入したいライセンスキーを選択してください" ,English= "Please select the license key you want to purchase.",ChineseSimplified="请选择您要购买的许可证密钥",ChineseTraditional="請選擇您要購買的許可證密鑰", Spain="Por favor seleccione la clave de licencia que desea comprar"};
                }
                public static languagestring データの保存先_中央フォルダ_を変更しますか()
                {
                    return new languagestring() { Japanese = "データの保存先（中央フォルダ）を変更しますか？",ChineseSimplified="是否要更改数据存储位置（中央文件夹）？",ChineseTraditional="是否要更改數據存儲位置（中央文件夾）？", English="Do you want to change the data storage location (central folder)?", Spain="¿Desea cambiar la ubicación de almacenamiento de datos (carpeta central)?"};
                }
                public static languagestring ライセンスキーを購入しますか()
                {
                    return new languagestring() { Japanese = "ライセンスキーを購入しますか？" ,English="Would you like to purchase a license key?",ChineseTraditional="",ChineseSimplified="您想购买许可证密钥吗？",Spain="¿Te gustaría comprar una clave de licencia?"};
                }
                /// <summary>
                /// Rounds minutes to round decimal places with Math.Round, which rounds halves to
                /// even and throws ArgumentOutOfRangeException unless round is 0 to 15. For
                /// example, 12.345 with round 1 shows 12.3. Concatenation then formats the double
                /// with the current culture, so the decimal mark may be a comma.
                /// </summary>
                public static languagestring ただいま体験版です本機能はあとX分間使用できます(double minutes, int round)
                {
                    return new languagestring() { Japanese = "ただいま体験版です。本機能はあと" + Math.Round(minutes, round) + "分間使用できます",ChineseSimplified="现在是试用版。此功能可用于另外" + Math.Round(minutes, round) + "分钟",ChineseTraditional="現在是試用版。此功能可用於另外" + Math.Round(minutes, round) + "分鐘", English="It is a trial version now. This function can be used for another " + Math.Round(minutes, round) + " minutes",Spain="Es una versión de prueba ahora. Esta función se puede utilizar durante otros " + Math.Round(minutes, round) + " minutos." };
                }
                /// <summary>
                /// Uses the same rounding as the remaining-time message above. Math.Round runs once
                /// per language with identical arguments, so all five texts show the same number.
                /// </summary>
                public static languagestring ただいま体験版です本機能はあとX分が経過するまで使用できません(double minutes, int round)
                {
                    return new languagestring() { Japanese = "ただいま体験版です。本機能はあと" + Math.Round(minutes, round) + "分が経過するまで使用できません",English="It is a trial version now.This function can not be used until " + Math.Round(minutes, round) + " minutes elapses",Spain="Es una versión de prueba ahora.Esta función no se puede utilizar hasta que transcurran " + Math.Round(minutes, round) + " minutos.",ChineseSimplified="现在是试用版。直到"+Math.Round(minutes, round) + "分钟过去才能使用此功能。",ChineseTraditional="現在是試用版。直到" + Math.Round(minutes, round) + "分鐘過去才能使用此功能。" };
                }
                public static languagestring 本機能はありません()
                {
                    return new languagestring() { Japanese = "本機能はありません",ChineseSimplified="此功能不可用",ChineseTraditional="此功能不可用",English="This function does not exist",Spain="Esta función no está disponible."};
                }
                public static languagestring 現在の動作は体験版ではないためライセンスキーを購入する必要はありません()
                {
                    return new languagestring() { Japanese = "現在の動作は体験版ではないため、ライセンスキーを購入する必要はありません。" ,English="Since the current operation is not a trial version, you do not need to purchase a license key.",ChineseSimplified="由于当前操作不是试用版，因此您无需购买许可证密钥",ChineseTraditional="由於當前操作不是試用版，因此您無需購買許可證密鑰。",Spain="Dado que la operación actual no es una versión de prueba, no necesita comprar una clave de licencia."};
                }
                public static languagestring ビタミン()
                {
                    return new languagestring() { Japanese = "ビタミン" ,English="Vitamin", Spain= "La vitamina", ChineseSimplified="维他命", ChineseTraditional="維他命" };
                }
                public static languagestring ミネラル()
                {
                    return new languagestring() { Japanese = "ミネラル", English= "mineral", ChineseTraditional="礦物", ChineseSimplified= "矿物", Spain="Mineral" };
                }
                public static languagestring グラム数()
                {
                    return new languagestring() { Japanese = "グラム数", Spain= "Numero de gramos", English="Number of gramme", ChineseSimplified="克数", ChineseTraditional= "克數" };
                }
                public static languagestring 個数()
                {
                    return new languagestring() { Japanese = "個数", English="Quantity", ChineseSimplified="数", ChineseTraditional="數", Spain="Cantidad" };
                }

            }

            /// <summary>
            /// Each method creates a new SHA512 instance and hashes the UTF-8 encoding of the text,
            /// so equal strings always give equal digests. A null text throws ArgumentNullException
            /// from GetBytes, and nothing here catches it.
            /// </summary>
            public static class Hash
            {
                /// <summary>ハッシュ値SHA512を求めます</summary>
                public static string SHA512(string HStext)
                {
                    byte[] HSbyte = Encoding.UTF8.GetBytes(HStext);
                    // BitConverter.ToString writes each byte as two upper-case hex digits joined
                    // by hyphens, e.g. "0A-FF-...". Lower-casing and removing the hyphens turns
                    // the 64-byte digest into 128 lower-case hex characters.
                    return BitConverter.ToString(System.Security.Cryptography.SHA512.Create().ComputeHash(HSbyte)).ToLower().Replace("-", "");
                }
                /// <summary>
                /// Computes the same digest as SHA512, but turns it into text through
                /// STRING.bytearrTO2powerN, passing 2048, a 46-character array and an empty string
                /// instead of producing hex.
                /// </summary>
                public static string SHA512_2048(string HStext)
                {
                    byte[] HSbyte = Encoding.UTF8.GetBytes(HStext);
                    byte[] HShash = System.Security.Cryptography.SHA512.Create().ComputeHash(HSbyte);
                    char[] HSchararr = new char[] { 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'x', 'y', 'z', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z', 'a', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'b', 'c' };
                    return STRING.bytearrTO2powerN(HShash, 2048, HSchararr, "");
                }
                /// <summary>
                /// Mirrors SHA512_2048 with 1024 and a 32-character array. That array is exactly
                /// the first 32 entries of the 2048 variant's array, so keep the two in step when
                /// editing either.
                /// </summary>
                public static string SHA512_1024(string HStext)
                {
                    byte[] HSbyte = Encoding.UTF8.GetBytes(HStext);
                    byte[] HShash = System.Security.Cryptography.SHA512.Create().ComputeHash(HSbyte);
                    char[] HSchararr = new char[] { 'g', 'h', 'j', 'k', 'm', 'n', 'p', 'q', 'r', 's', 't', 'u', 'v', 'x', 'y', 'z', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X' };
                    return STRING.bytearrTO2powerN(HShash, 1024, HSchararr, "");
                }
            }
            /// <summary>
            /// Symmetric encryption in two layers: Encryption2 adds and checks the method tag, and
            /// the private No0 stretches the password by repeated hashing and calls
            /// STRING.EncryptString or DecryptString.
            /// </summary>
            public static class CommonKeyCryptography2
            {
                /// <summary>
                /// TOango selects the direction: true encrypts HStext with HSpassword, and false
                /// decrypts a string produced by the true branch. Every failure path, including any
                /// exception caught below, returns err, so a null result from this method only
                /// happens if err itself is null.
                /// </summary>
                public static string Encryption2(bool TOango, string HStext, string HSpassword, string err)
                {
                    try
                    {
                        if (TOango)
                        {
                            //暗号化
                            int HSmethod = (int)((DOUBLE.random0to1() * 1000d) % 1d);
                            if (HSmethod != 0)
                            {
                                return err;
                            }
                            // No0 receives "" as its own err, so a failure inside it arrives here
                            // as an empty string and is turned into this method's err.
                            string HSango = No0(true, HStext, HSpassword, "");
                            if (HSango == null || HSango.Length == 0)
                            {
                                return err;
                            }
                            string HSmethodtext = Convert.ToString(HSmethod);
                            // STRING.notHASstring picks a single separator character from the
                            // cipher plus the method digits. The output is cipher, separator,
                            // method, separator: with "X" as separator it reads "<cipher>X0X".
                            // Decryption splits on this character, so it must not occur inside the
                            // cipher, or element 0 would be cut short.
                            char HSkugiri = STRING.notHASstring(HSango + HSmethodtext);
                            return HSango + HSkugiri.ToString() + HSmethodtext + HSkugiri.ToString();
                        }
                        else
                        {
                            //復号化
                            string HSkugiri = HStext.Substring(HStext.Length - 1);
                            // Dropping the trailing separator and splitting on it leaves the
                            // cipher in element 0 and the method digits in element 1. Text with no
                            // separator yields a single element, so HSarr[1] throws and err is
                            // returned.
                            string[] HSarr = HStext.Substring(0, HStext.Length - 1).Split(HSkugiri.ToCharArray());
                            string HSango = HSarr[0];
                            // int.MinValue is the parse-failure marker, so method text that is not
                            // a number returns err before any decryption is tried.
                            int HSmethod = INTEGER.strTOint(HSarr[1], int.MinValue);
                            if (HSmethod == int.MinValue)
                            {
                                return err;
                            }
                            // Only method 0 is decoded; any other parsed number leaves HSret at
                            // err. An empty result from No0 is also reported as err, so an empty
                            // plaintext cannot be told apart from a failure.
                            string HSret = err;
                            if(HSmethod == 0)
                            {
                                HSret = No0(false, HSango, HSpassword, "");
                                if (HSret == null || HSret.Length == 0)
                                {
                                    return err;
                                }
                            }
                            return HSret;
                        }
                    }
                    catch
                    {
                        return err;
                    }
                }

                /// <summary>
                /// Works on text with a two-hex-digit round count appended. Encryption picks a
                /// count, hashes the password that many extra times to form the key, encrypts and
                /// appends the count. Decryption reads the count back and rebuilds the same key, so
                /// both directions must run the identical hashing loop.
                /// </summary>
                private static string No0(bool TOango, string HStext, string HSpassword, string err)
                {
                    try
                    {
                        if (TOango)
                        {
                            int HSround;
                            while (true)
                            {
                                // Scales the random value by 1000 and reduces it modulo 256, which
                                // gives 0 to 255 for inputs from 0 to 1. For example, 0.3 becomes
                                // 300 % 256 = 44.
                                HSround = (int)((DOUBLE.random0to1() * 1000d) % 256d);
                                if (Convert.ToInt32(Convert.ToString(HSround, 16), 16) == HSround)
                                {
                                    break;
                                }
                            }
                            string HSkey = HSpassword;
                            // The bound is inclusive, so the loop runs HSround + 1001 times. Round
                            // 44 hashes the password 1045 times through STRING.strTOhash512, each
                            // pass hashing the previous result.
                            for (int i = 0; i <= HSround + 1000; i++)
                            {
                                HSkey = STRING.strTOhash512(HSkey);
                            }
                            string HSango = STRING.EncryptString(HStext, HSkey);

                            // Pads the round's hex form to two digits, so 10 becomes "a" and then
                            // "0a". Every value from 0 to 255 fits in two digits, which the
                            // decryption branch relies on by always reading exactly the last two
                            // characters.
                            string HSroundhex = Convert.ToString(HSround, 16);//16進数にして表示
                            while (HSroundhex.Length != 2)
                            {
                                HSroundhex = "0" + HSroundhex;
                            }
                            return HSango + HSroundhex;
                        }
                        else
                        {
                            // The last two characters are the hex round count and the rest is
                            // ciphertext. Input shorter than two characters makes Substring throw,
                            // and the catch returns err.
                            string HSango = HStext.Substring(0, HStext.Length - 2);
                            // Base-16 parsing accepts upper- or lower-case digits. Text that is
                            // not hex throws, and the catch returns err.
                            int HSround = Convert.ToInt32(HStext.Substring(HStext.Length - 2), 16);

                            string HSkey = HSpassword;
                            // Must match the encryption loop exactly, with the same start from
                            // HSpassword, the same inclusive bound and the same hash function.
                            // Otherwise the rebuilt key differs and DecryptString receives a
                            // different key from the one used to encrypt.
                            for (int i = 0; i <= HSround + 1000; i++)
                            {
                                HSkey = STRING.strTOhash512(HSkey);
                            }

                            return STRING.DecryptString(HSango, HSkey);
                        }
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
