/*
 * Static int helpers with no shared state; the ones returning lists build new lists and leave
 * their input untouched. Several report "not found" through a sentinel instead of an exception: -1
 * from IndexOf, int.MinValue from the jagged-array search, or a caller-chosen value from the parse
 * and nullable helpers. Empty input is handled per method: listTOminmax returns the opposite
 * extreme, while arrMINorMAX throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    public static partial class GENERIC
    {

        public class INTEGER
        {
            /// <summary>
            /// 元のリストが汚染されるから、取り出して格納したリストを作る
            /// </summary>
            /// <param name="HSobj"></param>
            /// <returns></returns>
            public static List<int> distinct(List<int> HSobj)
            {
                // Keeps the first occurrence of each value in input order, quadratic because of
                // Contains, e.g. [3,1,3,2,1] gives [3,1,2].
                List<int> ret = new List<int>();

                for (int i = 0; i <= HSobj.Count - 1; i++)
                {
                    if (!ret.Contains(HSobj[i])) ret.Add(HSobj[i]);
                }

                return ret;
            }

            public static int listTOminmax(List<int> HSlist, bool minTRUEmaxFALSE)
            {
                // Starting from the opposite extremes means an empty list returns int.MinValue for
                // max and int.MaxValue for min; for [3,-1,7] max is 7 and min is -1.
                int ret = int.MinValue;
                int ret2 = int.MaxValue;

                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    ret = Math.Max(ret, HSlist[i]);
                    ret2 = Math.Min(ret2, HSlist[i]);
                }

                if (minTRUEmaxFALSE) return ret2;
                return ret;
            }


            /// <summary>
            /// Keys are copied in the dictionary's enumeration order into a new list; the overloads
            /// below differ only in the value type.
            /// </summary>
            public static List<int> dickeyTOlist(Dictionary<int, Dictionary<String, String>> HSdic)
            {
                int[] keys = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<int> list = new List<int>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }

            public static List<int> dickeyTOlist(Dictionary<int, List<int>> HSdic)
            {
                int[] keys = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<int> list = new List<int>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }
            public static List<int> dickeyTOlist(Dictionary<int, Dictionary<int, int>> HSdic)
            {
                int[] keys = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<int> list = new List<int>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }
            public static List<int> dickeyTOlist(Dictionary<int, string> HSdic)
            {
                int[] keys = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<int> list = new List<int>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }
            public static List<int> dickeyTOlist(Dictionary<int, int> HSdic)
            {
                int[] keys = new int[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<int> list = new List<int>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }
            /// <summary>
            /// Returns the first matching index or -1; string.Equals here is ordinal and
            /// case-sensitive, and a null element before the match throws because Equals is called
            /// on it.
            /// </summary>
            public static int IndexOf(string[] HSarr, string HStext)
            {
                int ret = -1;
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (HSarr[i].Equals(HStext)) return i;
                }

                return ret;
            }

            public static List<int> arrTOlist(int[] HSarr)
            {
                List<int> ret = new List<int>();
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    ret.Add(HSarr[i]);
                }

                return ret;
            }






            /// <summary>
            /// HSobjは有効か？　
            /// noneはどんな値で返したいか？　
            /// 例えば　int.MinValue
            /// </summary>
            /// <param name="HSobj"></param>
            /// <param name="none"></param>
            /// <returns></returns>
            public static int hasvalue(int? HSobj, int none)
            {
                if (HSobj == null) { return none; }

                return HSobj.Value;
            }

            public static Dictionary<string, int> mojiTOcount(string HStext)
            {
                Dictionary<string, int> ret = new Dictionary<string, int>();
                // Counts per UTF-16 char, so "aba" gives {a:2, b:1}; the null check in the loop
                // condition makes null input return an empty dictionary.
                for (int i = 0; HStext != null && i <= HStext.Length - 1; i++)
                {
                    string q = HStext.Substring(i, 1);
                    if (!ret.ContainsKey(q))
                    {
                        ret[q] = 1;
                    }
                    else
                    {
                        ret[q] = ret[q] + 1;
                    }
                }
                return ret;
            }


            public static int strTOint(string HStext, int err)
            {
                /// NGで err を返すのは、はっきりしている　　2019年9月25日　
                int ret = err;
                // On failure TryParse sets ret to 0, so err is reassigned; parsing follows the
                // current culture.
                if (!int.TryParse(HStext, out ret)) { ret = err; }
                return ret;
            }

            /// <summary>
            /// MAXnumber is the count of primes wanted, not an upper bound: the result maps keys
            /// 1..MAXnumber to the first primes in order, and zero or a negative count returns an
            /// empty dictionary.
            /// </summary>
            public static Dictionary<int, int> numberTOprime(int MAXnumber)
            {
                /// 入力された引数で求められる素数を返す。
                /// 

                int prime, i, existPrime;
                Dictionary<int, int> ret = new Dictionary<int, int>();

                for (prime = 2; ret.Count < MAXnumber; prime++)
                {
                    bool isNotPrime = true;
                    // Trial division by every prime found so far, walking keys 1, 2, ...;
                    // isNotPrime stays true only when none divides, so true marks a prime. For
                    // MAXnumber 3: 2 and 3 are added, 4 is rejected by 2, 5 is added and the loop
                    // stops at {1:2, 2:3, 3:5}.
                    for (i = 1; ret.ContainsKey(i); i++)
                    {
                        existPrime = ret[i];
                        if (prime % existPrime == 0)
                        {
                            isNotPrime = false;
                            break;
                        }
                    }

                    if (isNotPrime)
                    {
                        ret.Add(ret.Count + 1, prime);
                    }
                }

                return ret;
            }

            public static int Collatz_problem(int HSnumber, bool STEPtrueMAXfalse)
            {
                int ret;

                /// 返り値は２種類ある　　
                /// 引数をコラッツの問題させた数の最大値
                /// 引数をコラッツの問題させた順列の数
                /// 

                int step = 0;
                int maxturn = HSnumber;

                // Negative input is folded to its absolute value and 0 becomes 1; int.MinValue
                // makes Math.Abs throw OverflowException.
                int number = Math.Max(Math.Abs(HSnumber), 1);

                // The do-while always takes at least one step, even from 1 (1, 4, 2, 1: 3 steps,
                // max 4); from 6 the path 6, 3, 10, 5, 16, 8, 4, 2, 1 gives 8 steps and max 16.
                do
                {
                    if (number % 2 == 0) { number = number / 2; }
                    else { number = (number * 3) + 1; }

                    maxturn = Math.Max(maxturn, number);

                    step++;

                } while ((number != 1));

                if (STEPtrueMAXfalse)
                {
                    ret = step;
                }
                else
                {
                    ret = maxturn;
                }


                return ret;
            }


            public static int arrMINorMAX(int[] arr, bool MINtrueMAXfalse)
            {
                int ret;

                // Sorting a copy leaves the caller's array in its order; an empty array throws
                // ArgumentOutOfRangeException on either index.
                List<int> list = new List<int>(arr);
                list.Sort();

                if (!MINtrueMAXfalse)
                {
                    ret = list[list.Count - 1];
                }
                else
                {
                    ret = list[0];
                }

                return ret;
            }


            /// <summary>
            /// With tateTRUEyokoFALSE true it scans column suuji down every row, otherwise it scans
            /// across row suuji; it returns the index of the single match, or int.MinValue when
            /// there is none or more than one. Column mode needs every row to have an element at
            /// index suuji, otherwise it throws.
            /// </summary>
            public static int jagTOrowORcolumn_notoneINTMIN(string[][] HSjag, int suuji, string HStext, bool tateTRUEyokoFALSE)
            {
                int ret = int.MinValue;
                int p = 0;

                for (; ; )
                {
                    if (tateTRUEyokoFALSE && p > HSjag.Length - 1) break;
                    if (!tateTRUEyokoFALSE && p > HSjag[suuji].Length - 1) break;

                    string q;
                    if (tateTRUEyokoFALSE)
                    { q = HSjag[p][suuji]; }
                    else
                    { q = HSjag[suuji][p]; }

                    if (q != null && q.Equals(HStext))
                    {
                        // A second hit resets to int.MinValue and stops, e.g. column values x, y,
                        // x searched for x yield 0 and then int.MinValue.
                        if (ret == int.MinValue) { ret = p; }
                        else { ret = int.MinValue; break; }
                    }

                    p++;
                }

                return ret;
            }
            public static int CountOfStringAinB(
                string strA, string strB)
            {
                // Counts non-overlapping occurrences of strB inside strA from the length removed:
                // "aaaa" and "aa" lose 4 characters, 4 / 2 = 2. An empty strB makes Replace throw
                // ArgumentException.
                return (strA.Length - strA.Replace(strB, "").Length) / strB.Length;
            }
        }
    }
}
