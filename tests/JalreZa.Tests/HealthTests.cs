using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class HealthTests : Pinned
    {
        [Fact]
        public void H2_METs_to_kcal_and_Ex()
        {
            minmaxdbl kcal = SPORTS.METSCALC.metsTOkcal(3, 1, 60);
            Assert.Equal(180, kcal.min, 6);
            Assert.Equal(189, kcal.max, 6);
            Assert.Equal(6, SPORTS.METSCALC.metsTOex(3, 2));
            Assert.Equal(0, SPORTS.METSCALC.metsTOex(2.9, 2));
            Assert.True(SPORTS.METSCALC.isActiveExercise(3));
            Assert.False(SPORTS.METSCALC.isActiveExercise(2.9));
        }

        [Fact]
        public void H3_heart_rate()
        {
            Assert.Equal(190, SPORTS.AEROBIC.HRmax(30));
            Assert.Equal(60 + (190 - 60) * 0.6, SPORTS.AEROBIC.percentTOgoalHR(60, 30, 60), 6);
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(60, 30, 101)));
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(200, 30, 50)));
        }

        [Fact]
        public void H4_BMI_weight_and_WHO_class()
        {
            Assert.Equal(22.49, SPORTS.BMI.weightTObmi(170, 65), 2);
            Assert.Equal(63.58, SPORTS.BMI.bmiTOweight(22, 170), 2);
            Assert.Equal(SPORTS.BMI.obesityWTO.yase2, SPORTS.BMI.BMI_to_obesityWTO(15.9));
            Assert.Equal(SPORTS.BMI.obesityWTO.yasegimi, SPORTS.BMI.BMI_to_obesityWTO(18.4));
            Assert.Equal(SPORTS.BMI.obesityWTO.local, SPORTS.BMI.BMI_to_obesityWTO(18.5));
            Assert.Equal(SPORTS.BMI.obesityWTO.semi_obesity, SPORTS.BMI.BMI_to_obesityWTO(25));
            Assert.Equal(SPORTS.BMI.obesityWTO.obesity3, SPORTS.BMI.BMI_to_obesityWTO(40));
            Assert.Equal(SPORTS.BMI.obesityWTO.error, SPORTS.BMI.BMI_to_obesityWTO(double.NaN));
        }

        [Fact]
        public void H5_metabolic_syndrome()
        {
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.Waist_to_metabo("だん性", 85));
            Assert.Equal(METABOLIC.metabolicResult.no, METABOLIC.Waist_to_metabo("女性", 89.9));
            Assert.Equal(METABOLIC.metabolicResult.maybe, METABOLIC.Waist_to_metabo("男性", 100));
            // waist under the line: no, whatever the rest
            Assert.Equal(METABOLIC.metabolicResult.no, METABOLIC.isMetabolic("だん性", 80, true, 200, 30, 150, 100, 130));
            // lipids and blood pressure out of range: yes
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.isMetabolic("だん性", 90, true, 150, 50, 130, 70, 90));
            // only blood sugar: maybe
            Assert.Equal(METABOLIC.metabolicResult.maybe, METABOLIC.isMetabolic("だん性", 90, true, 100, 50, 120, 70, 110));
            // nothing measured counts as maybe for each part when maybe counts
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.isMetabolic("女性", 95, false, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
        }
    }
}
