/*
 * Holds one process-wide set of values behind static fields and pass-through properties, so
 * whatever one caller assigns is what every other caller reads; nothing here computes or checks
 * these values.
 */
namespace JalreZa
{
    public static partial class GENERIC
    {
        public class COMMON
        {
            /// <summary>
            /// The fields are static, so an instance of COMMON holds nothing of its own; until
            /// assigned, strings read as null, the bool as false and the numbers as 0.
            /// </summary>
            static string p_zokusei;//属性 MALE FEMALE
            static bool p_Fe_preseason;//非対象時期
            static int p_age;
            static string p_kasan;//加算（＋）　乗算（＊）
            static double p_weight;//kg
            static double p_bms;//cm
            static double p_bmsbase;
            static double p_kcal_min;
            static double p_kcal_max;

            /// <summary>
            /// Setters store values exactly as given, with no range, null or format check.
            /// </summary>
            public static string zokusei { get { return p_zokusei; } set { p_zokusei = value; } }
            public static bool Fe_preseason { get { return p_Fe_preseason; } set { p_Fe_preseason = value; } }
            public static int age_noneINTMIN { get { return p_age; } set { p_age = value; } }
            public static string kasan { get { return p_kasan; } set { p_kasan = value; } }
            public static double weight { get { return p_weight; } set { p_weight = value; } }
            public static double bms { get { return p_bms; } set { p_bms = value; } }
            public static double bmsbase { get { return p_bmsbase; } set { p_bmsbase = value; } }
            public static double kcal_min { get { return p_kcal_min; } set { p_kcal_min = value; } }
            public static double kcal_max { get { return p_kcal_max; } set { p_kcal_max = value; } }
        }
    }
}
