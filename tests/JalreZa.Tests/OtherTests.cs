using System;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class OtherTests : Pinned
    {
        [Fact]
        public void X1_alcohol_kinds_and_percent()
        {
            var bag = Bag(ALCOHOL.DEFAULT, ALCOHOL.TITLEROW, ALCOHOL.STARTROW, ALCOHOL.KEYCOLUMN, ALCOHOL.ROWKUGIRI, ALCOHOL.COLUMNKUGIRI, ALCOHOL.OUTKUGIRI, ALCOHOL.OUTKUGIRI2);
            Assert.Contains("ブランデー", ALCOHOL.kindAtokindB(bag)["蒸留酒類"]);
            Assert.Equal(2, ALCOHOL.kindAtokindB(bag)["ウイスキー"].Count);
            Assert.Equal(22, ALCOHOL.AlcoholPercentminmax(bag, "清酒", "清酒に清酒かすを加えこしたもの", false, -1));
            Assert.Equal(95, ALCOHOL.AlcoholPercentminmax(bag, "ウイスキー", "ウイスキー(95度以上)", true, -1));
            Assert.Equal(100, ALCOHOL.AlcoholPercentminmax(bag, "ウイスキー", "ウイスキー(95度以上)", false, -1));
            Assert.True(ALCOHOL.AlcholPercent_isJustOK(bag, "単式蒸留焼酎", "単式蒸留焼酎", false));
            Assert.False(ALCOHOL.AlcholPercent_isJustOK(bag, "ビール", "ビール", false));
            Assert.Equal(-1, ALCOHOL.AlcoholPercentminmax(bag, "ビール", "どぶろく", true, -1));
        }

        [Fact]
        public void X3_shopping_history()
        {
            var a = new shopping_history { companyname = "A社", shopname = "駅前店", buyday = new DateTime(2021, 1, 2), name = "米", pay = 1100, intax = true, tax_percent = 10 };
            var b = new shopping_history { companyname = "A社", shopname = "本店", buyday = new DateTime(2021, 1, 3), name = "塩", pay = 100, intax = false, tax_percent = 8 };
            Assert.Equal(1000m, a.GetPay(false));
            Assert.Equal(108m, b.GetPay(true));
            Assert.Equal(100m, b.GetPay(false));

            shopping_history[] back = SHOPPING_HISTORY.textTOarr(SHOPPING_HISTORY.arrTOtext(new[] { a, b }, null), null);
            Assert.Equal(2, back.Length);
            Assert.Equal("本店", back[1].shopname);
            Assert.Equal(new DateTime(2021, 1, 2), back[0].buyday);
            Assert.Equal(1100m, back[0].pay);
            Assert.True(back[0].intax);
            Assert.Equal(new[] { "駅前店", "本店" }, SHOPPING_HISTORY.arrTO_companyTOshop(back)["A社"]);
            Assert.Null(SHOPPING_HISTORY.textTOobj("x", null));
        }

        [Fact]
        public void X7_encrypt_decrypt_and_hashes()
        {
            string secret = GENERIC.STRING.EncryptString("たんぱく質 60g", "pass");
            Assert.NotEqual("たんぱく質 60g", secret);
            Assert.Equal("たんぱく質 60g", GENERIC.STRING.DecryptString(secret, "pass"));
            Assert.ThrowsAny<Exception>(() => GENERIC.STRING.DecryptString(secret, "other"));

            string twice = GENERIC.STRING.CommonKeyCryptography2.Encryption2(true, "abc", "pw", "ERR");
            Assert.Equal("abc", GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, twice, "pw", "ERR"));
            Assert.Equal("ERR", GENERIC.STRING.CommonKeyCryptography2.Encryption2(false, "garbage", "pw", "ERR"));

            const string abc512 = "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f";
            Assert.Equal(abc512, GENERIC.STRING.Hash.SHA512("abc"));
            Assert.Equal(abc512, GENERIC.STRING.textTOhash("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GENERIC.STRING.strTOhash512("abc"));
        }

        [Fact]
        public void X2_game_of_life_patterns()
        {
            var bag = Bag(LIFEGAME.DEFAULT(), LIFEGAME.TITLEROW, LIFEGAME.STARTROW, LIFEGAME.KEYCOLUMN, LIFEGAME.ROWKUGIRI, LIFEGAME.COLUMNKUGIRI, LIFEGAME.OUTKUGIRI, LIFEGAME.OUTKUGIRI2);
            Assert.Equal(8, LIFEGAME.NameArr(bag, true, null).Length);
            Assert.Equal("glider", LIFEGAME.NameArr(bag, false, null)[6]);
            var glider = new[] { new[] { false, true, false }, new[] { false, false, true }, new[] { true, true, true } };
            Assert.Equal(glider, LIFEGAME.NameToPattern(bag, "グライダー", true, null));
            Assert.Equal(glider, LIFEGAME.NameToPattern(bag, "glider", false, null));
            bool[][] light = LIFEGAME.NameToPattern(bag, "信号灯", true, null);
            Assert.Equal(7, light.Length);
            Assert.All(light, row => Assert.Equal(7, row.Length));
            Assert.Equal(new[] { new bool[0] }, LIFEGAME.NameToPattern(bag, "宇宙船", true, null));
        }

        [Fact]
        public void X4_word_translation()
        {
            var ja = Bag(TRANSLATION.jaTOen_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            var es = Bag(TRANSLATION.enTOes_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            var pl = Bag(TRANSLATION.enTOpl_DEFAULT(), TRANSLATION.TITLEROW, TRANSLATION.STARTROW, TRANSLATION.KEYCOLUMN, TRANSLATION.ROWKUGIRI, TRANSLATION.COLUMNKUGIRI, TRANSLATION.OUTKUGIRI, TRANSLATION.OUTKUGIRI2);
            Assert.Equal("Calorie consumed in this physical activity is", TRANSLATION.japaneseTOenglish(ref ja, "この身体活動で消費したカロリーは", "ERR"));
            Assert.Equal("Please enter your weight (kg). Depending on body weight", TRANSLATION.japaneseTOenglish(ref ja, "体重(kg)を入力してください。体重によって、消費カロリーが異なります。", "ERR"));
            Assert.Equal("水上・水中活動", TRANSLATION.englishTOjapanese(ref ja, "Water and underwater activities", "ERR"));
            Assert.Equal("Deportes", TRANSLATION.FROMjapanese(ref ja, ref es, false, false, false, true, false, "スポーツ", "ERR"));
            Assert.Equal("スポーツ", TRANSLATION.TOjapanese(ref ja, ref es, false, false, false, true, false, "Deportes", "ERR"));
            Assert.Equal("ERR", TRANSLATION.FROMjapanese(ref ja, ref es, false, false, false, false, false, "スポーツ", "ERR"));

            // an unknown word is added, untranslated, and found again
            int before = ja.keys().Length;
            Assert.Equal("新しい運動", TRANSLATION.japaneseTOenglish(ref ja, "新しい運動", "ERR"));
            Assert.Equal(before + 1, ja.keys().Length);
            Assert.Equal("新しい運動", ja.item(164, "日本語(JAPANESE)", "ERR"));
            Assert.Equal("スポーツ(Sports)", TRANSLATION.FROMjapanese(ref ja, ref pl, false, false, false, false, true, "スポーツ", "ERR"));
            Assert.Equal("スポーツ(Sports)", pl.item(1, TRANSLATION.T_POLAND, "ERR"));
            Assert.Equal(before + 1, ja.keys().Length);
        }

        [Fact]
        public void X6_licence_order_text_and_key_check()
        {
            var order = new OLD_licencekey_order { startday = new DateTime(2018, 11, 1, 15, 0, 0), goalday = new DateTime(2018, 11, 30), days = 30 };
            Assert.Equal("2018/11/01 0:00:00～2018/11/30 23:59:59の期間内にライセンスキーを入力することにより、入力日から30日後（当日を１日目、翌日を２日目数える） 23:59:59まで有効なライセンスとなります。", order.infomation);
            Assert.Equal("", order.PCname);
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder("garbage", "PC-1"));
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder("", "PC-1"));
            Assert.Null(OLD_LICENCEKEY.licencekeyTOorder(GENERIC.STRING.EncryptString("2018/11/01", "PC-2"), "PC-1"));
        }
    }
}
