/*
 * Converts text to DateTime values, either by reading fixed-width digit fields or by general
 * parsing with a fallback the caller supplies.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public class DATETIME
        {
            /// <summary>
            /// Reads year, month, day, hour, minute and second from character offsets 0, 4, 6, 8,
            /// 10 and 12, so HStext needs at least 14 characters or Substring throws; any field the
            /// DateTime constructor rejects, such as a month of 13, throws as well.
            /// </summary>
            public static DateTime eightnumberTOdatetime(string HStext)
            {
                List<int> yyyyMMddhhmmss = new List<int>();

                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring(0, "yyyy".Length), int.MinValue));
                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyy".Length, "MM".Length), int.MinValue));
                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMM".Length, "dd".Length), int.MinValue));
                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMdd".Length, "hh".Length), int.MinValue));
                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMddhh".Length, "mm".Length), int.MinValue));
                yyyyMMddhhmmss.Add(GENERIC.INTEGER.strTOint(HStext.Substring("yyyyMMddhhmm".Length, "ss".Length), int.MinValue));

                return new DateTime(yyyyMMddhhmmss[0], yyyyMMddhhmmss[1], yyyyMMddhhmmss[2], yyyyMMddhhmmss[3], yyyyMMddhhmmss[4], yyyyMMddhhmmss[5]);
            }

            /// <summary>
            /// Returns err instead of throwing when TryParse rejects the text, including null;
            /// parsing follows the current culture.
            /// </summary>
            public static DateTime strTOdate(string HStext, DateTime err)
            {
                try
                {
                    DateTime ret = err;

                    if (!DateTime.TryParse(HStext, out ret)) return err;

                    return ret;
                }
                catch
                {
                    return err;
                }
            }
        }
    }
}
