/*
 * Tests the exercise and health calculations: METs to kcal and Ex, heart-rate targets, BMI and its
 * WHO class, metabolic-syndrome screening, the METs activity table, the fitness-test screening
 * questions, the fitness-test event table and the age norms by sex. The pure formulas are called
 * with literal inputs. The tables are loaded from their DEFAULT() text through the Pinned base's
 * Bag helper, using each table's own layout constants. Several facts show that keys missing from a
 * table return the fallback passed last, and that these routines do not recognise "男性", while the
 * tables spell the male sex "だん性".
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class HealthTests : Pinned
    {
        [Fact]
        public void H2_METs_to_kcal_and_Ex()
        {
            // 3 × 1 × 60 gives the min of 180, and the max of 189 is 5% above it.
            minmaxdbl kcal = SPORTS.METSCALC.metsTOkcal(3, 1, 60);
            Assert.Equal(180, kcal.min, 6);
            Assert.Equal(189, kcal.max, 6);
            // metsTOex multiplies only from 3 METs upward: 3 × 2 = 6, while 2.9 counts as 0, the
            // same threshold at which isActiveExercise switches.
            Assert.Equal(6, SPORTS.METSCALC.metsTOex(3, 2));
            Assert.Equal(0, SPORTS.METSCALC.metsTOex(2.9, 2));
            Assert.True(SPORTS.METSCALC.isActiveExercise(3));
            Assert.False(SPORTS.METSCALC.isActiveExercise(2.9));
        }

        [Fact]
        public void H3_heart_rate()
        {
            Assert.Equal(190, SPORTS.AEROBIC.HRmax(30));
            // The target adds the given percent of the gap between the resting rate and HRmax to
            // the resting rate: 60 + (190 − 60) × 0.6 = 138.
            Assert.Equal(60 + (190 - 60) * 0.6, SPORTS.AEROBIC.percentTOgoalHR(60, 30, 60), 6);
            // A percent above 100, or a resting rate of 200 that is above the HRmax of 190, gives
            // NaN instead of a rate.
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(60, 30, 101)));
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(200, 30, 50)));
        }

        [Fact]
        public void H4_BMI_weight_and_WHO_class()
        {
            // Height is given in cm: 65 / 1.7² = 22.49, and in reverse 22 × 1.7² = 63.58 kg.
            Assert.Equal(22.49, SPORTS.BMI.weightTObmi(170, 65), 2);
            Assert.Equal(63.58, SPORTS.BMI.bmiTOweight(22, 170), 2);
            // The class boundaries: 15.9 is yase2, 18.4 yasegimi, 18.5 already falls in local, 25
            // is semi_obesity, 40 is obesity3, and NaN maps to error.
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
            // Waist_to_metabo gives a three-way result: だん性 at 85 is yes, 女性 at 89.9 is no, and
            // the unrecognised 男性 gives maybe even at 100. In the isMetabolic cases below, NaN
            // stands for a reading that was not taken.
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.Waist_to_metabo("だん性", 85));
            Assert.Equal(METABOLIC.metabolicResult.no, METABOLIC.Waist_to_metabo("女性", 89.9));
            Assert.Equal(METABOLIC.metabolicResult.maybe, METABOLIC.Waist_to_metabo("男性", 100));
            // waist under the line: no, whatever the rest
            Assert.Equal(METABOLIC.metabolicResult.no, METABOLIC.isMetabolic("だん性", 80, true, 200, 30, 150, 100, 130));
            // lipids and blood pressure out of range: yes
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.isMetabolic("だん性", 90, true, 150, 50, 130, 70, 90));
            // only blood sugar: maybe
            Assert.Equal(METABOLIC.metabolicResult.maybe, METABOLIC.isMetabolic("だん性", 90, true, 100, 50, 120, 70, 110));
            // waist not measured: two out of range stay maybe
            Assert.Equal(METABOLIC.metabolicResult.maybe, METABOLIC.isMetabolic("だん性", double.NaN, true, 150, 50, 130, 70, 90));
            // nothing measured counts as maybe for each part when maybe counts
            Assert.Equal(METABOLIC.metabolicResult.yes, METABOLIC.isMetabolic("女性", 95, false, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN));
        }

        /// <summary>
        /// Each loader builds a fresh textbag from a table's DEFAULT() text with that table's own
        /// layout constants, so a fact can change its bag without affecting the others.
        /// </summary>
        static textbag Mets() => Bag(SPORTS.METS.DEFAULT(), SPORTS.METS.TITLEROW, SPORTS.METS.STARTROW, SPORTS.METS.KEYCOLUMN, SPORTS.METS.ROWKUGIRI, SPORTS.METS.COLUMNKUGIRI, SPORTS.METS.OUTKUGIRI, SPORTS.METS.OUTKUGIRI2);
        static textbag Events() => Bag(NEWTR.EVENTS.DEFAULT(), NEWTR.EVENTS.TITLEROW, NEWTR.EVENTS.STARTROW, NEWTR.EVENTS.KEYCOLUMN, NEWTR.EVENTS.ROWKUGIRI, NEWTR.EVENTS.COLUMNKUGIRI, NEWTR.EVENTS.OUTKUGIRI, NEWTR.EVENTS.OUTKUGIRI2);
        static textbag Norms() => Bag(NEWTR.DATA.DEFAULT(), NEWTR.DATA.TITLEROW, NEWTR.DATA.STARTROW, NEWTR.DATA.KEYCOLUMN, NEWTR.DATA.ROWKUGIRI, NEWTR.DATA.COLUMNKUGIRI, NEWTR.DATA.OUTKUGIRI, NEWTR.DATA.OUTKUGIRI2);

        [Fact]
        public void H1_METs_table()
        {
            var bag = Mets();
            // An activity code maps to its METs value; a code missing from the table returns the
            // fallback.
            Assert.Equal(9.8, SPORTS.METS.codeTOmets(bag, 18230, -1));
            Assert.Equal(-1, SPORTS.METS.codeTOmets(bag, 99999, -1));
            Assert.Equal(9.8, SPORTS.METS.codeTOmets_dictionary(bag, null)[18230]);
            // The dictionary form has as many entries as codearr lists codes.
            Assert.Equal(SPORTS.METS.codearr(bag).Count, SPORTS.METS.codeTOmets_dictionary(bag, null).Count);
            // true returns the broad category and false the detailed activity text.
            Assert.Equal("水上・水中活動", SPORTS.METS.codeTOkind(bag, 18230, true));
            Assert.Equal("レスリング(1試合=5分)", SPORTS.METS.codeTOkind(bag, 15730, false));
            // BIGSMLtoCODE keys each code by its broad and detailed names joined with the
            // separator given, here "/".
            Assert.Equal(18230, SPORTS.METS.BIGSMLtoCODE(bag, "/")["水上・水中活動/往復水泳：自由形、速い、きつい労力"]);
            Assert.Contains("シュノーケリング", SPORTS.METS.BIGKINDtoSMLKIND(bag)["水上・水中活動"]);
            // An unknown code gives an empty string rather than null.
            Assert.Equal("", SPORTS.METS.codeTOkind(bag, 99999, true));

            // Changes the shared culture to en-US; every lookup after this line returns the
            // English columns, including the keys of BIGKINDtoSMLKIND.
            GENERIC.LANGUAGE.クMASTER = new CultureInfo("en-US");
            Assert.Equal("(swimming laps, freestyle, fast, vigorous effort)", SPORTS.METS.codeTOkind(bag, 18230, false));
            Assert.Equal("(rock or mountain climbing (Taylor Code 470) (Formerly code = 17120))", SPORTS.METS.codeTOkind_dictionary(bag, false)[15533]);
            Assert.Equal("(water activities)", SPORTS.METS.codeTOkind_dictionary(bag, true)[18230]);
            Assert.Contains("(snorkeling (Taylor Code 310))", SPORTS.METS.BIGKINDtoSMLKIND(bag)["(water activities)"]);
        }

        /// <summary>
        /// Sets questions 1 to 12 to one answer number and then overrides chosen questions; a fact
        /// can still remove a key afterwards to leave a question unanswered.
        /// </summary>
        static Dictionary<int, int> Answers(int all, params (int q, int a)[] other)
        {
            var d = Enumerable.Range(1, 12).ToDictionary(q => q, q => all);
            foreach (var o in other) d[o.q] = o.a;
            return d;
        }

        [Fact]
        public void H6_fitness_test_screening()
        {
            // qcodeTOquestion(65) gives 12 questions and 70 a set with the wording shown at index
            // 10, while 64 gives an empty set.
            Assert.Equal(12, NEWTR.ADL_QUESTION.qcodeTOquestion(65).Count);
            Assert.Equal("布団の上げ下ろしができますか", NEWTR.ADL_QUESTION.qcodeTOquestion(70)[10]);
            Assert.Empty(NEWTR.ADL_QUESTION.qcodeTOquestion(64));
            // answerTOpoint maps each answer text of a question to its points.
            Assert.Equal(3, NEWTR.ADL_QUESTION.answerTOpoint(1)["1時間以上"]);
            Assert.Equal(1, NEWTR.ADL_QUESTION.answerTOpoint(2)["走れない"]);

            // Answering 1 to question 1 rules out 6分間歩行 and 10m障害物歩行 but only gives caution for
            // 握力, while answering 3 everywhere leaves 握力 able.
            able a1 = NEWTR.ADL_QUESTION.Eventable(Answers(3, (1, 1)), "6分間歩行");
            Assert.Equal(isable.none_able, NEWTR.ADL_QUESTION.Eventable(Answers(3, (1, 1)), "10m障害物歩行").isable_get());
            able a2 = NEWTR.ADL_QUESTION.Eventable(Answers(3), "握力");
            Assert.Equal(isable.able, a2.isable_get());
            Assert.Equal(isable.none_able, a1.isable_get());
            Assert.Equal(isable.caution, NEWTR.ADL_QUESTION.Eventable(Answers(3, (1, 1)), "握力").isable_get());

            // Answering 1 to question 3 gives caution for 6分間歩行, with the stronger wording in the
            // caution text.
            able six = NEWTR.ADL_QUESTION.Eventable(Answers(3, (3, 1)), "6分間歩行");
            Assert.Equal(isable.caution, six.isable_get());
            Assert.Contains("特に慎重な検討を要する", six.caution_get());
            // Answering 1 to both questions 10 and 12 rules out 上体起こし, and answering 1 everywhere
            // rules out 開眼片足立ち.
            Assert.Equal(isable.none_able, NEWTR.ADL_QUESTION.Eventable(Answers(3, (10, 1), (12, 1)), "上体起こし").isable_get());
            Assert.Equal(isable.none_able, NEWTR.ADL_QUESTION.Eventable(Answers(1), "開眼片足立ち").isable_get());
            // With every answer 2 and question 2 answered 1, 握力 gets the general caution sentence.
            Assert.Equal("被測定者の状態により、慎重な検討を要する。", NEWTR.ADL_QUESTION.Eventable(Answers(2, (2, 1)), "握力").caution_get());
            // Without an answer to question 12, 握力 is still graded able.
            var noQ12 = Answers(3);
            noQ12.Remove(12);
            Assert.Equal(isable.able, NEWTR.ADL_QUESTION.Eventable(noQ12, "握力").isable_get());
        }

        [Fact]
        public void H7_fitness_test_events()
        {
            var bag = Events();
            // eventsTOdistance has entries only for events with a distance, so 握力 is absent.
            Assert.Equal(1500, NEWTR.EVENTS.eventsTOdistance(bag)["持久走(1500m)"]);
            Assert.False(NEWTR.EVENTS.eventsTOdistance(bag).ContainsKey("握力"));
            Assert.Equal("kg", NEWTR.EVENTS.eventsTOtani(bag)["握力"]);
            // Input fields come in the order they are recorded; for grip, right and left
            // alternate.
            Assert.Equal(new[] { "右１回目", "左１回目", "右２回目", "左２回目" }, NEWTR.EVENTS.eventsTOinput(bag)["握力"]);
            // eventsTOtext holds remarks only for events that have one, so 上体起こし has no key.
            Assert.Equal("良いほうの記録", NEWTR.EVENTS.eventsTOtext(bag)["反復横とび"]);
            Assert.False(NEWTR.EVENTS.eventsTOtext(bag).ContainsKey("上体起こし"));
        }

        [Fact]
        public void H8_fitness_norms_by_age()
        {
            var bag = Norms();
            Assert.Contains("握力", NEWTR.DATA.events(bag));
            // The sexes are listed as the table spells them, だん性 before 女性.
            Assert.Equal(new List<string> { "だん性", "女性" }, NEWTR.DATA.zokusei(bag));
            // Each age that has data maps to its mean; the men's grip data includes ages 6, 22 and
            // 79.
            Dictionary<int, double> grip = NEWTR.DATA.dic_ageTOaverage(bag, "握力", "だん性", null);
            Assert.Equal(9.44, grip[6]);
            Assert.Equal(45.97, grip[22]);
            Assert.Equal(35.32, grip[79]);
            // 持久走(1500m) has men's data only for ages 12 to 19 and none for women, and an unknown
            // event also gives an empty map rather than null.
            Assert.Equal(Enumerable.Range(12, 8), NEWTR.DATA.dic_ageTOaverage(bag, "持久走(1500m)", "だん性", null).Keys);
            Assert.Empty(NEWTR.DATA.dic_ageTOaverage(bag, "持久走(1500m)", "女性", null));
            Assert.Empty(NEWTR.DATA.dic_ageTOaverage(bag, "綱引き", "だん性", null));
            // The single-age lookups give the mean or standard deviation, or the fallback for an
            // age the table lacks, such as 85 or 5.
            Assert.Equal(47.14, NEWTR.DATA.ageANDeventsTOaverage(bag, "握力", "だん性", 30, -1));
            Assert.Equal(7.25, NEWTR.DATA.ageANDeventsTOstandarddeviation(bag, "握力", "だん性", 30, -1));
            Assert.Equal(-1, NEWTR.DATA.ageANDeventsTOaverage(bag, "握力", "だん性", 85, -1));
            Assert.Equal(-1, NEWTR.DATA.ageANDeventsTOstandarddeviation(bag, "握力", "だん性", 5, -1));
            // dic_agestringTOatai keys by age-band text such as 20-24 and, unlike
            // dic_ageTOaverage, returns null for an unknown event.
            Assert.Equal(28.12, NEWTR.DATA.dic_agestringTOatai(bag, "握力", "女性", true, false, null)["20-24"]);
            Assert.Null(NEWTR.DATA.dic_agestringTOatai(bag, "綱引き", "女性", true, false, null));
        }
    }
}
