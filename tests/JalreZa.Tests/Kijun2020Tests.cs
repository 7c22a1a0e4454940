/*
 * Pins the tables under KIJUN2020 as they ship. Each test loads a DEFAULT table text into a
 * textbag through Pinned.Bag, using that table class's own title row, start row, key column and
 * separators. It then checks lookups and calc formulas against fixed numbers. Every lookup takes a
 * fallback as its last argument and returns it for a sex, age, nutrient or condition the table
 * lacks; the tests probe this with -1 or NaN. Nutrients are passed as new eiyo instances built
 * from name and unit, so finding them in a table or dictionary relies on eiyo comparing by value.
 */
using System.Collections.Generic;
using System.Linq;
using JalreZa;
using Xunit;
using static JalreZa.KIJUN2020;

namespace JalreZa.Tests
{
    /// <summary>
    /// Derives from Pinned, whose constructor resets the culture before each test, so number
    /// parsing and language-dependent lookups always start from the same state.
    /// </summary>
    public class Kijun2020Tests : Pinned
    {
        [Fact]
        public void K1_estimated_energy_requirement()
        {
            // The energy table is parsed once here and reused for every lookup in this test.
            var bag = Bag(KCAL.DEFAULT(), KCAL.TITLEROW, KCAL.STARTROW, KCAL.KEYCOLUMN, KCAL.ROWKUGIRI, KCAL.COLUMNKUGIRI, KCAL.OUTKUGIRI, KCAL.OUTKUGIRI2);
            // The fourth argument picks between the two values the method name joins: true gives
            // the basal reference value and false gives the reference weight for the same sex and
            // age row. Both feed 基礎代謝量 below.
            double reference = KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "だん性", 30, true, true, double.NaN);
            double weight = KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "だん性", 30, false, true, double.NaN);
            // Activity levels come back as full-width digit strings in table order, and these same
            // strings are the keys 身体活動レベルから数値 expects.
            Assert.Equal(new[] { "１", "２", "３" }, KCAL.身体活動レベル一覧_ListOfPhysicalActivityLevels(bag));
            double level = KCAL.身体活動レベルから数値(bag, "だん性", 30, "２", true, double.NaN);
            // With NaN for the two optional terms and null for the last argument, the result holds
            // exactly one entry, keyed by an eiyo whose unit is "kcal".
            var energy = KCAL.calc.推定エネルギー必要量_EstimatedEnergyRequirements(KCAL.calc.基礎代謝量_BasalMetabolicRate(reference, weight), level, double.NaN, double.NaN, null);
            // Pinned to two decimals for the 30-year row at level "２".
            Assert.Equal(2681.44, energy.Single().Value, 2);
            Assert.Equal("kcal", energy.Single().Key.tani);

            // children store energy; pregnancy and lactation add to it
            double gain = KCAL.体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(bag, "だん性", 10, true, true, double.NaN);
            // Same flag pattern as above: true gives the weight gain and false gives the energy
            // density for the 10-year row.
            double density = KCAL.体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(bag, "だん性", 10, false, true, double.NaN);
            // The expected storage is written out as 4.6 × 1000 / 365 × 3, which is about 37.808.
            // At age 30 the next assertion shows the storage drops to zero.
            Assert.Equal(4.6 * 1000 / 365 * 3, KCAL.calc.小児のエネルギー蓄積量_EnergyStorageInChildren(10, gain, density), 6);
            Assert.Equal(0, KCAL.calc.小児のエネルギー蓄積量_EnergyStorageInChildren(30, gain, density));
            var addition = Bag(KCAL.DEFAULT_ENERGYADDITION(), KCAL.TITLEROW, KCAL.STARTROW, KCAL.KEYCOLUMN, KCAL.ROWKUGIRI, KCAL.COLUMNKUGIRI, KCAL.OUTKUGIRI, KCAL.OUTKUGIRI2);
            // The addition table is a separate text with the same layout constants. "授乳" holds
            // 350, while "産後" is not a row and returns the fallback.
            Assert.Equal(350, KCAL.妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(addition, "授乳", true, double.NaN));
            Assert.Equal(-1, KCAL.妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(addition, "産後", true, -1));

            // unknown sex, a blank ("─") cell
            Assert.Equal(-1, KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "男性", 30, true, true, -1));
            // For age 80 at level "３" the lookup yields the fallback, so a non-numeric cell is
            // never returned as a number.
            Assert.Equal(-1, KCAL.身体活動レベルから数値(bag, "だん性", 80, "３", true, -1));
        }

        [Fact]
        public void K2_protein_for_children_pregnancy_and_lactation()
        {
            var bag = Bag(PROTEIN.DEFAULT(), PROTEIN.TITLEROW, PROTEIN.STARTROW, PROTEIN.KEYCOLUMN, PROTEIN.ROWKUGIRI, PROTEIN.COLUMNKUGIRI, PROTEIN.OUTKUGIRI, PROTEIN.OUTKUGIRI2);
            // Local helper: which, from 0 to 5, sets exactly one of the six flags of 諸情報 and so
            // picks that column for the sex and age. NaN is the fallback, so a missing cell
            // carries on as NaN through the sums below.
            double Info(string sex, int age, int which) => PROTEIN.諸情報(bag, sex, age, true, which == 0, which == 1, which == 2, which == 3, which == 4, which == 5, double.NaN);
            // Rebuilds the chain a caller must follow: maintenance need plus the lactation
            // addition, then protein accumulation and new-tissue accumulation, then a final step
            // that returns the average requirement when earTRUErdaFALSE is true and the
            // recommended amount when it is false.
            double Ear(string sex, int age, string addition, bool earTRUErdaFALSE)
            {
                double weight = Info(sex, age, 0);
                // The lactation addition is computed whatever the addition string is. The checks
                // below show "授乳" adding 14.04 and a pregnancy string adding 0.
                double maintenance = PROTEIN.calc.維持必要量_MaintenanceRequirement(Info(sex, age, 4), Info(sex, age, 5), weight)
                    + PROTEIN.calc.維持必要量への授乳婦における付加量_AdditionalAmountInLactatingWomenToMaintenanceRequirements(addition, PROTEIN.DEFAULT_母乳中たんぱく質量_ProteinMassInBreastMilk, PROTEIN.DEFAULT_食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein);
                // Both age and the addition string are passed, so accumulation can follow either
                // the growth case or the pregnancy case.
                double accumulated = PROTEIN.calc.たんぱく質蓄積量_AmountOfProteinAccumulated(weight, Info(sex, age, 1), Info(sex, age, 2), age, addition);
                return PROTEIN.calc.推定平均必要量or推奨量_EstimatedAverageRequirement_or_RecommendedAmount(maintenance, PROTEIN.calc.新生組織蓄積量_NewTissueAccumulation(accumulated, Info(sex, age, 3)), earTRUErdaFALSE);
            }
            // Spot checks of raw columns: index 0 (weight) for a 10-year-old is 35.6, and index 5
            // is 75.
            Assert.Equal(35.6, Info("だん性", 10, 0));
            Assert.Equal(75, Info("だん性", 10, 5));
            Assert.Equal(35.80, Ear("だん性", 10, "", true), 2);
            // The recommended amount, 44.75, is exactly 1.25 times the average requirement of
            // 35.80 for the same inputs.
            Assert.Equal(44.75, Ear("だん性", 10, "", false), 2);
            // A 1-year-old girl's row exercises the child case with the other sex key.
            Assert.Equal(12.33, Ear("女性", 1, "", true), 2);
            // lactation: 0.78 L x 12.6 g/L / 70 %; pregnancy adds g/day
            Assert.Equal(14.04, PROTEIN.calc.維持必要量への授乳婦における付加量_AdditionalAmountInLactatingWomenToMaintenanceRequirements("授乳", PROTEIN.DEFAULT_母乳中たんぱく質量_ProteinMassInBreastMilk, PROTEIN.DEFAULT_食事性たんぱく質から母乳たんぱく質への変換効率_EfficiencyOfConversionFromDietaryProteinToBreastMilkProtein), 2);
            // Even with the same 9.828 and 70 figures, a pregnancy string gets no lactation
            // addition.
            Assert.Equal(0, PROTEIN.calc.維持必要量への授乳婦における付加量_AdditionalAmountInLactatingWomenToMaintenanceRequirements("妊娠後期", 9.828, 70));
            // For "妊娠後期" the accumulation comes out as 8.16 with weight 50, zero growth inputs and
            // age 30.
            Assert.Equal(8.16, PROTEIN.calc.たんぱく質蓄積量_AmountOfProteinAccumulated(50, 0, 0, 30, "妊娠後期"));
            // An empty addition and a null addition must give the same result, so callers may pass
            // either to mean no addition.
            Assert.Equal(PROTEIN.calc.たんぱく質蓄積量_AmountOfProteinAccumulated(35.6, 3.6, 14.6, 10, ""), PROTEIN.calc.たんぱく質蓄積量_AmountOfProteinAccumulated(35.6, 3.6, 14.6, 10, null));
            // An unknown sex key gives the fallback, and so does an age row with no cell for the
            // chosen column.
            Assert.Equal(-1, PROTEIN.諸情報(bag, "男性", 10, true, true, false, false, false, false, false, -1));
            Assert.Equal(-1, PROTEIN.諸情報(bag, "だん性", 30, true, true, false, false, false, false, false, -1));
        }

        [Fact]
        public void K3_fatty_acids_and_fibre()
        {
            // The fat and carbohydrate table covers four nutrients, as eiyolist reports.
            var bag = Bag(FATandCARBOHYDRATES.DEFAULT(), FATandCARBOHYDRATES.TITLEROW, FATandCARBOHYDRATES.STARTROW, FATandCARBOHYDRATES.KEYCOLUMN, FATandCARBOHYDRATES.ROWKUGIRI, FATandCARBOHYDRATES.COLUMNKUGIRI, FATandCARBOHYDRATES.OUTKUGIRI, FATandCARBOHYDRATES.OUTKUGIRI2);
            var fibre = new eiyo { name = "食物繊維（総量）", tani = "g" };
            Assert.Equal(4, FATandCARBOHYDRATES.eiyolist(bag).Length);
            // The fifth argument picks the side of the range. Fibre reads 21 on the true side and
            // returns the fallback on the false side, where it has no value.
            Assert.Equal(8, FATandCARBOHYDRATES.sexANDageANDeiyokindTOminmax(bag, "女性", 45, new eiyo { name = "n-6系脂肪酸", tani = "g" }, true, -1));
            Assert.Equal(21, FATandCARBOHYDRATES.sexANDageANDeiyokindTOminmax(bag, "だん性", 30, fibre, true, -1));
            Assert.Equal(-1, FATandCARBOHYDRATES.sexANDageANDeiyokindTOminmax(bag, "だん性", 30, fibre, false, -1));
            // Two flags follow the addition string. With both false, saturated fatty acids in
            // mid-pregnancy read 7; with the second flag true, the cell is missing and the
            // fallback returns.
            Assert.Equal(7, FATandCARBOHYDRATES.additionANDeiyokindTOminmax(bag, new eiyo { name = "飽和脂肪酸", tani = "g" }, "妊娠中期", false, false, -1));
            Assert.Equal(-1, FATandCARBOHYDRATES.additionANDeiyokindTOminmax(bag, new eiyo { name = "飽和脂肪酸", tani = "g" }, "妊娠中期", false, true, -1));
            Assert.Equal(-1, FATandCARBOHYDRATES.sexANDageANDeiyokindTOminmax(bag, "男性", 30, fibre, true, -1));
            // Age 0 matches no row.
            Assert.Equal(-1, FATandCARBOHYDRATES.sexANDageANDeiyokindTOminmax(bag, "だん性", 0, fibre, true, -1));
        }

        [Fact]
        public void K4_vitamins()
        {
            var bag = Bag(VITAMIN.DEFAULT(), VITAMIN.TITLEROW, VITAMIN.STARTROW, VITAMIN.KEYCOLUMN, VITAMIN.ROWKUGIRI, VITAMIN.COLUMNKUGIRI, VITAMIN.OUTKUGIRI, VITAMIN.OUTKUGIRI2);
            // list(bag, true) narrows the result to four vitamins in table order, while list(bag,
            // false) gives all nine, the first of them in μg.
            Assert.Equal(new[] { "ビタミンＢ１", "ビタミンＢ２", "ナイアシン", "ビタミンＢ６" }, VITAMIN.list(bag, true).Select(e => e.name));
            Assert.Equal(9, VITAMIN.list(bag, false).Length);
            Assert.Equal("μg", VITAMIN.list(bag, false)[0].tani);

            var a = new eiyo { name = "ビタミンＡ（レチノール当量）", tani = "μg" };
            var niacin = new eiyo { name = "ナイアシン", tani = "mg" };
            // Ages 16 and 20 both read 650 on the false side, so both ages resolve to rows holding
            // the same value.
            Assert.Equal(650, VITAMIN.sexANDageANDeiyokindTOminmax(bag, a, "女性", 16, false, -1));
            Assert.Equal(650, VITAMIN.sexANDageANDeiyokindTOminmax(bag, a, "女性", 20, false, -1));
            // Niacin at 80 has no absolute value; its figures come from the relative lookup below.
            Assert.Equal(-1, VITAMIN.sexANDageANDeiyokindTOminmax(bag, niacin, "女性", 80, true, -1));

            // Energy targets are keyed by fresh eiyo instances, which the relative lookup finds by
            // value, not by reference.
            var min = new Dictionary<eiyo, double> { [new eiyo { name = "エネルギー", tani = "kcal" }] = 2000 };
            var max = new Dictionary<eiyo, double> { [new eiyo { name = "エネルギー", tani = "kcal" }] = 2500 };
            // The relative form combines the table row with the energy entries in min and max. For
            // the same row, true gives 9.6 and false gives 14.4.
            Assert.Equal(9.6, VITAMIN.sexANDageANDeiyokindTOminmax_relative(bag, niacin, "女性", 80, true, min, max, -1), 6);
            Assert.Equal(14.4, VITAMIN.sexANDageANDeiyokindTOminmax_relative(bag, niacin, "女性", 80, false, min, max, -1), 6);
            // The last two flags pick the cell: B12 in mid-pregnancy reads 0.3 with both flags
            // true, and vitamin E reads 6.5 with the last flag false.
            Assert.Equal(0.3, VITAMIN.eiyoANDadditionTOminmax_additionORchange(bag, new eiyo { name = "ビタミンＢ１２", tani = "μg" }, "妊娠中期", true, true, -1));
            Assert.Equal(6.5, VITAMIN.eiyoANDadditionTOminmax_additionORchange(bag, new eiyo { name = "ビタミンＥ（α－トコフェノール）", tani = "mg" }, "妊娠中期", true, false, -1));
            Assert.Equal(-1, VITAMIN.sexANDageANDeiyokindTOminmax(bag, a, "男性", 30, true, -1));
            // Vitamin A has no cell for this combination, so the fallback comes back.
            Assert.Equal(-1, VITAMIN.eiyoANDadditionTOminmax_additionORchange(bag, a, "妊娠中期", true, false, -1));
        }

        [Fact]
        public void K5_major_minerals()
        {
            // This class names its outer separators OUTSTRING and OUTSTRING2; they fill the same
            // Bag slots that the other classes fill with OUTKUGIRI constants.
            var bag = Bag(MINERALS_LARGE.DEFAULT(), MINERALS_LARGE.TITLEROW, MINERALS_LARGE.STARTROW, MINERALS_LARGE.KEYCOLUMN, MINERALS_LARGE.ROWKUGIRI, MINERALS_LARGE.COLUMNKUGIRI, MINERALS_LARGE.OUTSTRING, MINERALS_LARGE.OUTSTRING2);
            Assert.Equal(new[] { "ナトリウム", "カリウム", "カルシウム", "マグネシウム", "リン" }, MINERALS_LARGE.list(bag).Select(e => e.name));
            var k = new eiyo { name = "カリウム", tani = "mg" };
            Assert.Equal(1400, MINERALS_LARGE.sexANDageANDeiyokindTOminmax(bag, "だん性", 3, k, true, -1));
            // Potassium at age 3 has no upper value, and the lookup reports this as positive
            // infinity rather than the fallback.
            Assert.Equal(double.PositiveInfinity, MINERALS_LARGE.sexANDageANDeiyokindTOminmax(bag, "だん性", 3, k, false, -1));
            // Magnesium carries a mid-pregnancy addition of 30; potassium has none, so the next
            // assertion gets -1.
            Assert.Equal(30, MINERALS_LARGE.eiyoANDadditionTOminmax(bag, new eiyo { name = "マグネシウム", tani = "mg" }, "妊娠中期", true, -1));
            Assert.Equal(-1, MINERALS_LARGE.eiyoANDadditionTOminmax(bag, k, "妊娠中期", true, -1));
            Assert.Equal(-1, MINERALS_LARGE.sexANDageANDeiyokindTOminmax(bag, "男性", 30, k, true, -1));
        }

        [Fact]
        public void K6_trace_minerals_and_less_iron()
        {
            var bag = Bag(MINERALS_SMALL.DEFAULT(), MINERALS_SMALL.TITLEROW, MINERALS_SMALL.STARTROW, MINERALS_SMALL.KEYCOLUMN, MINERALS_SMALL.ROWKUGIRI, MINERALS_SMALL.COLUMNKUGIRI, MINERALS_SMALL.OUTKUGIRI, MINERALS_SMALL.OUTKUGIRI2);
            var fe = new eiyo { name = "鉄分", tani = "mg" };
            var zinc = new eiyo { name = "亜鉛", tani = "mg" };
            Assert.Equal(9, MINERALS_SMALL.list(bag).Length);
            // Assert.Equal without a precision compares doubles exactly, so these four-decimal
            // values must come back exactly as written.
            Assert.Equal(3.0667, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, fe, "女性", 1, true, true, -1));
            Assert.Equal(5.92, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, fe, "女性", 80, true, false, -1));
            Assert.Equal(5.2667, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, fe, "女性", 30, true, true, -1));
            // For the same 30-year-old woman, the fourth argument switches the result from 5.2667
            // to 8.9333.
            Assert.Equal(8.9333, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, fe, "女性", 30, false, true, -1));
            // men have no less-iron values: the normal row serves
            Assert.Equal(6.3333, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, fe, "だん性", 30, true, true, -1));
            Assert.Equal(8, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, zinc, "女性", 30, true, false, -1));
            // Lactation additions with both flags true: zinc reads 2.96 and iron reads 2.0.
            Assert.Equal(2.96, MINERALS_SMALL.eiyoANDadditionTOminmax(bag, zinc, "授乳", true, true, -1));
            Assert.Equal(2.0, MINERALS_SMALL.eiyoANDadditionTOminmax(bag, fe, "授乳", true, true, -1));
            Assert.Equal(-1, MINERALS_SMALL.sexANDageANDeiyokindTOminmax(bag, zinc, "男性", 30, false, true, -1));
            // "鉛" is not a nutrient of this table, so the addition lookup returns the fallback.
            Assert.Equal(-1, MINERALS_SMALL.eiyoANDadditionTOminmax(bag, new eiyo { name = "鉛", tani = "mg" }, "授乳", true, true, -1));
        }

        [Fact]
        public void K7_percent_of_energy()
        {
            var bag = Bag(PERCENTENERGY.DEFAULT(), PERCENTENERGY.TITLEROW, PERCENTENERGY.STARTROW, PERCENTENERGY.KEYCOLUMN, PERCENTENERGY.ROWKUGIRI, PERCENTENERGY.COLUMNKUGIRI, PERCENTENERGY.OUTKUGIRI, PERCENTENERGY.OUTKUGIRI2);
            var fat = new eiyo { name = "脂質", tani = "g" };
            Assert.Equal(4, PERCENTENERGY.list(bag).Length);
            // kcalTOpercent returns one dictionary per side, and false gives the upper percentages
            // for the sex and age. With an unknown sex it returns the null fallback, as the last
            // assertion shows.
            Dictionary<eiyo, double> max = PERCENTENERGY.kcalTOpercent(bag, "だん性", 30, false, null);
            Assert.Equal(20, max[new eiyo { name = "たんぱく質", tani = "g" }]);
            Assert.Equal(7, max[new eiyo { name = "飽和脂肪酸", tani = "g" }]);
            // The fat entry is 23, that is 30 − 7: the saturated fatty acid share is taken out of
            // the fat bound.
            Assert.Equal(30 - 7, max[fat]);
            Assert.Equal(65, max[new eiyo { name = "炭水化物", tani = "g" }]);
            // Fat is 9 kcal per gram; a nutrient the table lacks, such as alcohol, returns the
            // fallback.
            Assert.Equal(9, PERCENTENERGY.grammekcal(bag, fat, true, -1));
            Assert.Equal(-1, PERCENTENERGY.grammekcal(bag, new eiyo { name = "アルコール", tani = "g" }, true, -1));
            Assert.Null(PERCENTENERGY.kcalTOpercent(bag, "男性", 30, false, null));
        }

        [Fact]
        public void K8_min_max_dictionaries_to_csv_and_back()
        {
            var energy = new eiyo { name = "エネルギー", tani = "kcal" };
            // The salt name holds a comma and a semicolon, so the round trip checks that these
            // characters survive.
            var salt = new eiyo { name = "食塩,相当量;", tani = "g" };
            // 0 and positive infinity are included so that edge values go through the CSV too.
            var min = new Dictionary<eiyo, double> { [energy] = 2000.25, [salt] = 0 };
            var max = new Dictionary<eiyo, double> { [energy] = 2700.5, [salt] = double.PositiveInfinity };
            string csv = "";
            // The first argument picks the direction: true writes both dictionaries into csv, and
            // false reads csv back into dictionaries. All three are passed by ref, and the return
            // value reports success.
            Assert.True(CSVandDIC.csvANDdic(true, ref min, ref max, ref csv));
            // The header plus one line per nutrient splits into 3 parts, so no trailing line
            // separator is written.
            Assert.Equal(3, csv.Split("\r\n").Length);

            Dictionary<eiyo, double> min2 = null, max2 = null;
            // Reading replaces the null dictionaries with filled ones.
            Assert.True(CSVandDIC.csvANDdic(false, ref min2, ref max2, ref csv));
            Assert.Equal(2000.25, min2[energy], 6);
            Assert.Equal(2700.5, max2[energy], 6);
            Assert.Equal(0, min2[salt]);
            Assert.Equal(double.PositiveInfinity, max2[salt]);

            var onlyEnergy = new Dictionary<eiyo, double> { [energy] = 2700.5 };
            // When max lacks salt, reading back keeps salt only in min, so a nutrient with one
            // side stays absent from the other side rather than being defaulted.
            Assert.True(CSVandDIC.csvANDdic(true, ref min, ref onlyEnergy, ref csv));
            Assert.True(CSVandDIC.csvANDdic(false, ref min2, ref max2, ref csv));
            Assert.Equal(2, min2.Count);
            Assert.Equal(0, min2[salt]);
            Assert.Equal(new[] { energy }, max2.Keys);

            // Eight columns with "x" where a number belongs: parsing fails and the method returns
            // false.
            string broken = "h,h,h,h,h,h,h,h\r\nエネルギー,kcal,x,1,エネルギー,kcal,1,1";
            Assert.False(CSVandDIC.csvANDdic(false, ref min2, ref max2, ref broken));
        }
    }
}
