/*
 * Pins the other table-driven parts of the library and the GENERIC helpers: alcohol kinds and
 * strengths, shopping history text, encryption and hashes, life patterns, word translation,
 * licence order texts, culture-dependent messages, and parsing and list helpers. Table tests load
 * a DEFAULT text into a textbag through Pinned.Bag, and each lookup returns its fallback when a
 * key or cell is missing. Messages depend on the static GENERIC.LANGUAGE.クMASTER, which In sets
 * just before a string is built, so these tests rely on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class OtherTests : Pinned
    {
        [Fact]
        public void X1_alcohol_kinds_and_percent()
        {
            // ALCOHOL.DEFAULT is passed as a value, not called like the other tables' DEFAULT().
            var bag = Bag(ALCOHOL.DEFAULT, ALCOHOL.TITLEROW, ALCOHOL.STARTROW, ALCOHOL.KEYCOLUMN, ALCOHOL.ROWKUGIRI, ALCOHOL.COLUMNKUGIRI, ALCOHOL.OUTKUGIRI, ALCOHOL.OUTKUGIRI2);
            // kindAtokindB maps each kind to its subkinds; "ウイスキー" has two of them.
            Assert.Contains("ブランデー", ALCOHOL.kindAtokindB(bag)["蒸留酒類"]);
            Assert.Equal(2, ALCOHOL.kindAtokindB(bag)["ウイスキー"].Count);
            // The fourth flag picks the bound: true gives the lower value and false gives the
            // upper one, so the 95-or-more whisky reads 95 and 100.
            Assert.Equal(22, ALCOHOL.AlcoholPercentminmax(bag, "清酒", "清酒に清酒かすを加えこしたもの", false, -1));
            Assert.Equal(95, ALCOHOL.AlcoholPercentminmax(bag, "ウイスキー", "ウイスキー(95度以上)", true, -1));
            Assert.Equal(100, ALCOHOL.AlcoholPercentminmax(bag, "ウイスキー", "ウイスキー(95度以上)", false, -1));
            Assert.True(ALCOHOL.AlcholPercent_isJustOK(bag, "単式蒸留焼酎", "単式蒸留焼酎", false));
            Assert.False(ALCOHOL.AlcholPercent_isJustOK(bag, "ビール", "ビール", false));
            // A subkind taken from another kind yields the fallback, so the kind and subkind must
            // belong together.
            Assert.Equal(-1, ALCOHOL.AlcoholPercentminmax(bag, "ビール", "どぶろく", true, -1));
        }

        [Fact]
        public void X3_shopping_history()
        {
            // Record a is 1100 including 10 percent tax; record b is 100 excluding 8 percent tax.
            var a = new shopping_history { companyname = "A社", shopname = "駅前店", buyday = new DateTime(2021, 1, 2), name = "米", pay = 1100, intax = true, tax_percent = 10 };
            var b = new shopping_history { companyname = "A社", shopname = "本店", buyday = new DateTime(2021, 1, 3), name = "塩", pay = 100, intax = false, tax_percent = 8 };
            // GetPay(true) gives the tax-included amount and GetPay(false) the amount without tax:
            // 1100 / 1.10 = 1000 for a, 100 × 1.08 = 108 for b, and b's stored 100 as is.
            Assert.Equal(1000m, a.GetPay(false));
            Assert.Equal(108m, b.GetPay(true));
            Assert.Equal(100m, b.GetPay(false));

            // A round trip through arrTOtext and textTOarr keeps record order, dates, the decimal
            // pay and the intax flag.
            shopping_history[] back = SHOPPING_HISTORY.textTOarr(SHOPPING_HISTORY.arrTOtext(new[] { a, b }, null), null);
            Assert.Equal(2, back.Length);
            Assert.Equal("本店", back[1].shopname);
            Assert.Equal(new DateTime(2021, 1, 2), back[0].buyday);
            Assert.Equal(1100m, back[0].pay);
            Assert.True(back[0].intax);
            // Shops are grouped by company in the order the records appear.
            Assert.Equal(new[] { "駅前店", "本店" }, SHOPPING_HISTORY.arrTO_companyTOshop(back)["A社"]);
            // Text that is not a record gives null.
            Assert.Null(SHOPPING_HISTORY.textTOobj("x", null));
        }

        [Fact]
        public void X7_encrypt_decrypt_and_hashes()
        {
            string secret = GENERIC.STRING.EncryptString("たんぱく質 60g", "pass");
            Assert.NotEqual("たんぱく質 60g", secret);
            Assert.Equal("たんぱく質 60g", GENERIC.STRING.DecryptString(secret, "pass"));
            // A wrong password throws instead of returning text, so callers of DecryptString must
            // catch.
            Assert.ThrowsAny<Exception>(() => GENERIC.STRING.DecryptString(secret, "other"));

            // The first argument of Encryption2 picks the direction, and on input it cannot
            // decrypt it returns the fallback instead of throwing.
            string twice = GENERIC.STRING.CommonKeyCryptography2.Encryption2(true, "abc", "pw", "ERR");
            Assert.Equal("abc", GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, twice, "pw", "ERR"));
            Assert.Equal("ERR", GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, "garbage", "pw", "ERR"));

            // The same expected hex digest is asserted for Hash.SHA512 and textTOhash, so the two
            // agree.
            const string abc512 = "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f";
            Assert.Equal(abc512, GENERIC.STRING.Hash.SHA512("abc"));
            Assert.Equal(abc512, GENERIC.STRING.textTOhash("abc"));
            // strTOhash512 is pinned to a different, 32-digit value, so it cannot stand in for the
            // other two.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GENERIC.STRING.strTOhash512("abc"));
        }

        [Fact]
        public void X2_game_of_life_patterns()
        {
            var bag = Bag(LIFEGAME.DEFAULT(), LIFEGAME.TITLEROW, LIFEGAME.STARTROW, LIFEGAME.KEYCOLUMN, LIFEGAME.ROWKUGIRI, LIFEGAME.COLUMNKUGIRI, LIFEGAME.OUTKUGIRI, LIFEGAME.OUTKUGIRI2);
            // NameArr's flag picks the name column: true lists 8 names, and false gives the other
            // language's names in an order where index 6 is "glider".
            Assert.Equal(8, LIFEGAME.NameArr(bag, true, null).Length);
            Assert.Equal("glider", LIFEGAME.NameArr(bag, false, null)[6]);
            // Rows run top to bottom, with true marking a live cell.
            var glider = new[] { new[] { false, true, false }, new[] { false, false, true }, new[] { true, true, true } };
            // The same flag decides which name column NameToPattern searches.
            Assert.Equal(glider, LIFEGAME.NameToPattern(bag, "グライダー", true, null));
            Assert.Equal(glider, LIFEGAME.NameToPattern(bag, "glider", false, null));
            // "信号灯" comes back as a 7 × 7 grid in which every row has the full width.
            bool[][] light = LIFEGAME.NameToPattern(bag, "信号灯", true, null);
            Assert.Equal(7, light.Length);
            Assert.All(light, row => Assert.Equal(7, row.Length));
            // An unknown name gives the null fallback.
            Assert.Null(LIFEGAME.NameToPattern(bag, "宇宙船", true, null));
        }

        [Fact]
        public void X4_word_translation()
        {
            // The three translation tables share one layout.
            var ja = Bag(TRANSLATION.jaTOen_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            var es = Bag(TRANSLATION.enTOes_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            var pl = Bag(TRANSLATION.enTOpl_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            // Tables are passed by ref because a lookup can add a row for an unknown word.
            Assert.Equal("Calorie consumed in this physical activity is", TRANSLATION.japaneseTOenglish(ref ja, "この身体活動で消費したカロリーは", "ERR"));
            Assert.Equal("Please enter your weight (kg). Depending on body weight", TRANSLATION.japaneseTOenglish(ref ja, "体重(kg)を入力してください。体重によって、消費カロリーが異なります。", "ERR"));
            Assert.Equal("水上・水中活動", TRANSLATION.englishTOjapanese(ref ja, "Water and underwater activities", "ERR"));
            // The five flags choose the target language; with es as the second table the fourth
            // flag gives Spanish, and with every flag false the fallback returns.
            Assert.Equal("Deportes", TRANSLATION.FROMjapanese(ref ja, ref es, false, false, false, true, false, "スポーツ", "ERR"));
            Assert.Equal("スポーツ", TRANSLATION.TOjapanese(ref ja, ref es, false, false, false, true, false, "Deportes", "ERR"));
            Assert.Equal("ERR", TRANSLATION.FROMjapanese(ref ja, ref es, false, false, false, false, false, "スポーツ", "ERR"));

            // an unknown word is added, untranslated, and found again
            int before = ja.keys().Length;
            // The row count grows by one, and the new row lands under key 164.
            Assert.Equal("新しい運動", TRANSLATION.japaneseTOenglish(ref ja, "新しい運動", "ERR"));
            Assert.Equal(before + 1, ja.keys().Length);
            Assert.Equal("新しい運動", ja.item(164, "日本語(JAPANESE)", "ERR"));
            // The fifth flag with pl returns the text that pl holds for this word, "スポーツ(Sports)",
            // and a known Japanese word adds no row to ja.
            Assert.Equal("スポーツ(Sports)", TRANSLATION.FROMjapanese(ref ja, ref pl, false, false, false, false, true, "スポーツ", "ERR"));
            Assert.Equal("スポーツ(Sports)", pl.item(1, TRANSLATION.T_POLAND, "ERR"));
            Assert.Equal(before + 1, ja.keys().Length);
        }

        [Fact]
        public void X6_licence_order_text_and_key_check()
        {
            // startday carries a time of day, but the information text shows the start of that day
            // and shows goalday up to its last second.
            var order = new OLD_licencekey_order { startday = new DateTime(2018, 11, 1, 15, 0, 0), goalday = new DateTime(2018, 11, 30), days = 30 };
            // The text is built from startday, goalday and days, with the entry day counted as day
            // 1.
            Assert.Equal("2018/11/01 0:00:00～2018/11/30 23:59:59の期間内にライセンスキーを入力することにより、入力日から30日後（当日を１日目、翌日を２日目数える） 23:59:59まで有効なライセンスとなります。", order.infomation);
            // PCname defaults to empty.
            Assert.Equal("", order.PCname);
            // licencekeyTOorder returns null for undecryptable text, for empty text, and for a key
            // encrypted under another PC name.
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder("garbage", "PC-1"));
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder("", "PC-1"));
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder(GENERIC.STRING.EncryptString("2018/11/01", "PC-2"), "PC-1"));
        }

        /// <summary>
        /// Sets the static culture and only then calls text, so the string is built under that
        /// culture; the next test's Pinned constructor resets it.
        /// </summary>
        static string In(string culture, Func<string> text)
        {
            GENERIC.LANGUAGE.クMASTER = new CultureInfo(culture);
            return text();
        }

        [Fact]
        public void X5_localized_message_texts()
        {
            // str() renders the message in the culture currently held by GENERIC.LANGUAGE.クMASTER.
            Func<string> target = () => GENERIC.STRING.LANGUAGE.目標消費カロリー().str();
            Assert.Equal("目標消費カロリー", In("ja-JP", target));
            Assert.Equal("target calorie consumption", In("en-US", target));
            Assert.Equal("Consumo de calorías objetivo", In("es-ES", target));
            Assert.Equal("目标卡路里消耗", In("zh-CN", target));
            Assert.Equal("目標卡路里消耗", In("zh-TW", target));
            // Polish gives the English text followed by the Japanese in parentheses, and French
            // gives plain English.
            Assert.Equal("Target calorie consumption(目標消費カロリー)", In("pl-PL", target));
            Assert.Equal("target calorie consumption", In("fr-FR", target));

            // language_translation(false, ...) translates from Japanese and true translates into
            // it; "だん性" has no entry and comes back unchanged.
            Assert.Equal("wysokość", In("pl-PL", () => GENERIC.STRING.language_translation(false, "身長")));
            Assert.Equal("だん性", In("pl-PL", () => GENERIC.STRING.language_translation(false, "だん性")));
            Assert.Equal("エネルギー", In("en-US", () => GENERIC.STRING.language_translation(true, "Energy")));
            Assert.Equal("Peso (kg)", In("es-ES", () => GENERIC.STRING.LANGUAGE.体重().str()));
            Assert.Equal("建立檔案", In("zh-TW", () => GENERIC.STRING.LANGUAGE.ファイルを作成().str()));
            Assert.Equal("Physical activity performed on the date on the left", In("en-US", () => GENERIC.STRING.LANGUAGE.左記の日付に実行した身体活動().str()));
            Assert.Equal("Registros anteriores", In("es-ES", () => GENERIC.STRING.LANGUAGE.これまでの記録().str()));
            Assert.Equal("Nombre del plato", In("es-ES", () => GENERIC.STRING.LANGUAGE.料理名().str()));
            Assert.Equal("菜名", In("zh-CN", () => GENERIC.STRING.LANGUAGE.料理名().str()));
            Assert.True(In("zh-TW", () => GENERIC.LANGUAGE.isChineseTraditional().ToString()) == "True");
            Assert.True(In("zh-CN", () => GENERIC.LANGUAGE.isChineseSimplified().ToString()) == "True");
            Assert.True(In("pl-PL", () => GENERIC.LANGUAGE.isPolski().ToString()) == "True");
            // es-MX counts as Spanish as well.
            Assert.True(In("es-MX", () => GENERIC.LANGUAGE.isSpain().ToString()) == "True");
            Assert.False(In("en-US", () => GENERIC.LANGUAGE.isJapanese().ToString()) == "True");

            // a nutrient name with no translation keeps its Japanese name
            var five = Bag(KIJUN.FIVE_EIYO.DEFAULT(), KIJUN.FIVE_EIYO.TITLEROW, KIJUN.FIVE_EIYO.STARTROW, KIJUN.FIVE_EIYO.KEYCOLUMN, KIJUN.FIVE_EIYO.ROWKUGIRI, KIJUN.FIVE_EIYO.COLUMNKUGIRI, KIJUN.FIVE_EIYO.OUTKUGIRI, KIJUN.FIVE_EIYO.OUTKUGIRI2);
            // The number range and unit keep their form in each culture and only the frame around
            // them changes; with no translation, "エネルギー" stays Japanese.
            Assert.Equal("每1kcal エネルギー 0.00045～0.00054mg", In("zh-TW", () => KIJUN.FIVE_EIYO.refrenceeiyostring(five, new eiyo { name = "ビタミンＢ１", tani = "mg" }, "だん性", 30, false, "ERR")));
            Assert.Equal("0.00045～0.00054mg por 1kcal de エネルギー", In("es-ES", () => KIJUN.FIVE_EIYO.refrenceeiyostring(five, new eiyo { name = "ビタミンＢ１", tani = "mg" }, "だん性", 30, false, "ERR")));
        }

        [Fact]
        public void X8_parsing_and_list_helpers()
        {
            Assert.Equal(12, GENERIC.INTEGER.strTOint("12", -1));
            // strTOint rejects a decimal instead of truncating it.
            Assert.Equal(-1, GENERIC.INTEGER.strTOint("1.5", -1));
            Assert.Equal(1.5, GENERIC.DOUBLE.strTOdbl("1.5", -1));
            Assert.Equal(-1, GENERIC.DOUBLE.strTOdbl("x", -1));
            Assert.Equal(2.5m, GENERIC.DECIMAL.strTOdec("2.5", -1));
            // Empty text yields the fallback.
            Assert.Equal(-1m, GENERIC.DECIMAL.strTOdec("", -1));
            Assert.Equal(60, GENERIC.DOUBLE.deviation(60, 50, 10));
            // eightnumberTOdatetime reads a 14-digit string of year, month, day, hour, minute and
            // second.
            Assert.Equal(new DateTime(2021, 1, 16, 9, 5, 7), GENERIC.DATETIME.eightnumberTOdatetime("20210116090507"));
            Assert.Equal(new DateTime(2021, 1, 16), GENERIC.DATETIME.strTOdate("2021/01/16", DateTime.MinValue));
            Assert.Equal(DateTime.MinValue, GENERIC.DATETIME.strTOdate("いつか", DateTime.MinValue));

            var dic = new Dictionary<int, int> { [1] = 10, [2] = 20 };
            // intintTOtext and textTOintint round trip a dictionary, and empty text gives null.
            Assert.Equal(dic, GENERIC.dicANDtext.textTOintint(GENERIC.dicANDtext.intintTOtext(dic)));
            Assert.Null(GENERIC.dicANDtext.textTOintint(""));

            // listTOminmax with false gives the maximum, 9, and arrMINorMAX with true gives the
            // minimum, 1.
            Assert.Equal(9, GENERIC.INTEGER.listTOminmax(new List<int> { 3, 9, 1 }, false));
            Assert.Equal(1, GENERIC.INTEGER.arrMINorMAX(new[] { 3, 9, 1 }, true));
            // distinct keeps the first-seen order.
            Assert.Equal(new List<int> { 3, 1 }, GENERIC.INTEGER.distinct(new List<int> { 3, 1, 3 }));
            Assert.Equal(2, GENERIC.INTEGER.mojiTOcount("abca")["a"]);
            // Counts how often the second string occurs in the first: ";" occurs twice.
            Assert.Equal(2, GENERIC.INTEGER.CountOfStringAinB("a;b;c", ";"));
            string[][] jag = GENERIC.STRING.textTOjagarr("a,b,b\r\nc,d,e", ",");
            // With false the search runs along row 0 and returns a column index; with true it runs
            // down column 0 and returns a row index. A value found more than once, such as "b" in
            // row 0, gives int.MinValue.
            Assert.Equal(0, GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(jag, 0, "a", false));
            Assert.Equal(int.MinValue, GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(jag, 0, "b", false));
            Assert.Equal(1, GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(jag, 0, "c", true));

            // istext checks for the third string at the given index.
            Assert.True(GENERIC.BOOLEAN.istext("栄養素名", 2, "素名"));
            // A null element counts as matching "".
            Assert.True(GENERIC.BOOLEAN.textINarr(new string[] { "a", null }, ""));
            Assert.False(GENERIC.BOOLEAN.Contains(new[] { "a" }, "b"));
            Assert.Equal(new List<string> { "b", "a" }, GENERIC.STRING.distinct(new List<string> { "b", "a", "b" }));
            // arrcut with 0 drops trailing empty and null elements but keeps inner blanks; a
            // positive length cuts the array to that size or pads it with null.
            Assert.Equal(new[] { "a", "", "c" }, GENERIC.STRING.arrcut(new[] { "a", "", "c", "", null }, 0));
            Assert.Equal(new[] { "a", "" }, GENERIC.STRING.arrcut(new[] { "a", "", "" }, 2));
            Assert.Equal(new[] { "a", null, null }, GENERIC.STRING.arrcut(new[] { "a" }, 3));
            // An empty byte array gives "", not the fallback.
            Assert.Equal("", GENERIC.STRING.bytearrTO2powerN(new byte[0], 16, "0123".ToCharArray(), "ERR"));
            // From 6 the sequence is 6, 3, 10, 5, 16, 8, 4, 2, 1: 8 steps with a peak of 16. True
            // returns the step count and false returns the peak.
            Assert.Equal(8, GENERIC.INTEGER.Collatz_problem(6, true));
            Assert.Equal(16, GENERIC.INTEGER.Collatz_problem(6, false));
            // Whole numbers are written without a decimal part.
            Assert.Equal(new[] { "1.5", "2" }, GENERIC.STRING.dblarrTOstrarr(new[] { 1.5, 2 }, "."));
            Assert.Equal("x", GENERIC.STRING.trydic(new Dictionary<int, string>(), 3, "x"));
            // The text splits at the comma into two parts, and "b<c>d" stays whole.
            Assert.Equal(new[] { "a", "b<c>d" }, GENERIC.STRING.textTOarrAB("a,b<c>d", "<", ","));
        }
    }
}
