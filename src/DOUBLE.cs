/*
 * Standalone double helpers with no shared state; random0to1 is also the random source that
 * STRING.FaceDownString draws on for its replacement choices.
 */
using System;
using System.Security.Cryptography;//RandomNumberGenerator
using System.Text;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public class DOUBLE
        {
            public static double hasvalue(double? HSobj, double err)
            {
                if (HSobj == null) { return err; }

                return HSobj.Value;
            }
            public static double random0to1()
            {
                byte[] b = new byte[4];
                RandomNumberGenerator.Create().GetBytes(b);
                // Masking the sign bit leaves 0..int.MaxValue, so the result lies in [0,1], and
                // exactly 1 is reachable when all 31 bits are set.
                return (BitConverter.ToInt32(b, 0) & int.MaxValue) / ((double)int.MaxValue);
            }

            public static double strTOdbl(string HStext, double err)
            {
                /// NGで err を返すのは、はっきりしている　　2019年9月25日　

                double ret = err;
                // TryParse writes 0 to ret on failure, so err has to be restored after it; parsing
                // follows the current culture.
                if (!double.TryParse(HStext, out ret)) { ret = err; }
                return ret;
            }

            public static double deviation(double atai, double average, double stdiv)
            {
                /// 偏差値＝（得点－平均点）×\表10／標準偏差￥＋\表50
                /// 

                return (((double)atai) - average) * 10d / stdiv + 50d;
            }
        }
    }
}
