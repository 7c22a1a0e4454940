/*
 * Serializes an int-to-int dictionary into one string and reads it back. Keys and values go into
 * two ;-joined lists, each preceded by a separator character that the reader takes from the first
 * character of the text.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class GENERIC
    {

        /// <summary>
        /// まだ保守できていない。
        /// </summary>
        public class dicANDtext
        {
            const int KEY = 0;
            const int ATAI = 1;
            const string KUGIRI = ";";

            /// <summary>
            /// Yields q;k1;k2q;v1;v2, where q comes from GENERIC.STRING.notHASstring over both
            /// lists; for {3:7, 5:9} the lists are ;3;5 and ;7;9. A null dictionary gives an empty
            /// string, an empty one just two q characters.
            /// </summary>
            public static string intintTOtext(Dictionary<int, int> HSdic)
            {
                if (HSdic == null) return "";

                int[] cs_keys = new int[HSdic.Count];
                HSdic.Keys.CopyTo(cs_keys, 0);
                int[] cs_datas = new int[cs_keys.Length];

                // Values are looked up through the copied key array, so each value stays at the
                // same index as its key.
                for (int i = 0; i <= cs_keys.Length - 1; i++)
                {
                    cs_datas[i] = HSdic[cs_keys[i]];
                }

                string text1 = "";
                string text2 = "";

                for (int i = 0; i <= cs_keys.Length - 1; i++)
                {
                    text1 = text1 + KUGIRI + cs_keys[i].ToString();
                    text2 = text2 + KUGIRI + cs_datas[i].ToString();
                }

                char q = GENERIC.STRING.notHASstring(text1 + text2);

                return q.ToString() + text1 + q.ToString() + text2;
            }

            public static Dictionary<int, int> textTOintint(string HStext)
            {
                Dictionary<int, int> ret = null;

                if (HStext == null || HStext.Equals(""))
                {
                    return null;
                }

                // The first character is the separator; part 0 holds the keys and part 1 the
                // values, and text without a second separator makes reading index 1 throw.
                string q = HStext.Substring(0, 1);
                string[] cs_text_q = HStext.Substring(q.Length).Split(new string[] { q }, StringSplitOptions.None);

                string cs_text1 = cs_text_q[0];
                string cs_text2 = cs_text_q[1];

                string[] cs_text1_arr = cs_text1.Split(new string[] { KUGIRI }, StringSplitOptions.None);
                string[] cs_text2_arr = cs_text2.Split(new string[] { KUGIRI }, StringSplitOptions.None);

                int[] cs_text1_int = new int[cs_text1_arr.Length];
                int[] cs_text2_int = new int[cs_text2_arr.Length];

                // Starts at 1 because each list begins with ; and entry 0 is empty; with no
                // entries the loop never runs and null is returned, so an empty dictionary comes
                // back as null.
                for (int i = 1; i <= cs_text1_int.Length - 1; i++)
                {
                    cs_text1_int[i] = GENERIC.INTEGER.strTOint(cs_text1_arr[i], int.MinValue);
                    cs_text2_int[i] = GENERIC.INTEGER.strTOint(cs_text2_arr[i], int.MinValue);

                    if (ret == null) ret = new Dictionary<int, int>();

                    // A repeated key keeps the last value read.
                    if (ret.ContainsKey(cs_text1_int[i])) ret.Remove(cs_text1_int[i]);

                    ret.Add(cs_text1_int[i], cs_text2_int[i]);

                }

                return ret;
            }
        }
    }
}
