/*
 * Answers which UI language the application runs in by comparing one language code against fixed
 * values. The culture is read once from CurrentUICulture and cached in クMASTER, so assigning that
 * public field before the first check overrides detection for every later check.
 */
using System.Globalization;
using System;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public static class LANGUAGE
        {
            public static System.Globalization.CultureInfo クMASTER;

            ///<summary>
            ///原則アプリケーションの起動直後から通じるプロパティ
            ///</summary>

            private static System.Globalization.CultureInfo MASTER()
            {

                if (GENERIC.LANGUAGE.クMASTER == null) GENERIC.LANGUAGE.クMASTER = CultureInfo.CurrentUICulture;

                return GENERIC.LANGUAGE.クMASTER;
            }

            /// <summary>
            /// Chinese cultures report zh as their two-letter name, so the parent culture name is
            /// used instead; for example zh-TW yields zh-Hant and zh-CN yields zh-Hans, the values
            /// the two Chinese checks compare against.
            /// </summary>
            private static string ISO639_1_text()
            {

                CultureInfo ci = MASTER();

                string ret = ci.TwoLetterISOLanguageName;
                if (ret != null && ret.Equals("zh")) ret = ci.Parent.ToString();

                return ret;
            }

            public static bool isPolski()
            {
                if (ISO639_1_text().Equals("pl")) return true;
                return false;
            }

            public static bool isJapanese()
            {
                if (ISO639_1_text().Equals("ja")) return true;
                return false;
            }
            /// <summary>
            /// Only an exact match counts, so a culture whose parent is plain zh passes neither
            /// Chinese check.
            /// </summary>
            public static bool isChineseTraditional()
            {
                if (ISO639_1_text().Equals("zh-Hant")) return true;
                return false;
            }
            public static bool isChineseSimplified()
            {
                if (ISO639_1_text().Equals("zh-Hans")) return true;
                return false;
            }
            public static bool isSpain()
            {
                if (ISO639_1_text().Equals("es")) { return true; }
                return false;
            }
        }
    }

}
