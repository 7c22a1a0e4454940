/*
 * Encodes a byte array as text. The bytes are joined into one bit string, most significant bit
 * first, and split into groups of log2(HSint) bits. Each group's value is written as two
 * characters of HSchararr: the quotient and the remainder when divided by HSchararr.Length. HSint
 * must be a power of two, at least 2, whose square root does not exceed the alphabet length;
 * otherwise err is returned.
 */
using System.Collections.Generic;

namespace JalreZa
{
    public static partial class GENERIC
    {
        //文字　（文字列の変換、検索・置換）
        public static partial class STRING
        {
            // 2のN乗の数列 /2=, *2= 等の処理に
            public static string bytearrTO2powerN(byte[] HSarr, int HSint, char[] HSchararr, string err)
            {
                double doublenroot = System.Math.Sqrt(HSint);
                int doublenroot_floor = (int)System.Math.Floor(doublenroot);
                int doublenroot_ceil = (int)System.Math.Ceiling(doublenroot);

                if (doublenroot_floor * doublenroot_floor > HSint || HSint > doublenroot_ceil * doublenroot_ceil)
                {
                    return err;
                }

                // Each group value is below HSint, so when HSint is at most Length squared, the
                // quotient A / Length stays a valid index into HSchararr.
                if (!(System.Math.Sqrt(HSint) <= HSchararr.Length))
                {
                    return err;
                }

                string[] _bytearrbinStr = new string[HSarr.Length];//変数을 배열로 선언해서 0～255를 2진수로 변환
                for (int i = 0; i <= _bytearrbinStr.Length - 1; i++)
                {
                    _bytearrbinStr[i] = System.Convert.ToString(HSarr[i], 2);
                    // Left-pads to eight digits, the length of 255 in binary, so every byte
                    // contributes exactly eight bits.
                    while (_bytearrbinStr[i].Length != System.Convert.ToString(255, 2).Length)
                    {
                        _bytearrbinStr[i] = "0" + _bytearrbinStr[i];//8비트로 조정
                    }
                }

                List<string> HSarrbinStrOut = new List<string>() { };

                int _i = 0;//カウンター
                while (true)
                {
                    // Finds _i with 2^_i equal to HSint; any HSint that is stepped over, such as
                    // 12 or 0, returns err.
                    if ((System.Math.Pow(2, _i)) == HSint)
                    {
                        //when reach to set the loop amount
                        break;
                    }
                    else if ((HSint < System.Math.Pow(2, _i)) && (HSint != System.Math.Pow(2, _i)))
                    {
                        return err;
                    }
                    _i++;
                }

                // An HSint of 1 would give zero-width groups.
                if (_i == 0) { return err; }
                string bytearrbinStrJoin = string.Join("", _bytearrbinStr);
                if (bytearrbinStrJoin.Length == 0) { return ""; }

                // Zeros are prepended, so one byte with HSint 8 becomes 9 bits, giving three 3-bit
                // groups.
                while ((bytearrbinStrJoin.Length % _i != 0))
                {
                    bytearrbinStrJoin = "0" + bytearrbinStrJoin;
                    //_iで切れない時の調整
                }

                int _ii = 0;//カウンター
                while (true)
                {
                    HSarrbinStrOut.Add(bytearrbinStrJoin.Substring(_ii * _i, _i));
                    if (bytearrbinStrJoin.Length <= _ii * _i + _i)
                    {
                        break;
                    }
                    _ii++;
                }

                //処理開始
                string[] HSstrout = new string[HSarrbinStrOut.Count];
                for (int i_c = 0; i_c <= HSstrout.Length - 1; i_c++)
                {
                    // With HSint 16 and four characters, group 1010 gives A = 10, which is written
                    // as HSchararr[2] followed by HSchararr[2].
                    int A = System.Convert.ToInt32(HSarrbinStrOut[i_c], 2);
                    int PrefixInt = A / HSchararr.Length;
                    string PrefixStr = HSchararr[PrefixInt].ToString();

                    int SuffixInt = A % HSchararr.Length;
                    string SuffixStr = HSchararr[SuffixInt].ToString();

                    HSstrout[i_c] = PrefixStr + SuffixStr;
                }//アルファベット計算

                return string.Join("", HSstrout);
            }
        }
    }
}
