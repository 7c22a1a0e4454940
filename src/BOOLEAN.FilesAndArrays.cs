/*
 * Answers yes-or-no questions about string arrays and the file system: whether an array holds a
 * given string, and whether a file or folder exists under a folder path.
 */
using System;
using System.IO;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public partial class BOOLEAN
        {
            /// <summary>
            /// Uses the static string.Equals, which compares ordinally and treats two nulls as
            /// equal, so a null HStext matches a null element; an empty or unmatched array returns
            /// false.
            /// </summary>
            public static bool Contains(string[] HSarr, string HStext)
            {
                bool HSret = false;
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (string.Equals(HSarr[i], HStext))
                    {
                        return true;
                    }
                }
                return HSret;
            }

            /// <summary>あるかどうか確認する</summary>
            public static bool HasFile(string HSfolder, string HSfile)
            {
                // Joins folder and file with a forward slash, e.g. "data" and "a.txt" give
                // "data/a.txt".
                return File.Exists(HSfolder + "/" + HSfile);
            }

            /// <summary>存在するフォルダか</summary>
            public static bool HasFolder(string HSfolder)
            {
                return Directory.Exists(HSfolder);
            }

            public static bool Hassubfolder(string HSfolder, string HSsubfolder)
            {
                return Directory.Exists(HSfolder + "/" + HSsubfolder);
            }
            /// <summary>
            /// Unlike Contains, null and "" count as the same value here: any null or empty element
            /// matches a null or empty text, so hastext(new[]{"a", null}, "") is true.
            /// </summary>
            public static bool hastext(string[] arr, string text)
            {
                bool tmp = false;
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    if (text == null || text.Equals(""))
                    {
                        if (arr[i] == null || arr[i].Equals(""))
                        {
                            tmp = true;
                            break;
                        }
                    }
                    else if (text != null && text.Equals(arr[i]))
                    {
                        tmp = true;
                        break;
                    }
                }
                return tmp;
            }

        }
    }
}
