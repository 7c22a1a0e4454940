/*
 * Scores health readings against fixed thresholds and combines them into a three-way verdict. Each
 * per-reading method returns yes when the reading is past its limit, no when it is not, and maybe
 * when the reading is NaN, so NaN stands for a missing value. isMetabolic first gates on waist
 * size. It then merges the two lipid readings into one result and the two blood pressure readings
 * into another, adds fasting blood sugar, and counts how many of these three criteria are met or
 * unknown to choose the final result. sexlist supplies the exact strings that Waist_to_metabo
 * compares against.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class METABOLIC
    {

        /// <summary>
        /// The three-way result used by every check; error is returned only from the count switches
        /// in isMetabolic.
        /// </summary>
        public enum metabolicResult
        {
            no = 0,
            maybe,
            yes,
            error,
        }








        /// <summary>
        /// Returns a new list on each call; these two strings are the only values for which
        /// Waist_to_metabo answers yes or no, so callers should pass one of them unchanged.
        /// </summary>
        public static List<string> sexlist()
        {
            return new List<string>() { "だん性", "女性" };
        }
        /// <summary>
        /// Both limits are inclusive: 85.0 cm is yes for the first string and 90 cm for the second;
        /// any other string gives maybe, as does NaN.
        /// </summary>
        public static metabolicResult Waist_to_metabo(string zokusei, double waist_cm)
        {
            if (double.IsNaN(waist_cm) == true)
            {
                return metabolicResult.maybe;
            }
            if (zokusei.Equals("だん性") == true)
            {
                if (85.0 <= waist_cm)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else if (zokusei.Equals("女性") == true)
            {
                if (90 <= waist_cm)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else
            {
                return metabolicResult.maybe;
            }
        }
        /// <summary>
        /// Inclusive limit: 150 mg/dL or more is yes.
        /// </summary>
        public static metabolicResult triglyceride_to_metabo(double triglyceride_mgdl)
        {
            if (double.IsNaN(triglyceride_mgdl) == true)
            {
                return metabolicResult.maybe;
            }
            if (150 <= triglyceride_mgdl)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
        /// <summary>
        /// The direction is reversed here: a low reading is the risk, so strictly under 40 is yes
        /// and exactly 40 is no.
        /// </summary>
        public static metabolicResult HDLcholesterol_to_metabo(double HDLcholestrol_mgdl)
        {
            if (double.IsNaN(HDLcholestrol_mgdl) == true)
            {
                return metabolicResult.maybe;
            }
            if (HDLcholestrol_mgdl < 40)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
        /// <summary>
        /// minTRUEmaxFALSE picks the limit: true tests the lower reading against 85, false tests
        /// the upper reading against 130, both inclusive.
        /// </summary>
        public static metabolicResult BloodPressure_to_metabolic(bool minTRUEmaxFALSE, double BloodPressure)
        {
            if (double.IsNaN(BloodPressure) == true)
            {
                return metabolicResult.maybe;
            }
            if (minTRUEmaxFALSE == true)
            {
                if (85 <= BloodPressure)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
            else
            {
                if (130 <= BloodPressure)
                {
                    return metabolicResult.yes;
                }
                else
                {
                    return metabolicResult.no;
                }
            }
        }
        /// <summary>
        /// Inclusive limit: 110 or more is yes.
        /// </summary>
        public static metabolicResult FastingBloodSugar_to_metabolic(double FastingBloodSugar)
        {
            if (double.IsNaN(FastingBloodSugar) == true)
            {
                return metabolicResult.maybe;
            }
            if (110 <= FastingBloodSugar)
            {
                return metabolicResult.yes;
            }
            else
            {
                return metabolicResult.no;
            }
        }
        public static metabolicResult isMetabolic(string zokusei, double waist_cm,
            bool yescountTRUEyesandmaybecountFALSE,
            double triglyceride_mgdl, double HDLcholesterol_mgdl,
            double BloodPressureMax_mmHg, double BloodPressureMin_mmHg,
            double sugar_mgdl)
        {
            // A waist result of no ends the check at once; yes and maybe both go on to the other
            // criteria.
            metabolicResult k1 = Waist_to_metabo(zokusei, waist_cm);
            if (k1 == metabolicResult.no)
            {
                return metabolicResult.no;
            }
            metabolicResult todale = triglyceride_to_metabo(triglyceride_mgdl);
            metabolicResult hdl = HDLcholesterol_to_metabo(HDLcholesterol_mgdl);
            metabolicResult kotei1;
            kotei1 = metabolicResult.maybe;
            // The lipid group is yes if either reading is yes, and no only if both are no, so one
            // no alongside one NaN leaves it maybe.
            if (todale == metabolicResult.yes || hdl == metabolicResult.yes)
            {
                kotei1 = metabolicResult.yes;
            }
            else if (todale == metabolicResult.no && hdl == metabolicResult.no)
            {
                kotei1 = metabolicResult.no;
            }
            metabolicResult max = BloodPressure_to_metabolic(false, BloodPressureMax_mmHg);
            metabolicResult min = BloodPressure_to_metabolic(true, BloodPressureMin_mmHg);
            metabolicResult kotei2;
            kotei2 = metabolicResult.maybe;
            // Blood pressure is merged the same way, testing the upper reading against 130 and the
            // lower against 85.
            if (max == metabolicResult.yes || min == metabolicResult.yes)
            {
                kotei2 = metabolicResult.yes;
            }
            else if (max == metabolicResult.no && min == metabolicResult.no)
            {
                kotei2 = metabolicResult.no;
            }
            metabolicResult bloodsugar = FastingBloodSugar_to_metabolic(sugar_mgdl);
            // yescount counts criteria that are met; nocount counts criteria that are met or
            // unknown, so it rises on yes and on maybe and stays put only on no; each count ranges
            // from 0 to 3.
            int yescount = 0;
            int nocount = 0;
            if (kotei1 == metabolicResult.maybe)
            {
                nocount++;
            }
            else if (kotei1 == metabolicResult.yes)
            {
                nocount++;
                yescount++;
            }
            if (kotei2 == metabolicResult.maybe)
            {
                nocount++;
            }
            else if (kotei2 == metabolicResult.yes)
            {
                nocount++;
                yescount++;
            }
            if (bloodsugar == metabolicResult.maybe)
            {
                nocount++;
            }
            else if (bloodsugar == metabolicResult.yes)
            {
                nocount++;
                yescount++;
            }
            // Strict mode counts only confirmed criteria. Two or three hits return the waist
            // result, so a NaN waist caps the verdict at maybe even when every other criterion is
            // yes.
            if (yescountTRUEyesandmaybecountFALSE == true)
            {
                switch (yescount)
                {
                    case 0:
                        {
                            return metabolicResult.no;
                        }
                    case 1:
                        {
                            return metabolicResult.maybe;
                        }
                    case 2:
                        {
                            return k1;
                        }
                    case 3:
                        {
                            return k1;
                        }
                    default:
                        {
                            return metabolicResult.error;
                        }
                }
            }
            else
            {
                // Lenient mode treats unknowns as possible hits and returns yes from two on,
                // whether the waist was yes or maybe. Example: triglyceride 160, HDL NaN, pressure
                // 120 over 80 and sugar NaN give lipids yes, pressure no and sugar maybe, so
                // yescount is 1 and nocount is 2; strict mode returns maybe, this mode yes.
                switch (nocount)
                {
                    case 0:
                        {
                            return metabolicResult.no;
                        }
                    case 1:
                        {
                            return metabolicResult.maybe;
                        }
                    case 2:
                        {
                            return metabolicResult.yes;
                        }
                    case 3:
                        {
                            return metabolicResult.yes;
                        }
                    default:
                        {
                            return metabolicResult.error;
                        }
                }
            }
        }
    }
}
