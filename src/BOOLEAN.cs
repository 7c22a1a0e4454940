/*
 * Two static string tests: one checks whether a substring sits at a given offset in a text, the
 * other searches an array for a string.
 */
using System;

namespace JalreZa {

    public static partial class GENERIC {

        public partial class BOOLEAN {

            public static bool istext(String HStext, int start, String HSsubtext) {

                // Substring throws if start plus the subtext length runs past the end of the text,
                // e.g. "abc" at start 2 against "cd"; otherwise the comparison is ordinal and
                // case-sensitive.
                if (HStext.Substring(start, HSsubtext.Length).Equals(HSsubtext)) {

                    return true;
                }
                return false;
            }

            public static bool textINarr(String[] arr, String text) {

                bool boolean = false;
                for (int k = 0; k < arr.Length; k++) {

                    // A null entry matches a null or empty search text, while a null search text
                    // never matches a non-null entry.
                    if (arr[k] == null) {

                        if (text == null || text.Equals("")) {

                            boolean = true;
                            break;
                        }
                        continue;

                    }
                    else if (text != null && text.Equals(arr[k])) {

                        boolean = true;
                        break;
                    }

                }
                return boolean;
            }
        }
    }
}
