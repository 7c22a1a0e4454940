/*
 * Parses decimal text with the current culture, returning the caller's err value when the text,
 * including null, does not parse.
 */
namespace JalreZa
{
    public static partial class GENERIC
    {
        public static class DECIMAL
        {
            public static decimal strTOdec(string HStext, decimal err)
            {
                try
                {
                    decimal ret = err;

                    if (!decimal.TryParse(HStext, out ret)) return err;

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
