/*
 * Turns a licence key string and a PC name into an OLD_licencekey_order that says when the key may
 * be entered and how many days it grants. It returns null whenever any stage fails.
 * licencekeyTOorder runs three stages in order: tofromANGO.fromANGO decrypts the key with a
 * password derived from the PC name, tofromDAYS.MASTER splits that result into an embedded date
 * and a payload, and ORDERandLICENCEKEY checks the payload's fields against each other and that
 * date before filling the order. The stages share no state and pass their output along as strings,
 * and each stage catches exceptions and turns them into a failure result.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// Data holder for a decoded licence: the entry window, the day count, the PC name and the
    /// software name. Its getters normalise dates and turn nulls into empty strings, so callers get
    /// no null names or partial dates.
    /// </summary>
    public class OLD_licencekey_order
    {
        private DateTime p_startday;
        private DateTime p_goalday;
        private int p_days;
        private string p_PCname;
        private string p_softwarename;
        /// <summary>
        /// Builds a Japanese message with current-culture date formatting. It says that a key
        /// entered between startday and goalday gives a licence valid until 23:59:59 of the days-th
        /// day, counting the entry day as day one.
        /// </summary>
        public string infomation
        {
            get
            {
                return this.startday.ToString() + "～" + this.goalday.ToString() +
                "の期間内にライセンスキーを入力することにより、入力日から" + this.days.ToString() +
                "日後（当日を１日目、翌日を２日目数える） 23:59:59まで有効なライセンスとなります。";
            }
        }
        public int days
        {
            get
            {
                if (this.p_days == 0)
                {
                    this.p_days = 0;
                }
                return this.p_days;
            }
            set
            {
                this.p_days = value;
            }
        }
        /// <summary>
        /// The getter drops the time of day so the window starts at midnight of the stored date; a
        /// stored 14:30 value reads back as 00:00:00 on the same day.
        /// </summary>
        public DateTime startday
        {
            get
            {
                return new DateTime(this.p_startday.Year, this.p_startday.Month, this.p_startday.Day, 0, 0, 0);
            }
            set
            {
                this.p_startday = value;
            }
        }
        /// <summary>
        /// The getter moves the stored date to 23:59:59 so the whole last day lies inside the
        /// window.
        /// </summary>
        public DateTime goalday
        {
            get
            {
                return new DateTime(this.p_goalday.Year, this.p_goalday.Month, this.p_goalday.Day, 23, 59, 59);
            }
            set
            {
                this.p_goalday = value;
            }
        }
        /// <summary>
        /// A null value reads back as an empty string but is not written back, unlike softwarename,
        /// which stores the empty string on first read.
        /// </summary>
        public string PCname
        {
            get
            {
                if (this.p_PCname == null)
                {
                    return "";
                }
                return this.p_PCname;
            }
            set
            {
                this.p_PCname = value;
            }
        }
        public string softwarename
        {
            get
            {
                if (this.p_softwarename == null)
                {
                    p_softwarename = "";
                }
                return this.p_softwarename;
            }
            set
            {
                this.p_softwarename = value;
            }
        }
    }

    public static class OLD_LICENCEKEY
    {
        public static void test()
        {
        }
        /// <summary>
        /// Decodes HStext using PCname and returns null on an empty decryption, a failed date and
        /// payload split, a failed field check or any exception.
        /// </summary>
        public static OLD_licencekey_order licencekeyTOorder(string HStext, string PCname)
        {
            OLD_licencekey_order obj = null;
            string err = "";
            try
            {
                string ss = "";
                // When fromANGO fails it returns the err argument, here "", so the empty check
                // below also covers decryption failures.
                ss = tofromANGO.fromANGO(HStext, PCname, "");
                if (ss == null || ss.Equals(""))
                {
                    return null;
                }
                DateTime dt = new DateTime();
                // err fills the HStext slot of tofromDAYS.MASTER, so after the call it holds the
                // decrypted payload rather than an error message, and dt holds the date embedded
                // in the key.
                err = "";
                if (tofromDAYS.MASTER(false, ref dt, ref err, ref ss) == false)
                {
                    return null;
                }
                ss = err;
                obj = ORDERandLICENCEKEY.LICENCEKEYtoORDER(dt, ss);
                if (obj == null) { return null; }
                return obj;
            }
            catch
            {
                return null;
            }
        }
        public class ORDERandLICENCEKEY
        {
            public static OLD_licencekey_order LICENCEKEYtoORDER(DateTime HSdays, string HStext)
            {
                OLD_licencekey_order obj = null;
                try
                {
                    obj = new OLD_licencekey_order();
                    // MASTER may replace obj with a new instance through the ref parameter, and
                    // the order is returned only when validation passes.
                    bool result = MASTER(HSdays, true, ref obj, ref HStext);
                    if (result == false) { return null; }
                    return obj;
                }
                catch
                {
                    return null;
                }
            }
            private static bool MASTER(DateTime HSdays, bool toLICENCEKEYORDER, ref OLD_licencekey_order HSorder, ref string HStext)
            {
                return No1_licencekey(HSdays, toLICENCEKEYORDER, ref HSorder, ref HStext);
            }
            /// <summary>
            /// Validates a payload that ends with its own field separator and, on success, builds
            /// the order from its nine fields.
            /// </summary>
            private static bool No1_licencekey(DateTime HSdays, bool toLICENCEKEYORDER, ref OLD_licencekey_order HSorder, ref string HStext)
            {
                // A key whose embedded date is on or after the fixed cutoff in the code is
                // rejected before any parsing.
                if (new DateTime(2018, 12, 1, 0, 0, 0) <= HSdays)
                {
                    return false;
                }
                try
                {
                    if (toLICENCEKEYORDER == false)
                    {
                        return false;
                    }
                    string s1 = "";
                    // The last character is the separator, so "A|B|C|" splits into A, B and C. An
                    // empty HStext makes Substring throw, and the catch returns false.
                    s1 = HStext.Substring(HStext.Length - 1, 1);
                    string[] sara = HStext.Substring(0, HStext.Length - 1).Split(s1.ToCharArray());
                    List<string> goodsara = new List<string>();
                    for (int q1 = 0; q1 <= sara.Length - 1; q1 = q1 + 1)
                    {
                        goodsara.Add(sara[q1]);
                    }
                    // Field 0 stays as plain text and serves as the password for every later
                    // field, so pass has the same value on each pass of the loop.
                    for (int q1 = 0; q1 <= goodsara.Count - 1; q1 = q1 + 1)
                    {
                        string pass = goodsara[0];
                        if (q1 != 0)
                        {
                            string s2 = goodsara[q1];
                            s2 = GENERIC.STRING.DecryptString(s2, pass);
                            goodsara[q1] = s2;
                        }
                    }
                    // Nine fields are read by index, and fewer than nine makes the indexing throw,
                    // which the catch turns into false. The fallback values given to the parsers
                    // are the markers that the next check treats as a parse failure.
                    DateTime from1 = GENERIC.DATETIME.strTOdate(goodsara[0], DateTime.MaxValue);
                    DateTime from2 = GENERIC.DATETIME.strTOdate(goodsara[1], DateTime.MaxValue);
                    DateTime from3 = GENERIC.DATETIME.strTOdate(goodsara[2], DateTime.MaxValue);
                    DateTime to = GENERIC.DATETIME.strTOdate(goodsara[3], DateTime.MaxValue);
                    int kotei1 = GENERIC.INTEGER.strTOint(goodsara[4], int.MinValue);
                    string pcname = goodsara[5];
                    int day = GENERIC.INTEGER.strTOint(goodsara[6], int.MinValue);
                    DateTime day2 = GENERIC.DATETIME.strTOdate(goodsara[7], DateTime.MinValue);
                    string kotei2 = goodsara[8];
                    if (from1 == DateTime.MaxValue || from2 == DateTime.MaxValue || from3 == DateTime.MaxValue || to == DateTime.MaxValue ||
                        kotei1 == int.MinValue || day == int.MinValue || day2 == DateTime.MinValue)
                    {
                        return false;
                    }
                    // kotei1 must equal the number of whole days between start and end, so a start
                    // and end 30 days apart need kotei1 to be 30.
                    int ko1 = (to - from1).Days;
                    if (ko1 != kotei1)
                    {
                        return false;
                    }
                    // from2 and from3 must fall on the month and day fixed in the code, in from1's
                    // year. .Days truncates toward zero, so a value less than a day off in either
                    // direction still passes.
                    DateTime d = new DateTime(from1.Year, 6, 12);
                    if ((d - from2).Days != 0)
                    {
                        return false;
                    }
                    d = new DateTime(from1.Year, 8, 2);
                    if ((d - from3).Days != 0)
                    {
                        return false;
                    }
                    // day2 must fall day days after from1; for example, day 30 needs day2 to be 30
                    // days after from1.
                    d = from1.AddDays(day);
                    if ((d - day2).Days != 0)
                    {
                        return false;
                    }
                    // A fresh order replaces the caller's through ref. to becomes goalday and
                    // kotei2 becomes the software name.
                    HSorder = new OLD_licencekey_order();
                    HSorder.startday = from1;
                    HSorder.goalday = to;
                    HSorder.PCname = pcname;
                    HSorder.days = day;
                    HSorder.softwarename = kotei2;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            private static bool No2_licencekey(DateTime HSdays, bool toLICENCEKEYORDER, ref OLD_licencekey_order HSorder, ref string HStext)
            {
                return false;
            }
        }
        /// <summary>
        /// Cipher layer keyed by the PC name. Decoding runs only No_2, while encoding also runs
        /// checks on its output.
        /// </summary>
        private class tofromANGO
        {
            public static string fromANGO(string HSango, string PCname, string err)
            {
                return MASTER(false, HSango, PCname, err);
            }
            public static string toANGO(string HStext, string PCname, string err)
            {
                return MASTER(true, HStext, PCname, err);
            }
            private static string MASTER(bool toANGO, string HStext, string PCname, string err)
            {
                try
                {
                    string ss = err;
                    if (toANGO == true)
                    {
                        ss = No_2(true, HStext, PCname, err);
                        // The encoded output is rejected, and err returned, when No_1 can unwrap
                        // it, that is, when it starts and ends with "X" and decodes to a non-empty
                        // string.
                        string s2 = No_1(false, ss, "");
                        if (!s2.Equals(""))
                        {
                            return err;
                        }
                    }
                    else
                    {
                        ss = No_2(false, HStext, PCname, err);
                    }
                    return ss;
                }
                catch
                {
                    return err;
                }
            }
            /// <summary>
            /// Reversible character shift. Encoding adds 1 to each UTF-16 code unit, wrapping 65535
            /// to 0, and wraps the result in "X". Decoding checks and strips the wrappers and
            /// subtracts 1, so "AB" encodes to "XBCX" and decodes back.
            /// </summary>
            private static string No_1(bool toANGO, string HStext, string err)
            {
                string result = err;
                try
                {
                    if (toANGO == true)
                    {
                        char[] ss = HStext.ToCharArray();
                        for (int q1 = 0; q1 <= ss.Length - 1; q1 = q1 + 1)
                        {
                            if (ss[q1] == 65535)
                            {
                                ss[q1] = (char)0;
                            }
                            else
                            {
                                ss[q1] = (char)(ss[q1] + 1);
                            }
                        }
                        result = new string(ss);
                        result = "X" + result + "X";
                        // Decodes its own output and returns err unless that gives back the
                        // original input.
                        string ans = No_1(!toANGO, result, "");
                        if (ans == null || ans.Equals(""))
                        {
                            return err;
                        }
                        if (ans.Equals(HStext) == false)
                        {
                            return err;
                        }
                    }
                    else
                    {
                        if (!HStext.Substring(0, 1).Equals("X") || !HStext.Substring(HStext.Length - 1, 1).Equals("X"))
                        {
                            return err;
                        }
                        HStext = HStext.Substring(0, HStext.Length - 1);
                        HStext = HStext.Substring(1);
                        char[] ss = HStext.ToCharArray();
                        for (int q1 = 0; q1 <= ss.Length - 1; q1 = q1 + 1)
                        {
                            if (ss[q1] == 0)
                            {
                                ss[q1] = (char)65535;
                            }
                            else
                            {
                                ss[q1] = (char)(ss[q1] - 1);
                            }
                        }
                        result = new string(ss);
                    }
                    return result;
                }
                catch
                {
                    return err;
                }
            }
            /// <summary>
            /// Derives a cipher password from PCname, then encrypts or decrypts HStext with it.
            /// </summary>
            private static string No_2(bool toANGO, string HStext, string PCname, string err)
            {
                string result = err;
                // PCname is read before the try block, so a null PCname throws out of No_2 and is
                // caught by MASTER instead.
                char[] pcchar = PCname.ToCharArray();
                int kon1 = 0, kon2 = 0;
                // kon2 sums the character codes, subtracting those divisible by 7. Because C# %
                // keeps the sign, kon2 lies between -567 and 567 after the % 568 step. The first
                // divisor among 13, 9, 7, 5, 3 and 2 that divides it picks how the hash is built,
                // and 0 takes the first branch. For example, "AB" gives 65 + 66 = 131, which none
                // of them divide, so the final else branch applies.
                for (int q1 = 0; q1 <= pcchar.Length - 1; q1 = q1 + 1)
                {
                    if (pcchar[q1] % 7 == 0)
                    {
                        kon2 = kon2 - pcchar[q1];
                    }
                    else
                    {
                        kon2 = kon2 + pcchar[q1];
                    }
                }
                kon2 = kon2 % 568;
                string tukatukaPCname = "";
                if (kon2 % 13 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname);
                }
                else if (kon2 % 9 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname + GENERIC.STRING.strTOhash512(PCname));
                }
                else if (kon2 % 7 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(GENERIC.STRING.strTOhash512(PCname) + PCname);
                }
                else if (kon2 % 5 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname) + GENERIC.STRING.strTOhash512(PCname);
                    tukatukaPCname = GENERIC.STRING.strTOhash512(tukatukaPCname);
                }
                else if (kon2 % 3 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname.Substring(0, kon2 % 3));
                    tukatukaPCname += GENERIC.STRING.strTOhash512(PCname);
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname);
                }
                else if (kon2 % 2 == 0)
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname.Substring(0, kon2 % 2));
                    tukatukaPCname = GENERIC.STRING.strTOhash512(tukatukaPCname + PCname);
                }
                else
                {
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname);
                    tukatukaPCname = GENERIC.STRING.strTOhash512(PCname + tukatukaPCname);
                }
                try
                {
                    // Decrypts its own encrypted output and returns err if the result is empty or
                    // differs from the input.
                    if (toANGO == true)
                    {
                        result = GENERIC.STRING.EncryptString(HStext, tukatukaPCname);
                        string ans = No_2(!toANGO, result, PCname, "");
                        if (ans == null || ans.Equals(""))
                        {
                            return err;
                        }
                        if (!ans.Equals(HStext))
                        {
                            return err;
                        }
                    }
                    else
                    {
                        result = GENERIC.STRING.DecryptString(HStext, tukatukaPCname);
                    }
                    return result;
                }
                catch
                {
                    return err;
                }
            }
        }
        /// <summary>
        /// Splits decrypted key text into a date and a payload; the encoding direction only returns
        /// false.
        /// </summary>
        private class tofromDAYS
        {
            public static bool MASTER(bool toDAYS, ref DateTime HSdays, ref string HStext, ref string HSango)
            {
                string sonohajime = "", k1 = "";
                try
                {
                    if (toDAYS == true)
                    {
                        return false;
                    }
                    int kazu = 0;
                    string moji = "";
                    // Scans for the first position whose character appears exactly twice in
                    // HSango. An earlier copy of that character would have stopped the scan
                    // sooner, so this position is its first occurrence. If no such character
                    // exists, Substring eventually throws and the catch returns false.
                    while (true)
                    {
                        string s = HSango.Substring(kazu, 1);
                        if (2 == HSango.Length - HSango.Replace(s, "").Length)
                        {
                            moji = s;
                            break;
                        }
                        kazu++;
                    }
                    // The text before the marker becomes sonohajime and the text between the two
                    // markers becomes k1, and anything after the second marker is ignored. For
                    // example, "abXcdXe" gives "ab" and "cd".
                    sonohajime = HSango.Substring(0, kazu);
                    k1 = HSango.Substring(kazu + 1);
                    k1 = k1.Substring(0, k1.IndexOf(moji));
                    // The prefix is the key for the payload, and the decrypted payload is in turn
                    // the key for the prefix, which must decode to a date that parses.
                    HStext = GENERIC.STRING.DecryptString(k1, sonohajime);
                    string zibunk = GENERIC.STRING.DecryptString(sonohajime, HStext);
                    HSdays = new DateTime();
                    // TryParse uses the current culture's date formats.
                    if (DateTime.TryParse(zibunk, out HSdays) == false)
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
