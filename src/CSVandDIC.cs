/*
 * Converts a pair of min and max dictionaries keyed by eiyo to or from an eight-column CSV text,
 * one direction per call chosen by a flag. Writing splits each dictionary through
 * DICeiyo_dicTOstring into parallel name, unit, integer-part and fraction-part arrays, then lays
 * the min and max entries side by side row by row under a fixed header. It escapes separator
 * characters in each cell as Base64 wrapped in semicolons and joins the cells with commas and the
 * rows with CRLF. Reading reverses those steps and rebuilds both dictionaries with the same
 * helper. A number cell that cannot be parsed makes the methods return false.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class KIJUN2020
    {

        /// <summary>
        /// Stateless; every method works only on its arguments and the ref parameters it
        /// overwrites.
        /// </summary>
        public static class CSVandDIC
        {


            /// <summary>
            /// csvかstringを指定するのと、処理を有効化・無効化する引数を追加した。
            /// </summary>           
            public static bool csvANDdic(bool TOcsv, ref Dictionary<eiyo, double> A_dicmin, ref Dictionary<eiyo, double> A_dicmax, ref string B_csvtext)
            {

                // TOcsv true reads both dictionaries and overwrites B_csvtext. TOcsv false reads
                // B_csvtext and replaces both dictionaries, so after a false return from that
                // branch the caller's dictionaries may already be replaced.
                if (TOcsv)
                {
                    // 目標量が記入されるcsvにする
                    string[] minkeyname_eiyoname = new string[0];
                    string[] mintani_eiyoname = new string[0];
                    string[] minvalueL = new string[0];
                    string[] minvalueR = new string[0];
                    string[] maxkeyname_eiyoname = new string[0];
                    string[] maxtani_eiyoname = new string[0];
                    string[] maxvalueL = new string[0];
                    string[] maxvalueR = new string[0];
                    // Either split failing stops the write before B_csvtext is touched, so the
                    // caller keeps its old text.
                    if (!DICeiyo_dicTOstring(true, ref A_dicmin, ref minkeyname_eiyoname, ref mintani_eiyoname, ref minvalueL, ref minvalueR)
                        || !DICeiyo_dicTOstring(true, ref A_dicmax, ref maxkeyname_eiyoname, ref maxtani_eiyoname, ref maxvalueL, ref maxvalueR))
                    {
                        return false;
                    }





                    // Order matters. ';' is escaped first, so the semicolons placed around the
                    // later Base64 tokens are not escaped again. Base64 output never contains ';',
                    // ',' or a line break, so a wrapped token cannot be taken for a separator.
                    string[] kugirilist = new string[] { @";", @",", "\r\n" };
                    // One header row plus as many data rows as the longer dictionary. With 3 min
                    // entries and 5 max entries A has 6 rows, and the last two carry only max
                    // cells.
                    string[][] A = new string[1 + Math.Max(minkeyname_eiyoname.Length, maxkeyname_eiyoname.Length)][];
                    // Columns 0 to 3 are the min side (name, unit, integer part, fraction part)
                    // and 4 to 7 the max side. The reading branch takes cells by these same
                    // indexes, so the two layouts must change together.
                    A[0] = new string[8];
                    A[0][6] = @"最大値（整数部）";
                    A[0][7] = @"最大値（小数部）";
                    A[0][4] = @"最大値（栄養素名）";
                    A[0][5] = @"最大値（栄養素単位）";
                    A[0][2] = @"最小値（整数部）";
                    A[0][3] = @"最小値（小数部）";
                    A[0][0] = @"最小値（栄養素名）";
                    A[0][1] = @"最小値（栄養素単位）";
                    // The i-th min entry and the i-th max entry share a row by position in each
                    // dictionary's key order only, so the two names in a row need not match.
                    for (int i = 0; i <= A.Length - 2; i += 1)
                    {
                        // The max block runs first because it allocates A[1 + i]. When max is the
                        // shorter array, the index error comes after that allocation, so the row
                        // still exists and only its max cells stay null.
                        try
                        {
                            A[1 + i] = new string[8];
                            A[1 + i][6] = maxvalueL[i];
                            A[1 + i][7] = maxvalueR[i];
                            A[1 + i][4] = maxkeyname_eiyoname[i];
                            A[1 + i][5] = maxtani_eiyoname[i];
                        }
                        catch
                        {
                        }
                        // An index past the end of the min arrays lands in this catch and leaves
                        // columns 0 to 3 null. String.Join writes those nulls as empty fields, and
                        // the reader skips rows with an empty name.
                        try
                        {
                            A[1 + i][2] = minvalueL[i];
                            A[1 + i][3] = minvalueR[i];
                            A[1 + i][0] = minkeyname_eiyoname[i];
                            A[1 + i][1] = mintani_eiyoname[i];
                        }
                        catch
                        {
                        }
                    }
                    for (int j = 0; j <= A.Length - 1; j += 1)
                    {
                        for (int i = 0; i <= A[j].Length - 1; i += 1)
                        {
                            // Null cells are left alone here and become empty fields when the row
                            // is joined.
                            if (A[j][i] != null)
                            {
                                string item = A[j][i];
                                for (int k = 0; k <= kugirilist.Length - 1; k += 1)
                                {
                                    string ITEM1 = kugirilist[k];
                                    string ITEM2 = Convert.ToBase64String(Encoding.UTF8.GetBytes(ITEM1));
                                    // Worked example: a cell a,b becomes a;T;b, where T is the
                                    // Base64 of the comma. The reading branch splits on ';' and
                                    // decodes only the odd-indexed pieces.
                                    item = item.Replace(ITEM1, ";" + ITEM2 + ";");
                                }
                                A[j][i] = item;
                            }
                        }
                    }
                    string[] B = new string[A.Length];
                    for (int i = 0; i <= B.Length - 1; i += 1)
                    {
                        B[i] = String.Join(",", A[i]);
                    }
                    // No line break follows the last row.
                    string result = String.Join("\r\n", B);
                    B_csvtext = result;
                    return true;

                }
                else
                {
                    // 基礎２が記入されたcsvから整数部と小数部に分けて保存
                    // 見出しを捨てるため、+1する
                    char mj = GENERIC.STRING.notHASstring(B_csvtext);
                    // CRLF is replaced before lone CR and LF, so a Windows line break counts as
                    // one row boundary rather than two with an empty row between. The char mj from
                    // GENERIC.STRING.notHASstring then serves as the single split character for
                    // all three forms.
                    string[] RowINFO = B_csvtext.Replace("\r\n", mj.ToString()).Replace("\r", mj.ToString()).Replace("\n", mj.ToString()).Split(new char[] { mj });

                    string[][] rowstring = new string[RowINFO.Length][];
                    for (int i = 0; i <= RowINFO.Length - 1; i += 1)
                    {
                        // A plain comma split is enough because commas inside cells were escaped
                        // on write. Text from elsewhere that has a raw comma inside a cell shifts
                        // every later column of that row.
                        rowstring[i] = RowINFO[i].Split(@",".ToCharArray());
                    }
                    // 一つのセルにかんma（,）があるとする。
                    for (int i = 0; i <= rowstring.Length - 1; i += 1)
                    {
                        for (int J = 0; J <= rowstring[i].Length - 1; J += 1)
                        {
                            if (rowstring[i][J] != null)
                            {
                                string ITEM = rowstring[i][J];
                                // After splitting on ';', escaped pieces sit at odd indexes.
                                // 'a;T;b' gives [a, T, b] and only T is decoded. A cell that
                                // starts with an escape gives an empty piece at index 0, which
                                // keeps the parity right.
                                string[] ITEMs = ITEM.Split(@";".ToCharArray());
                                for (int K = 0; K <= ITEMs.Length - 1; K += 1)
                                {
                                    if ((K % 2) != 0)
                                    {
                                        // A raw semicolon that the writer did not produce breaks
                                        // this parity, and FromBase64String can then throw.
                                        // Nothing in this method catches that exception.
                                        ITEMs[K] = Encoding.UTF8.GetString(Convert.FromBase64String(ITEMs[K]));
                                    }
                                }
                                // The pieces are joined with no separator, so the decoded
                                // characters take the exact places of their escape tokens.
                                rowstring[i][J] = String.Join("", ITEMs);
                            }
                        }
                    }
                    // Row 0 is the header, so each array has one slot per data row and row 1 + i
                    // feeds slot i. Every data row needs at least eight cells, or the indexing
                    // below throws.
                    string[] minCELLkeyname_eiyoname = new string[rowstring.Length - 1];
                    string[] minCELLtani_eiyoname = new string[rowstring.Length - 1];
                    string[] minCELLvalueL = new string[rowstring.Length - 1];
                    string[] minCELLvalueR = new string[rowstring.Length - 1];
                    string[] maxCELLkeyname_eiyoname = new string[rowstring.Length - 1];
                    string[] maxCELLtani_eiyoname = new string[rowstring.Length - 1];
                    string[] maxCELLvalueL = new string[rowstring.Length - 1];
                    string[] maxCELLvalueR = new string[rowstring.Length - 1];
                    for (int i = 0; i <= minCELLkeyname_eiyoname.Length - 1; i += 1)
                    {
                        minCELLkeyname_eiyoname[i] = rowstring[1 + i][0];
                        minCELLtani_eiyoname[i] = rowstring[1 + i][1];
                        minCELLvalueL[i] = rowstring[1 + i][2];
                        minCELLvalueR[i] = rowstring[1 + i][3];
                        maxCELLkeyname_eiyoname[i] = rowstring[1 + i][4];
                        maxCELLtani_eiyoname[i] = rowstring[1 + i][5];
                        maxCELLvalueL[i] = rowstring[1 + i][6];
                        maxCELLvalueR[i] = rowstring[1 + i][7];
                    }
                    // Fresh dictionaries are assigned before any parsing, so the caller's
                    // originals are dropped even when parsing then fails.
                    A_dicmax = new Dictionary<eiyo, double>();
                    A_dicmin = new Dictionary<eiyo, double>();
                    // The max side is parsed first. If it fails, the min side is never parsed, and
                    // both ref dictionaries stay the empty instances set just above, because the
                    // helper assigns A_dic only on success.
                    if (!DICeiyo_dicTOstring(false, ref A_dicmax, ref maxCELLkeyname_eiyoname, ref maxCELLtani_eiyoname, ref maxCELLvalueL, ref maxCELLvalueR)
                        || !DICeiyo_dicTOstring(false, ref A_dicmin, ref minCELLkeyname_eiyoname, ref minCELLtani_eiyoname, ref minCELLvalueL, ref minCELLvalueR))
                    {
                        return false;
                    }

                    return true;
                }
            }

            /// <summary>
            /// key と valueを、文字列にして返します
            /// </summary>
            public static bool DICeiyo_dicTOstring(bool TOstring, ref Dictionary<eiyo, double> A_dic
                , ref string[] B_keyname, ref string[] B_keytani, ref string[] B_valueL, ref string[] B_valueR)
            {
                // TOstring true splits A_dic into four parallel arrays, where index i describes
                // the i-th key in enumeration order. TOstring false goes the other way and
                // replaces A_dic only when every non-empty row parses.
                if (TOstring)
                {
                    // The keys are copied into an array first so that all four output arrays share
                    // one fixed order.
                    eiyo[] keys = new eiyo[A_dic.Keys.Count];
                    A_dic.Keys.CopyTo(keys, 0);

                    double[] values = new double[keys.Length];
                    for (int I = 0; I <= keys.Length - 1; I += 1)
                    {
                        values[I] = A_dic[keys[I]];
                    }
                    string[] B_keyname_A = new string[keys.Length];
                    string[] B_keytani_A = new string[keys.Length];
                    string[] B_valueL_A = new string[values.Length];
                    string[] B_valueR_A = new string[values.Length];
                    for (int I = 0; I <= B_keyname_A.Length - 1; I += 1)
                    {
                        B_keyname_A[I] = keys[I].name;
                        B_keytani_A[I] = keys[I].tani;
                        double VALUE = A_dic[keys[I]];
                        // Infinity and NaN have no integer part. Their ToString text goes into the
                        // integer cell with an empty fraction, and that empty fraction is what
                        // sends the reading branch to a plain double parse.
                        if (double.IsInfinity(VALUE))
                        {
                            B_valueL_A[I] = VALUE.ToString();
                            B_valueR_A[I] = "";
                        }
                        else if (double.IsNaN(VALUE))
                        {
                            B_valueL_A[I] = VALUE.ToString();
                            B_valueR_A[I] = "";
                        }
                        else
                        {
                            // A finite value splits into its truncated integer part and a fraction
                            // scaled by int.MaxValue. For 2.5, VL is 2 and VR is 0.5 × 2147483647
                            // = 1073741823.5, stored as 1073741823. Reading divides by
                            // int.MaxValue again, so the fraction returns within 1/int.MaxValue of
                            // the original.
                            int VL = (int)(Math.Truncate(VALUE));
                            // Math.Abs keeps the fraction cell non-negative; the sign is carried
                            // only by the integer cell.
                            double VR = Math.Abs(VALUE - VL);
                            VR = VR * int.MaxValue;
                            // An integer part of 0 prints without a sign. So -0.25 is written as
                            // '-0', and the reader's StartsWith("-") test can still subtract the
                            // fraction.
                            B_valueL_A[I] = (VALUE < 0 && VL == 0 ? "-" : "") + VL.ToString();
                            // The cast drops whatever remains below one scaled unit, which is
                            // where the round-trip loses precision.
                            int VR_value = (int)VR;
                            B_valueR_A[I] = VR_value.ToString();
                        }
                    }
                    // The ref arrays are replaced as a whole, so arrays the caller passed in are
                    // not filled in place.
                    B_keyname = B_keyname_A;
                    B_keytani = B_keytani_A;
                    B_valueL = B_valueL_A;
                    B_valueR = B_valueR_A;
                    return true;

                }
                else
                {
                    // パターン②
                    Dictionary<eiyo, double> A_return = new Dictionary<eiyo, double>();
                    // The loop runs over B_keyname, so B_keytani, B_valueL and B_valueR must be at
                    // least as long.
                    for (int I = 0; I <= B_keyname.Length - 1; I += 1)
                    {
                        // Rows with an empty name are skipped. These are the padding rows the CSV
                        // writer produces when one dictionary is longer than the other.
                        if (B_keyname[I] == null || B_keyname[I].Length == 0) continue;
                        // Values are stored through the indexer, which assigns rather than adds,
                        // so a key equal to an earlier one replaces its value instead of throwing.
                        eiyo keys = new eiyo { name = B_keyname[I], tani = B_keytani[I] };
                        if (B_valueR[I] == null || B_valueR[I].Length == 0)
                        {
                            // An empty fraction cell means the whole value sits in the integer
                            // cell (infinity, NaN or any plain number). A parse failure here
                            // stores NaN instead of failing the call.
                            double VALUE = GENERIC.DOUBLE.strTOdbl(B_valueL[I], double.NaN);
                            A_return[keys] = VALUE;
                        }
                        else
                        {
                            // int.MinValue doubles as the parse-failure marker, so an integer cell
                            // that really holds int.MinValue is rejected too.
                            int L_updown = GENERIC.INTEGER.strTOint(B_valueL[I], int.MinValue);
                            if (L_updown == int.MinValue)
                            {
                                return false;
                            }

                            // Unlike the one-cell case, an unparsable fraction fails the whole
                            // call, and A_dic keeps its previous value.
                            double R_updown = GENERIC.DOUBLE.strTOdbl(B_valueR[I], double.NaN);
                            if (double.IsNaN(R_updown))
                            {
                                return false;
                            }

                            // Undoes the writer's scaling: 1073741823 / int.MaxValue is about 0.5.
                            R_updown = R_updown / int.MaxValue;

                            double ans;
                            // The sign comes from the integer cell's text, not from the parsed
                            // number. '-2' with fraction 0.5 gives -2 - 0.5 = -2.5, and '-0' gives
                            // 0 - 0.5 = -0.5, which is why StartsWith is tested alongside
                            // L_updown.
                            if (L_updown >= 0 && !B_valueL[I].StartsWith("-"))
                            {
                                ans = L_updown + R_updown;
                            }
                            else
                            {
                                ans = L_updown - R_updown;
                            }

                            A_return[keys] = ans;
                        }


                    }
                    // Assigned only after the loop, so any early false return leaves the caller's
                    // dictionary unchanged.
                    A_dic = A_return;
                    return true;

                }
            }



        }


    }
}
