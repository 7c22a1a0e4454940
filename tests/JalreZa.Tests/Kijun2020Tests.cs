using System.Linq;
using JalreZa;
using Xunit;
using KCAL = JalreZa.KIJUN2020.KCAL;

namespace JalreZa.Tests
{
    public class Kijun2020Tests : Pinned
    {
        [Fact]
        public void K1_estimated_energy_requirement()
        {
            var bag = Bag(KCAL.DEFAULT(), KCAL.TITLEROW, KCAL.STARTROW, KCAL.KEYCOLUMN, KCAL.ROWKUGIRI, KCAL.COLUMNKUGIRI, KCAL.OUTKUGIRI, KCAL.OUTKUGIRI2);
            double reference = KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "だん性", 30, true, true, double.NaN);
            double weight = KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "だん性", 30, false, true, double.NaN);
            Assert.Equal(new[] { "１", "２", "３" }, KCAL.身体活動レベル一覧_ListOfPhysicalActivityLevels(bag));
            double level = KCAL.身体活動レベルから数値(bag, "だん性", 30, "２", true, double.NaN);
            var energy = KCAL.calc.推定エネルギー必要量_EstimatedEnergyRequirements(KCAL.calc.基礎代謝量_BasalMetabolicRate(reference, weight), level, double.NaN, double.NaN, null);
            Assert.Equal(2681.44, energy.Single().Value, 2);
            Assert.Equal("kcal", energy.Single().Key.tani);

            // children store energy; pregnancy and lactation add to it
            double gain = KCAL.体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(bag, "だん性", 10, true, true, double.NaN);
            double density = KCAL.体重増加量またはエネルギー密度_WeightGainOrEnergyDensity(bag, "だん性", 10, false, true, double.NaN);
            Assert.Equal(4.6 * 1000 / 365 * 3, KCAL.calc.小児のエネルギー蓄積量_EnergyStorageInChildren(10, gain, density), 6);
            Assert.Equal(0, KCAL.calc.小児のエネルギー蓄積量_EnergyStorageInChildren(30, gain, density));
            var addition = Bag(KCAL.DEFAULT_ENERGYADDITION(), KCAL.TITLEROW, KCAL.STARTROW, KCAL.KEYCOLUMN, KCAL.ROWKUGIRI, KCAL.COLUMNKUGIRI, KCAL.OUTKUGIRI, KCAL.OUTKUGIRI2);
            Assert.Equal(350, KCAL.妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(addition, "授乳", true, double.NaN));
            Assert.Equal(-1, KCAL.妊婦および授乳婦のエネルギー付加量_AmountOfEnergyAddedToPregnantAndNursingWomen(addition, "産後", true, -1));

            // unknown sex, a blank ("─") cell
            Assert.Equal(-1, KCAL.基礎代謝基準値または参照体重_BasalMetabolicReferenceValueOrReferenceWeight(bag, "男性", 30, true, true, -1));
            Assert.Equal(-1, KCAL.身体活動レベルから数値(bag, "だん性", 80, "３", true, -1));
        }
    }
}
