/*
 * Tests the dietary reference intake calculations: basal metabolic rate formulas, which sexes take
 * which pregnancy and lactation additions, the estimated energy requirement, nutrient lists,
 * per-nutrient reference intakes, the full set of intakes for an energy range, energy-percent and
 * gram targets for the macronutrients, and the protein requirement for children and pregnancy.
 * Tables are loaded from their default text with each table's own layout constants. The result of
 * one lookup feeds the next, as in O3, where weight and the default basal value feed ZOKUSEItoBMS
 * and its result goes into Estimation_energy. Many expected values are written as the formula they
 * must equal, which keeps the arithmetic visible.
 */
using System.Collections.Generic;
using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class Kijun2015Tests : Pinned
    {
        static eiyo E(string name, string tani) => new eiyo { name = name, tani = tani };

        /// <summary>
        /// true maps each sex to the additions it may take, and false maps each addition to the
        /// sexes allowed it. O3 and O5 pass the true form to functions that reject an addition the
        /// sex cannot take.
        /// </summary>
        static Dictionary<string, List<string>> ZokuseiTOaddition(bool zokuseiTOaddition)
        {
            var bag = Bag(KIJUN.ZOKUSEI.DEFALULT, KIJUN.ZOKUSEI.TITLEROW, KIJUN.ZOKUSEI.STARTROW, KIJUN.ZOKUSEI.KEYCOLUMN, KIJUN.ZOKUSEI.ROWKUGIRI, KIJUN.ZOKUSEI.COLUMNKUGIRI, KIJUN.ZOKUSEI.OUTKUGIRI, KIJUN.ZOKUSEI.OUTKUGIRI2);
            return KIJUN.ZOKUSEI.zokuseiANDaddition(bag, zokuseiTOaddition);
        }

        [Fact]
        public void O1_basal_metabolic_rate()
        {
            // minORmax picks the lowest (true) or highest (false) result among the formulas that
            // apply: 1497.13 and 1660.47 for a man of 30, 170 cm and 65 kg, with Harris_Benedict's
            // 1608.24 in between.
            Assert.Equal(1497.13, KIJUN.BASAL_METABOLIC_RATE.minORmax("だん性", 170, 65, 30, true, double.NaN), 2);
            Assert.Equal(1660.47, KIJUN.BASAL_METABOLIC_RATE.minORmax("だん性", 170, 65, 30, false, double.NaN), 2);
            Assert.Equal(66.473 + 13.7516 * 65 + 5.0033 * 170 - 6.755 * 30, KIJUN.BASAL_METABOLIC_RATE.Harris_Benedict("だん性", 170, 65, 30, -1), 6);
            // Schofield works in MJ and divides by 4.186 to get kcal: (0.034 × 50 + 3.538) × 1000
            // / 4.186 ≈ 1251.3.
            Assert.Equal((0.034 * 50 + 3.538) * 1000 / 4.186, KIJUN.BASAL_METABOLIC_RATE.Schofield("女性", 160, 50, 40, -1), 6);
            // FAO_WHO_UNU does not apply at 17 and returns the fallback; 国立健康栄養研究所 returns it for
            // the unrecognised 男性.
            Assert.Equal(-1, KIJUN.BASAL_METABOLIC_RATE.FAO_WHO_UNU("だん性", 170, 65, 17, -1));
            Assert.Equal(-1, KIJUN.BASAL_METABOLIC_RATE.国立健康栄養研究所("男性", 170, 65, 30, -1));
            // This formula takes the height in metres (1.6 for the 160 cm passed in): (1820 −
            // 167.36 + 3619) / 4.186 ≈ 1259.35.
            Assert.Equal((36.4 * 50 - 104.6 * 1.6 + 3619) / 4.186, KIJUN.BASAL_METABOLIC_RATE.FAO_WHO_UNU("女性", 160, 50, 40, -1), 6);
            // under 18 only two formulas apply; an unknown sex has none
            Assert.Equal(KIJUN.BASAL_METABOLIC_RATE.国立健康栄養研究所("だん性", 170, 65, 17, -1), KIJUN.BASAL_METABOLIC_RATE.minORmax("だん性", 170, 65, 17, true, -1), 6);
            // At 17 the lowest result is 国立健康栄養研究所 and the highest is Harris_Benedict, so only
            // those two formulas count.
            Assert.Equal(KIJUN.BASAL_METABOLIC_RATE.Harris_Benedict("だん性", 170, 65, 17, -1), KIJUN.BASAL_METABOLIC_RATE.minORmax("だん性", 170, 65, 17, false, double.NaN), 6);
            // With the unrecognised 男性 no formula applies, so minORmax returns the fallback -1.
            Assert.Equal(-1, KIJUN.BASAL_METABOLIC_RATE.minORmax("男性", 170, 65, 30, true, -1));
        }

        [Fact]
        public void O2_pregnancy_and_lactation_by_sex()
        {
            // だん性 has an empty addition list, while 女性 has the three pregnancy stages and
            // lactation in that order. In the reverse map, 授乳 belongs only to 女性, and だん性 is not a
            // key because it has no additions.
            Assert.Empty(ZokuseiTOaddition(true)["だん性"]);
            Assert.Equal(new[] { "妊娠初期", "妊娠中期", "妊娠後期", "授乳" }, ZokuseiTOaddition(true)["女性"]);
            Assert.Equal(new[] { "女性" }, ZokuseiTOaddition(false)["授乳"]);
            Assert.False(ZokuseiTOaddition(false).ContainsKey("だん性"));
        }

        [Fact]
        public void O3_energy_requirement()
        {
            // Five tables feed the energy estimate: default weight, the default value for
            // ZOKUSEItoBMS, levels, accumulation energy and additions.
            var weight = Bag(KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.DEFALULT, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.TITLEROW, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.STARTROW, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.KEYCOLUMN, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.ROWKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.COLUMNKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.OUTKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.OUTKUGIRI2);
            var bms = Bag(KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.DEFALULT, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.TITLEROW, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.STARTROW, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.KEYCOLUMN, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.ROWKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.COLUMNKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.OUTKUGIRI, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.OUTKUGIRI2);
            var level = Bag(KIJUN.KCAL.ACCUMULATION_LEVEL.DEFAULT, KIJUN.KCAL.ACCUMULATION_LEVEL.TITLEROW, KIJUN.KCAL.ACCUMULATION_LEVEL.STARTROW, KIJUN.KCAL.ACCUMULATION_LEVEL.KEYCOLUMN, KIJUN.KCAL.ACCUMULATION_LEVEL.ROWKUGIRI, KIJUN.KCAL.ACCUMULATION_LEVEL.COLUMNKUGIRI, KIJUN.KCAL.ACCUMULATION_LEVEL.OUTKUGIRI, KIJUN.KCAL.ACCUMULATION_LEVEL.OUTKUGIRI2);
            var accumulation = Bag(KIJUN.KCAL.ACCUMULATION_ENERGY.DEFAULT, KIJUN.KCAL.ACCUMULATION_ENERGY.TITLEROW, KIJUN.KCAL.ACCUMULATION_ENERGY.STARTROW, KIJUN.KCAL.ACCUMULATION_ENERGY.KEYCOLUMN, KIJUN.KCAL.ACCUMULATION_ENERGY.ROWKUGIRI, KIJUN.KCAL.ACCUMULATION_ENERGY.COLUMNKUGIRI, KIJUN.KCAL.ACCUMULATION_ENERGY.OUTKUGIRI, KIJUN.KCAL.ACCUMULATION_ENERGY.OUTKUGIRI2);
            var addition = Bag(KIJUN.KCAL.ADDITION_ENERGY.DEFALULT, KIJUN.KCAL.ADDITION_ENERGY.TITLEROW, KIJUN.KCAL.ADDITION_ENERGY.STARTROW, KIJUN.KCAL.ADDITION_ENERGY.KEYCOLUMN, KIJUN.KCAL.ADDITION_ENERGY.ROWKUGIRI, KIJUN.KCAL.ADDITION_ENERGY.COLUMNKUGIRI, KIJUN.KCAL.ADDITION_ENERGY.OUTKUGIRI, KIJUN.KCAL.ADDITION_ENERGY.OUTKUGIRI2);
            var sexes = ZokuseiTOaddition(true);

            // The chain runs from the default weight through ZOKUSEItoBMS to Estimation_energy,
            // which also takes the level factor, the accumulation energy and the addition.
            double kg = KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.ZOKUSEItoWEIGHTdefault(weight, "だん性", 30, -1);
            double bmr = KIJUN.KCAL.ZOKUSEItoBMS("だん性", 30, kg, KIJUN.KCAL.ZOKUSEI_TO_BMSdefault.ZOKUSEItoBMSdefault(bms, "だん性", 30, -1));
            // The level table holds levels 1 to 3, and level 2 at age 30 supplies the factor.
            Assert.Equal(new List<int> { 1, 2, 3 }, KIJUN.KCAL.ACCUMULATION_LEVEL.integer_list(level));
            double pal = KIJUN.KCAL.ACCUMULATION_LEVEL.Accumulation_level(level, 30, 2);
            double stored = KIJUN.KCAL.ACCUMULATION_ENERGY.AccumulationEnergy(accumulation, "だん性", 30);
            // An empty stage string means no pregnancy or lactation addition.
            double added = KIJUN.KCAL.ADDITION_ENERGY.ADDITION_energy(addition, sexes, "だん性", "", -1);
            Assert.Equal(2681.44, KIJUN.KCAL.Estimation_energy("だん性", 30, "", sexes, bmr, pal, stored, added), 2);

            // For a lactating woman of 35: 53.0 × 21.9 = 1160.7, × 1.75 = 2031.225, plus 350 =
            // 2381.225.
            Assert.Equal(53.0 * 21.9 * 1.75 + 350, KIJUN.KCAL.Estimation_energy("女性", 35, "授乳", sexes,
                KIJUN.KCAL.ZOKUSEItoBMS("女性", 35, 53.0, 21.9), pal, KIJUN.KCAL.ACCUMULATION_ENERGY.AccumulationEnergy(accumulation, "女性", 35),
                KIJUN.KCAL.ADDITION_ENERGY.ADDITION_energy(addition, sexes, "女性", "授乳", -1)), 6);
            // For 女性 at age 10 AccumulationEnergy gives 30.
            Assert.Equal(30, KIJUN.KCAL.ACCUMULATION_ENERGY.AccumulationEnergy(accumulation, "女性", 10));
            // error paths: a male given 授乳, an unknown sex, a level the age lacks
            Assert.True(double.IsNaN(KIJUN.KCAL.Estimation_energy("だん性", 30, "授乳", sexes, bmr, pal, stored, added)));
            Assert.Equal(-1, KIJUN.KCAL.ZOKUSEI_TO_WEIGHT_default.ZOKUSEItoWEIGHTdefault(weight, "男性", 30, -1));
            Assert.True(double.IsNaN(KIJUN.KCAL.ACCUMULATION_LEVEL.Accumulation_level(level, 80, 3)));
            // A NaN weight carries through ZOKUSEItoBMS as NaN.
            Assert.True(double.IsNaN(KIJUN.KCAL.ZOKUSEItoBMS("だん性", 30, double.NaN, 22.5)));
        }

        [Fact]
        public void O4_nutrient_lists()
        {
            var bag = Bag(KIJUN.EIYO.DEFAULT, KIJUN.EIYO.TITLEROW, KIJUN.EIYO.STARTROW, KIJUN.EIYO.KEYCOLUMN, KIJUN.EIYO.ROWKUGIRI, KIJUN.EIYO.COLUMNKUGIRI, KIJUN.EIYO.OUTKUGIRI, KIJUN.EIYO.OUTKUGIRI2);
            // alleiyolist has 72 nutrients, 21 of them in vitaminlist. three_eiyolist starts with
            // protein, includes carbohydrate and leaves energy out.
            Assert.Equal(72, KIJUN.EIYO.alleiyolist(bag).Count);
            Assert.Equal(21, KIJUN.EIYO.vitaminlist(bag).Count);
            Assert.Contains(E("ヨウ素", "μg"), KIJUN.EIYO.minerallist(bag));
            List<eiyo> three = KIJUN.EIYO.three_eiyolist(bag);
            Assert.Equal(E("たんぱく質", "g"), three[0]);
            Assert.Contains(E("炭水化物", "g"), three);
            Assert.DoesNotContain(E("エネルギー", "kcal"), three);
        }

        [Fact]
        public void O5_reference_intake_per_nutrient()
        {
            var bag = Bag(KIJUN.FIVE_EIYO.DEFAULT(), KIJUN.FIVE_EIYO.TITLEROW, KIJUN.FIVE_EIYO.STARTROW, KIJUN.FIVE_EIYO.KEYCOLUMN, KIJUN.FIVE_EIYO.ROWKUGIRI, KIJUN.FIVE_EIYO.COLUMNKUGIRI, KIJUN.FIVE_EIYO.OUTKUGIRI, KIJUN.FIVE_EIYO.OUTKUGIRI2);
            var b1 = E("ビタミンＢ１", "mg");
            var iron = E("鉄", "mg");
            // The two bools select which value of the row is read: a man of 30 gets 6.5 iron and a
            // woman 10.5. An upper bound the table leaves open, as for potassium, reads as
            // positive infinity.
            Assert.Equal(6.5, KIJUN.FIVE_EIYO.absolutely_item(bag, iron, "だん性", 30, false, true, -1));
            Assert.Equal(10.5, KIJUN.FIVE_EIYO.absolutely_item(bag, iron, "女性", 30, true, false, -1));
            Assert.Equal(double.PositiveInfinity, KIJUN.FIVE_EIYO.absolutely_item(bag, E("カリウム", "mg"), "だん性", 30, false, false, -1));
            // B1 has a relative value here but no absolute one, so the absolute lookup gives -1.
            Assert.Equal(-1, KIJUN.FIVE_EIYO.absolutely_item(bag, b1, "だん性", 30, false, true, -1));
            // absolutelyAddition_item returns a stage's addition only when the sexes map allows
            // it: 15 iron for a woman in 妊娠中期, -1 for だん性.
            Assert.Equal(15, KIJUN.FIVE_EIYO.absolutelyAddition_item(bag, iron, ZokuseiTOaddition(true), "女性", "妊娠中期", false, -1));
            Assert.Equal(-1, KIJUN.FIVE_EIYO.absolutelyAddition_item(bag, iron, ZokuseiTOaddition(true), "だん性", "妊娠中期", false, -1));
            // B1 scales with energy: the upper bound is 0.00054 × 2700 = 1.458. Iron has no
            // relative value, so it gives -1.
            Assert.Equal(1.458, KIJUN.FIVE_EIYO.relative_item(bag, b1, 2000, 2700, null, "だん性", 30, false, false, -1), 6);
            Assert.Equal(-1, KIJUN.FIVE_EIYO.relative_item(bag, iron, 2000, 2700, null, "だん性", 30, false, false, -1));
            // refrenceeiyoname names the nutrient a relative value is based on, energy for B1, and
            // returns null for iron.
            Assert.Equal(E("エネルギー", "kcal"), KIJUN.FIVE_EIYO.refrenceeiyoname(bag, b1, null));
            Assert.Null(KIJUN.FIVE_EIYO.refrenceeiyoname(bag, iron, null));
            // The text form shows the per-kcal range; an unknown nutrient returns the fallback
            // text.
            Assert.Equal("エネルギー1kcalあたり0.00045～0.00054mg", KIJUN.FIVE_EIYO.refrenceeiyostring(bag, b1, "だん性", 30, false, "ERR"));
            Assert.Equal("ERR", KIJUN.FIVE_EIYO.refrenceeiyostring(bag, E("鉛", "mg"), "だん性", 30, false, "ERR"));
        }

        [Fact]
        public void O6_all_nutrients_at_once()
        {
            var energy = new minmaxdbl { min = 2000, max = 2700 };
            // eiyoTOminmax builds every nutrient for one sex, age and stage from an energy range.
            // The relative ones scale with it: B1 runs from 0.00045 × 2000 = 0.9 to 0.00054 × 2700
            // = 1.458, B2 from 1.0 to 1.62, and niacin from 9.6 to 15.552.
            Dictionary<eiyo, minmaxdbl> man = KIJUN.OLD_FIVE_EIYO.eiyoTOminmax("だん性", 30, false, "", energy);
            Assert.Equal("0.9～1.458mg", man[E("ビタミンＢ１", "mg")].minmax(1, "mg"));
            Assert.Equal(1.0, man[E("ビタミンＢ２", "mg")].min, 9);
            Assert.Equal(1.62, man[E("ビタミンＢ２", "mg")].max, 9);
            Assert.Equal(9.6, man[E("ナイアシン", "mg")].min, 9);
            Assert.Equal(15.552, man[E("ナイアシン", "mg")].max, 9);
            // The energy range passed in is not changed by the call.
            Assert.Equal(2000, energy.min);
            Assert.Equal(2700, energy.max);
            // Fiber and potassium have only a lower bound, so their max is positive infinity.
            Assert.Equal(20, man[E("食物繊維", "g")].min);
            Assert.Equal(double.PositiveInfinity, man[E("食物繊維", "g")].max);
            Assert.Equal(6.5, man[E("鉄", "mg")].min);
            Assert.Equal(3000, man[E("カリウム", "mg")].min);
            Assert.Equal(double.PositiveInfinity, man[E("カリウム", "mg")].max);

            // For 妊娠中期 each bound gets the stage's addition: B1 min is 0.81 + 0.2 = 1.01, B2 max
            // 1.32 + 0.3 = 1.62, and iron 9.0 + 12.5 to 10.5 + 15.0. Niacin stays 0.0048 × 1800 =
            // 8.64.
            Dictionary<eiyo, minmaxdbl> woman = KIJUN.OLD_FIVE_EIYO.eiyoTOminmax("女性", 30, true, "妊娠中期", new minmaxdbl { min = 1800, max = 2200 });
            Assert.Equal(0.00045 * 1800 + 0.2, woman[E("ビタミンＢ１", "mg")].min, 9);
            Assert.Equal(0.0006 * 2200 + 0.3, woman[E("ビタミンＢ２", "mg")].max, 9);
            Assert.Equal(0.0048 * 1800, woman[E("ナイアシン", "mg")].min, 9);
            Assert.Equal(9.0 + 12.5, woman[E("鉄", "mg")].min, 9);
            Assert.Equal(10.5 + 15.0, woman[E("鉄", "mg")].max, 9);
        }

        [Fact]
        public void O7_percent_of_energy_grams_and_kcal_per_gram()
        {
            var eiyobag = Bag(KIJUN.EIYO.DEFAULT, KIJUN.EIYO.TITLEROW, KIJUN.EIYO.STARTROW, KIJUN.EIYO.KEYCOLUMN, KIJUN.EIYO.ROWKUGIRI, KIJUN.EIYO.COLUMNKUGIRI, KIJUN.EIYO.OUTKUGIRI, KIJUN.EIYO.OUTKUGIRI2);
            var percent = Bag(KIJUN.THREE_EIYO.PERCENT_ENERGY.DEFAULT, KIJUN.THREE_EIYO.PERCENT_ENERGY.TITLEROW, KIJUN.THREE_EIYO.PERCENT_ENERGY.STARTROW, KIJUN.THREE_EIYO.PERCENT_ENERGY.KEYCOLUMN, KIJUN.THREE_EIYO.PERCENT_ENERGY.ROWKUGIRI, KIJUN.THREE_EIYO.PERCENT_ENERGY.COLUMNKUGIRI, KIJUN.THREE_EIYO.PERCENT_ENERGY.OUTKUGIRI, KIJUN.THREE_EIYO.PERCENT_ENERGY.OUTKUGIRI2);
            // Gives the percent of energy for each macronutrient by sex and age; false reads the
            // upper bound and true the lower, so protein for a man of 55 runs from 14 to 20, and
            // saturated fat's upper bound is 7.
            var max = KIJUN.THREE_EIYO.PERCENT_ENERGY.percent_energy(percent, KIJUN.EIYO.three_eiyolist(eiyobag), "だん性", 55, false, null);
            Assert.Equal(20, max[E("たんぱく質", "g")]);
            Assert.Equal(7, max[E("飽和脂肪酸", "g")]);
            Assert.Equal(14, KIJUN.THREE_EIYO.PERCENT_ENERGY.percent_energy(percent, KIJUN.EIYO.three_eiyolist(eiyobag), "だん性", 55, true, null)[E("たんぱく質", "g")]);
            // A 1-year-old girl has no saturated-fat entry, and 男性 gives null rather than an empty
            // map.
            Assert.False(KIJUN.THREE_EIYO.PERCENT_ENERGY.percent_energy(percent, KIJUN.EIYO.three_eiyolist(eiyobag), "女性", 1, false, null).ContainsKey(E("飽和脂肪酸", "g")));
            Assert.Null(KIJUN.THREE_EIYO.PERCENT_ENERGY.percent_energy(percent, KIJUN.EIYO.three_eiyolist(eiyobag), "男性", 30, false, null));

            var gramme = Bag(KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.DEFAULT, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.TITLEROW, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.STARTROW, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.KEYCOLUMN, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.ROWKUGIRI, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.COLUMNKUGIRI, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.OUTKUGIRI, KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.OUTKUGIRI2);
            // gramme_energy gives fixed amounts by sex and age in each nutrient's own unit, mg for
            // cholesterol, and null for an unknown sex.
            var grams = KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.gramme_energy(gramme, "女性", 70, false, null);
            Assert.Equal(8, grams[E("n-6系脂肪酸", "g")]);
            Assert.Equal(2.9, grams[E("n-3系脂肪酸", "g")]);
            Assert.Equal(199.9, grams[E("コレステロール", "mg")]);
            Assert.Null(KIJUN.THREE_EIYO.GRAMME_THREE_EIYO.gramme_energy(gramme, "男性", 30, false, null));

            var tani = Bag(KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.DEFAULT, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.TITLEROW, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.STARTROW, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.KEYCOLUMN, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.ROWKUGIRI, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.COLUMNKUGIRI, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.OUTKUGIRI, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.OUTKUGIRI2);
            // The kcal-per-gram values come back in table order: 4, 9, 9, 4.
            Assert.Equal(new[] { 4d, 9, 9, 4 }, KIJUN.THREE_EIYO.SPECIFIED_TANI_ENERGY.specified_tani_energy(tani).Values);
        }

        [Fact]
        public void O8_protein_for_children_and_pregnancy()
        {
            var bag = Bag(KIJUN.THREE_EIYO.PROTEIN.DEFAULT, KIJUN.THREE_EIYO.PROTEIN.TITLEROW, KIJUN.THREE_EIYO.PROTEIN.STARTROW, KIJUN.THREE_EIYO.PROTEIN.KEYCOLUMN, KIJUN.THREE_EIYO.PROTEIN.ROWKUGIRI, KIJUN.THREE_EIYO.PROTEIN.COLUMNKUGIRI, KIJUN.THREE_EIYO.PROTEIN.OUTKUGIRI, KIJUN.THREE_EIYO.PROTEIN.OUTKUGIRI2);
            // The expected accumulation is 4.7 × 1000 / 365 × 0.139 / 35.6 ≈ 0.0503 for an
            // 11-year-old boy of 35.6 kg.
            double gain = KIJUN.THREE_EIYO.PROTEIN.defaultWeightPlus(bag, 11, "だん性", true, -1);
            double body = KIJUN.THREE_EIYO.PROTEIN.BodyProteinPercent(bag, 11, "だん性", true, -1);
            double accumulation = KIJUN.THREE_EIYO.PROTEIN.protein_accumulation(11, 35.6, gain, body, -1);
            Assert.Equal(4.7 * 1000 / 365 * 0.139 / 35.6, accumulation, 9);
            double keep = KIJUN.THREE_EIYO.PROTEIN.NormalProteinKeep(KIJUN.THREE_EIYO.PROTEIN.GoodProteinKeep(bag, "だん性", 11, true, -1), KIJUN.THREE_EIYO.PROTEIN.KeepEfficencyPercent(bag, "だん性", 11, true, -1));
            double tissue = KIJUN.THREE_EIYO.PROTEIN.proteinNewTissueAccumulation(accumulation, KIJUN.THREE_EIYO.PROTEIN.ProteinAccmulationEfficiency(bag, "だん性", 11, true, -1));
            // Maintenance 0.66 / 0.75 = 0.88 plus tissue accumulation 0.0503 / 0.40 ≈ 0.126 gives
            // about 1.006; with false the sum is multiplied by 1.25, giving about 1.257.
            Assert.Equal((0.66 / 0.75 + 4.7 * 1000 / 365 * 0.139 / 35.6 / 0.40) * 1.25, KIJUN.THREE_EIYO.PROTEIN.DiretaryReferenceIntakes(keep, tissue, false), 9);
            // At 30 defaultWeightPlus gives 0, but GoodProteinKeep gives NaN rather than the -1
            // fallback.
            Assert.Equal(0, KIJUN.THREE_EIYO.PROTEIN.defaultWeightPlus(bag, 30, "だん性", true, -1));
            Assert.True(double.IsNaN(KIJUN.THREE_EIYO.PROTEIN.GoodProteinKeep(bag, "だん性", 30, true, -1)));

            var addition = Bag(KIJUN.THREE_EIYO.PROTEIN_ADDITION.DEFALUT, KIJUN.THREE_EIYO.PROTEIN_ADDITION.TITLEROW, KIJUN.THREE_EIYO.PROTEIN_ADDITION.STARTROW, KIJUN.THREE_EIYO.PROTEIN_ADDITION.KEYCOLUMN, KIJUN.THREE_EIYO.PROTEIN_ADDITION.ROWKUGIRI, KIJUN.THREE_EIYO.PROTEIN_ADDITION.COLUMNKUGIRI, KIJUN.THREE_EIYO.PROTEIN_ADDITION.OUTKUGIRI, KIJUN.THREE_EIYO.PROTEIN_ADDITION.OUTKUGIRI2);
            // For 妊娠後期 the accumulation of 8.16 is divided by an efficiency of 0.43, about 18.98.
            // A stage missing from the table, such as 産後, returns the fallback.
            double late = KIJUN.THREE_EIYO.PROTEIN_ADDITION.protein_accumulation(addition, "妊娠後期", -1);
            Assert.Equal(8.16 / 0.43, KIJUN.THREE_EIYO.PROTEIN_ADDITION.proteinNewTissueAccumulation(late, KIJUN.THREE_EIYO.PROTEIN_ADDITION.ProteinAccmulationEfficiency(addition, "妊娠後期", -1)), 9);
            Assert.Equal(-1, KIJUN.THREE_EIYO.PROTEIN_ADDITION.protein_accumulation(addition, "産後", -1));
        }
    }
}
