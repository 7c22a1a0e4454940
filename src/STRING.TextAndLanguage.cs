/*
 * Collects static string helpers and a nested table of localized interface texts. The helpers are
 * independent of each other. Some join, split, trim, merge and filter string arrays, and one
 * hashes text with SHA-512. EncryptString and DecryptString call one private helper that derives
 * the AES key and IV from the password alone, so only the same password reverses a ciphertext.
 * notHASstring finds a character absent from a text; textTOarrAB uses it as a split separator and
 * GrammarCompression uses it as a substitution marker that GrammetCompression_Reverse expands
 * again. The nested LANGUAGE class builds a new languagestring on each call, filled with Japanese,
 * English, Simplified and Traditional Chinese and Spanish texts, some with caller values spliced
 * in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public static partial class STRING
        {
            /// <summary>
            /// 文字列のリストを、1つの文字列に変換します
            /// </summary>
            /// <param name="HSobj">文字列のリスト</param>
            /// <param name="kugiri">区切り文字列</param>
            /// <returns></returns>
            public static string listTOtext(List<string> HSobj, string kugiri)
            {
                // Items are joined in list order with kugiri between them and none at either end.
                // An empty list gives an empty string, and null items become empty text, so ["a",
                // null, "b"] with "," gives "a,,b".
                return string.Join(kugiri, HSobj.ToArray());
            }
            /// <summary>
            /// Returns the SHA-512 digest of the UTF-8 bytes of HStext as lowercase hex with no
            /// separators. The digest is 64 bytes, so the result always has 128 characters, and
            /// equal text always gives an equal string.
            /// </summary>
            public static string textTOhash(string HStext)
            {

                //HASHオブジェクト作成
                SHA512 sha = SHA512.Create();

                // The encoding is fixed to UTF-8, so the same text hashes alike whatever the
                // platform's default encoding is.
                byte[] HSbyte = Encoding.UTF8.GetBytes(HStext);
                // BitConverter.ToString writes uppercase byte pairs joined by dashes, such as
                // "0A-FF". Lowering the case and removing the dashes turns that into "0aff".
                string HS = BitConverter.ToString(sha.ComputeHash(HSbyte)).ToLower()
                .Replace("-", "");

                return HS;
            }
            /// <summary>
            /// Returns one cell of a jagged table. The row index comes from
            /// GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN called with titlerow, titlerowtext and
            /// true, and the column index comes from the same helper called with keycolumn,
            /// keycolumntext and false. err is returned instead when either call reports
            /// int.MinValue or when any step throws.
            /// </summary>
            public static string jagarrTOrowandcolumn(string[][] HSarr, int titlerow, string titlerowtext, int keycolumn, string keycolumntext, string err)
            {

                string result = err;
                try
                {

                    // int.MinValue is treated as the helper's not-found result, and returning err
                    // at this point skips the column search entirely.
                    int Hsrow = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(HSarr, titlerow, titlerowtext, true);
                    if (Hsrow == int.MinValue) { return err; }


                    int HScolumn = GENERIC.INTEGER.jagTOrowORcolumn_notoneINTMIN(HSarr, keycolumn, keycolumntext, false);
                    if (HScolumn == int.MinValue) { return err; }


                    // This indexing can still throw when the found row is shorter than the found
                    // column index; the catch below turns that case into err too.
                    result = HSarr[Hsrow][HScolumn];
                }
                catch
                {
                    // Exceptions do not propagate, so a caller detects failure only by comparing
                    // the result with the err it passed in. An actual cell equal to err cannot be
                    // told apart from a failure.
                    return err;
                }
                return result;
            }
            /// <summary>
            /// 配列の最後の空でない要素までを切り出します
            /// </summary>
            /// <returns></returns>
            public static string[] arrcut(string[] HSarr, int mincount)
            {
                int ii = 0;

                // A negative mincount is clamped to 0; any other mincount is the minimum length of
                // the result.
                int _mincount = Math.Max(mincount, 0);

                // Empty or null elements in front of the last filled one are kept as they are;
                // only the trailing run of them is dropped.
                for (ii = 0; ii <= HSarr.Length - 1; ii++)
                {
                    // Each non-null, non-empty element raises the length to its index plus one, so
                    // after the loop the length reaches the last filled element. Example: ["a",
                    // "", "b", "", null] with mincount 1 gives 3, so the result is ["a", "", "b"].
                    if (HSarr[ii] != null && HSarr[ii].Equals("") == false) { _mincount = Math.Max(_mincount, ii + 1); }
                }
                // When mincount is larger than HSarr.Length, the result is longer than the input
                // and its extra tail slots stay null. For example, ["a"] with mincount 3 gives
                // ["a", null, null].
                string[] result = new string[_mincount];
                // The second bound stops the copy at the end of the input when the result is
                // longer than the input.
                for (ii = 0; ii <= result.Length - 1 && ii <= HSarr.Length - 1; ii++)
                {
                    result[ii] = HSarr[ii];
                }
                return result;

            }
            /// <summary>
            /// AESで、文字列を暗号化
            /// </summary>
            /// <param name="sourceString">暗号化したい文字列</param>
            /// <param name="password">パスワード</param>
            /// <returns>暗号化後のデータ</returns>
            public static string EncryptString(string sourceString, string password)
            {
                //AES
                Aes aes = Aes.Create();

                // Key and IV come from the password alone, so DecryptString can rebuild both
                // without anything stored beside the ciphertext.
                byte[] key;
                byte[] iv;
                // aes.KeySize and aes.BlockSize are given in bits; the helper divides each by 8 to
                // get a byte count.
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);

                aes.Key = key;
                aes.IV = iv;
                RandomNumberGenerator r = RandomNumberGenerator.Create();
                byte[] randomBytes = new byte[aes.IV.Length];
                r.GetBytes(randomBytes);
                r.Dispose();
                for (int i = 0; i <= aes.IV.Length - 1; i++)
                {
                    aes.IV[i] = randomBytes[i];
                }

                // The text is encoded as UTF-8 to match the UTF-8 decoding in DecryptString;
                // another encoding on either side would garble non-ASCII characters.
                byte[] sourceBytes = Encoding.UTF8.GetBytes(sourceString);
                ICryptoTransform encryptor = aes.CreateEncryptor();
                // With the default Aes settings, TransformFinalBlock pads the input with PKCS7, so
                // the input length need not be a multiple of the 16-byte block.
                byte[] encryptedBytes = encryptor.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);
                encryptor.Dispose();
                // Only the ciphertext is encoded, with no salt or IV in front of it. The output is
                // Base64 of whole 16-byte blocks: up to 15 bytes of UTF-8 input give 16 bytes,
                // which is 24 Base64 characters, and exactly 16 bytes of input give 32 bytes.
                return Convert.ToBase64String(encryptedBytes);
            }
            /// <summary>
            /// AESで、暗号化された文字列を復号化
            /// </summary>
            /// <param name="sourceString">暗号化された文字列</param>
            /// <param name="password">パスワード</param>
            /// <returns>復号化後のデータ</returns>
            public static string DecryptString(string sourceString, string password)
            {
                //AES
                Aes aes = Aes.Create();
                // Running the same derivation as EncryptString yields the same key and IV for the
                // same password, which is what lets the ciphertext be reversed.
                byte[] key;
                byte[] iv;
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);

                aes.Key = key;
                aes.IV = iv;

                // Convert.FromBase64String throws FormatException when the text is not valid
                // Base64.
                byte[] encryptedBytes = Convert.FromBase64String(sourceString);
                ICryptoTransform decryptor = aes.CreateDecryptor();
                // TransformFinalBlock also removes the padding added during encryption. A
                // different password gives a different key, and the padding check or the UTF-8
                // decoding below then yields an exception or garbled text instead of the source.
                byte[] decryptedBytes = decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length);
                decryptor.Dispose();
                return Encoding.UTF8.GetString(decryptedBytes);
            }

            /// <summary>
            /// パスワードから共有キーと初期化ベクタを作成する
            /// </summary>
            /// <param name="password">基になるパスワード</param>
            /// <param name="keySize">共有キーのサイズ（ビット）</param>
            /// <param name="key">作成された共有キー</param>
            /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
            /// <param name="iv">作成された初期化ベクタ</param>
            private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
            {
                //パスワードから共有キーと初期化ベクタを作成する
                //saltを決める
                byte[] salt = Encoding.UTF8.GetBytes("saltは必ず8バイト以上");
                //Rfc2898DeriveBytesオブジェクトを作成する
                Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(password, salt);
                // Rfc2898DeriveBytes implements PBKDF2. Because the salt above is a fixed
                // constant, one password always yields the same bytes. Changing the salt, the
                // iteration count or the order of the two reads below would leave earlier
                // ciphertexts undecryptable.
                deriveBytes.IterationCount = 1000;
                //共有キーと初期化ベクタを生成する
                key = deriveBytes.GetBytes(keySize / 8);
                // GetBytes continues the same derived stream, so the IV is made of the bytes that
                // follow the key rather than a repeat of its start. With the default 256-bit AES
                // key and 128-bit block, the key is bytes 0 to 31 and the IV is bytes 32 to 47.
                iv = deriveBytes.GetBytes(blockSize / 8);
            }
            /// <summary>
            /// 入力された文字列に、入力されていない文字列を作成します。２文字以上非HASが見つからない場合、前後の「-」を付け足した文字列から作成します。
            /// </summary>
            /// <param name="HStext"></param>
            /// <returns></returns>
            public static string notHAStext(string HStext)
            {
                // Null or one-character input is replaced by "-;" so that the alphabet built below
                // has two characters to combine.
                if (HStext == null || HStext.Length <= 1) { HStext = "-" + ";"; }
                // list holds each distinct character of the text once, in first-seen order, and
                // candidates are built only from these characters.
                List<string> list = new List<string>();
                for (int HSi = 0; HSi <= HStext.Length - 1; HSi++)
                {
                    string aa = HStext.Substring(HSi, 1);
                    if (list.Contains(aa) == false) { list.Add(aa); }
                }

                // Candidates start at length 2 and grow by one after each round of list.Count
                // attempts. The result therefore has the length of the round in which a missing
                // combination was first drawn.
                int count = 2;
                while (true)
                {
                    for (int HSi2 = 0; HSi2 <= list.Count - 1; HSi2++)
                    {
                        // A new Random is seeded on every attempt from the current time's
                        // millisecond field minus its second field.
                        Random r = new Random(DateTime.Now.Millisecond - DateTime.Now.Second);
                        string hh = "";
                        // Each candidate is count characters drawn with repetition from list. For
                        // "aab" the alphabet is a and b: "aa" and "ab" occur in the text and are
                        // rejected, while "ba" or "bb" is returned.
                        while (hh.Length != count)
                        {
                            int rand = r.Next(0, list.Count);
                            hh = hh + list[rand];
                        }
                        // IndexOf with a string argument compares using the current culture.
                        if (HStext.IndexOf(hh) == -1) { return hh; }
                    }
                    // Only a return ends this loop, and count has no upper bound.
                    count++;
                }
            }

            /// <summary>
            /// 入力された文字列に含まれていない文字列を作成します。もし、何も記入されていない場合、テキストの１つの文字を作成します。
            /// </summary>
            /// <param name="HStext"></param>
            /// <returns></returns>
            public static char notHASstring(string HStext)
            {
                // Null or empty text is replaced by a new Guid string, so the start character
                // comes from hex digits and dashes, and the search below checks against that Guid
                // text rather than the empty input.
                string HStmptext = HStext;
                if (HStmptext == null || HStmptext.Length == 0) { HStmptext = Guid.NewGuid().ToString(); }
                double d = GENERIC.DOUBLE.random0to1();
                // random0to1 scaled by the length picks a start index. For example, d = 0.5 on
                // "abcd" gives index 2, which is 'c'.
                int index = (int)(d*(1.0*HStmptext.Length));

                // The clamp covers d equal to 1, which would otherwise give an index one past the
                // end.
                index = Math.Min(index, HStmptext.Length - 1);

                char HSsokonasi = HStmptext.ToCharArray()[index];
                // The character is raised one code unit at a time until it neither occurs in the
                // text nor is a control character. Starting from 'c' in "abcd", 'd' is present, so
                // 'e' is returned.
                while (HStmptext.IndexOf(HSsokonasi) != -1 || Char.IsControl(HSsokonasi)) { HSsokonasi++; }//削除する為の文字列が、もともとのテキストにあった場合は、見つからない文字が入るまでループ
                return HSsokonasi;
            }
            /// <summary>
            /// 文字列A以降の文字列Bを消去したい時に使います。
            /// 例：ぼぼぼ＜ーー＞＜ーーー＞きききa.｛始めます（小児用）｝b.｛halfwayced !｝c.｛completed !｝ccc。
            /// そういった時に＜＞だと、文字列A以降の文字列Bが部分一致した場合に削除してしまいます。
            /// </summary>
            /// <param name="HStext"></param>
            /// <param name="strA"></param>
            /// <param name="strB"></param>
            /// <returns></returns>
            public static string[] textTOarrAB(string HStext, string strA, string strB)
            {
                // The separator is a single character absent from HStext, so splitting on it later
                // never cuts through any original text.
                char Sokotuika = notHASstring(HStext);
                string Sokotuika1 = Sokotuika.ToString();
                string HStext2 = HStext;
                // hikikomi flips at each occurrence of strA. After an odd number of strA
                // occurrences the scan is inside a pair, where strB is left untouched.
                bool hikikomi = false;//文字列をAとBで切る判定を反転する
                for (int i = 0; i <= HStext2.Length - 1; i++)
                {
                    // The length check keeps Substring within the text near its end. strA is
                    // tested before strB at the same index.
                    if (i + strA.Length <= HStext2.Length && HStext2.Substring(i, strA.Length).Equals(strA)) { hikikomi = !hikikomi; }

                    // Outside a pair, each strB is replaced by the separator. The text shrinks by
                    // strB.Length - 1, and i then moves just past the separator. Example with
                    // separator S: "a,[b,c[,d" with strA "[" and strB "," becomes "aS[b,c[Sd".
                    if (i + strB.Length <= HStext2.Length && HStext2.Substring(i, strB.Length).Equals(strB) && hikikomi == false)
                    {
                        HStext2 = HStext2.Substring(0, i) + Sokotuika1 + HStext2.Substring(i + strB.Length);
                    }
                }



                // Continuing the example, the split gives "a", "[b,c[" and "d", and the strA
                // delimiters stay inside the parts. StringSplitOptions.None keeps empty parts, so
                // adjacent or leading strB give empty strings, and a text with no strB outside a
                // pair comes back as one element.
                string[] HSarr = HStext2.Split(new string[] {  Sokotuika1 }, StringSplitOptions.None);
                return HSarr;
            }

            /// <summary>
            /// 文字列をJagged Arrayに変換
            /// </summary>
            /// <param name="HStext"></param>
            /// <returns></returns>
            public static string[][] textTOjagarr(string HStext, string KUGIRI)
            {
                string[][] HSjag = null;
                // Only "\r\n" ends a row. A bare "\n" or "\r" stays inside the row text, and a
                // trailing "\r\n" adds a final row holding one empty cell.
                string[] HSrows = HStext.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                HSjag = new string[HSrows.Length][];

                for (int i = 0; i <= HSrows.Length - 1; i++)
                {
                    // Rows may differ in length, and empty cells are kept, so "a,,b" with ","
                    // gives three cells.
                    HSjag[i] = HSrows[i].Split(new string[] { KUGIRI }, StringSplitOptions.None);
                }
                return HSjag;
            }
            /// <summary>
            /// 文字列の配列を繋げます。
            /// </summary>
            /// <param name="arrA"></param>
            /// <param name="arrB"></param>
            /// <returns></returns>
            public static string[] arrjoint(string[] arrA, string[] arrB)
            {
                // A null array counts as empty. Joining null with ["x"] gives ["x"], and two nulls
                // give an empty array.
                if (arrA == null) { arrA = new string[] { }; }
                if (arrB == null) { arrB = new string[] { }; }

                // The result holds arrA first and then arrB, each in its original order;
                // duplicates and null elements are copied as they are.
                string[] result = new string[arrA.Length + arrB.Length];
                for (int i = 0; i <= arrA.Length - 1; i++)
                {
                    result[i] = arrA[i];
                }
                for (int i = 0; i <= arrB.Length - 1; i++)
                {
                    // The offset arrA.Length makes arrB start right after the last element of
                    // arrA.
                    result[arrA.Length + i] = arrB[i];
                }
                return result;
            }
            /// <summary>
            /// 文字列の配列から同じ文字列を削除します
            /// </summary>
            /// <param name="arrA"></param>
            /// <returns></returns>
            public static string[] arrdbldelete(string[] arrA)
            {
                // The dictionary serves only as a set of strings already seen, and its values are
                // ignored. Its default comparer is ordinal and case-sensitive, so "A" and "a" are
                // both kept.
                Dictionary<string, int> HSdic = new Dictionary<string, int>();
                for (int i = 0; i <= arrA.Length - 1; i++)
                {
                    // Only the first occurrence of each string is kept. A null element makes
                    // ContainsKey throw ArgumentNullException, so arrA must not contain nulls.
                    if (HSdic.ContainsKey(arrA[i]) == false) { HSdic.Add(arrA[i], 0); }
                }
                string[] result = new string[HSdic.Keys.Count];
                // The result has one element per distinct string; for example, ["a", "b", "a"]
                // gives two elements, "a" and "b".
                HSdic.Keys.CopyTo(result, 0);
                return result;
            }
            /// <summary>
            /// 文字列の配列から指定した文字列を削除します
            /// </summary>
            /// <param name="arrA"></param>
            /// <returns></returns>
            public static string[] arrstringdelete(string[] arrA, string HSdeletetext)
            {
                // Keys 0, 1, 2 and so on are assigned as surviving elements are added, so the
                // dictionary works as an ordered list and keeps the input order.
                Dictionary<int, string> HSdic = new Dictionary<int, string>();
                for (int i = 0; i <= arrA.Length - 1; i++)
                {
                    // A null target is treated as "", so null elements and empty elements are
                    // removed together.
                    if (HSdeletetext == null) { HSdeletetext = ""; }
                    // This writes "" back into the caller's arrA, so the input array is changed as
                    // a side effect.
                    if (arrA[i] == null) { arrA[i] = ""; }
                    // The comparison is ordinal and case-sensitive. For example, ["a", null, "b",
                    // "a"] with "a" gives ["", "b"] and leaves arrA as ["a", "", "b", "a"].
                    if (arrA[i].Equals(HSdeletetext) == false) { HSdic.Add(HSdic.Count, arrA[i]); }
                }

                string[] result = new string[HSdic.Count];
                // Reading keys from 0 until one is missing visits every surviving element, because
                // the keys are contiguous.
                for (int i = 0; HSdic.ContainsKey(i); i++) { result[i] = HSdic[i]; }
                return result;
            }
            /// <summary>
            /// HStextを、テキストに出現した２文字文字列をキー、使われていない文字(最初の１文字)を値とみなして置き換えます。
            /// </summary>
            /// <param name="HStext"></param>
            /// <returns></returns>
            public static string GrammetCompression_Reverse(string HStext)
            {
                // Expects the layout written by GrammarCompression: one marker character, then the
                // two-character pair it represents, then the body. Text shorter than three
                // characters makes Substring throw ArgumentOutOfRangeException.
                string HS1 = HStext.Substring(0, 1);
                string HS2 = HStext.Substring(1, 2);
                // Every marker in the body is expanded back into the pair. For example, "MabMMx"
                // has body "MMx", which becomes "ababx". This restores the source only because the
                // marker was absent from the source text.
                return HStext.Substring((HS1 + HS2).Length).Replace(HS1, HS2);
            }
            /// <summary>
            /// HStextを、テキストに出現した２文字文字列をキー、使われていない文字(最初の１文字)を値とみなして置き換えます。
            /// </summary>
            /// <param name="HStext"></param>
            /// <returns></returns>
            public static string GrammarCompression(string HStext)
            {
                Dictionary<string, int> HSdichh = new Dictionary<string, int>();
                // Pairs are read at even offsets only, without overlap. For "ababx" the scan finds
                // "ab" at 0 and at 2; at offset 4 only one character is left, Substring throws,
                // and the catch ends the scan.
                for (int i = 0; i <= HStext.Length - 1; i = i + 2)
                {
                    string HShh;
                    try
                    {
                        HShh = HStext.Substring(i, 2);
                        if (HShh.Length != 2) { break; }
                    }
                    catch { break; }
                    // The count for each pair starts at 1 on first sight and goes up by one on
                    // every repeat.
                    if (HSdichh.ContainsKey(HShh) == false) { HSdichh[HShh] = 1; }
                    else { HSdichh[HShh] = HSdichh[HShh] + 1; }
                }

                // The most frequent pair wins. Because the comparison is strict, a tie keeps the
                // pair met first in the dictionary's enumeration. With fewer than two characters
                // HSmax stays empty, and the Replace below then throws ArgumentException.
                string HSmax = "";
                string[] HSarr = new string[HSdichh.Count];
                HSdichh.Keys.CopyTo(HSarr, 0);
                int HScount = 0;
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    if (HScount < HSdichh[HSarr[i]]) { HSmax = HSarr[i]; HScount = HSdichh[HSarr[i]]; }
                }

                // The marker is a character absent from HStext, so every marker in the body
                // represents the pair and nothing else.
                string aa = notHASstring(HStext).ToString();
                // Replace matches the pair at any offset, not only the even ones counted above.
                // The output is marker, pair and body. With k replacements its length is the input
                // length + 3 - k, so "ababx" (5 characters) becomes "MabMMx" (6 characters), and
                // the text only gets shorter when k is above 3.
                string result = aa + HSmax + HStext.Replace(HSmax, aa);

                return result;
            }
            /// <summary>
            /// 言語関数
            /// </summary>
            public static partial class LANGUAGE
            {
                /// <summary>
                /// Builds both halves of a phrase, left as the lead-in text and right as uunit
                /// followed by closing words, and returns only the half chosen by
                /// leftTRUErightFALSE.
                /// </summary>
                public static languagestring いちLotがxxのとき(string uunit, bool leftTRUErightFALSE)
                {
                    languagestring left = new languagestring();
                    
                    languagestring right = new languagestring();
                    
                    left.Japanese = "１Ｌｏｔ＝";
                    right.Japanese = uunit + "のとき、";
                    left.English = "When 1Lot =";
                    right.English = uunit + ",";
                    left.ChineseTraditional = "當1手 = ";
                    right.ChineseTraditional = uunit + "、";
                    left.ChineseSimplified = "当1手 = ";
                    right.ChineseSimplified = uunit + "、";
                    left.Spain = "Cuando 1 lote =";
                    right.Spain = uunit + ",";
                    // Both objects are filled on every call, even though only one of them is
                    // returned.
                    if (leftTRUErightFALSE) { return left; }
                    else { return right; }
                }

                /// <summary>
                /// Returns a new languagestring on each call, so a caller that edits the returned
                /// texts does not change what later calls return.
                /// </summary>
                public static languagestring 体験版では広告をロードします_広告の再生が完了したとき_メニューの使用ができるようになります()
                {
                    return new languagestring()
                    {
                        Japanese= "体験版では、広告をロードします。広告の再生が完了したとき、メニューの使用ができるようになります。",
                        English= "The trial version loads the ad. The menu will be available when the ad finishes playing.",
                        ChineseSimplified= "试用版会加载广告。广告播放完毕后，该菜单将可用。",
                        ChineseTraditional= "試用版會加載廣告。廣告播放完畢後，該菜單將可用。",
                        Spain= "La versión de prueba carga el anuncio.El menú estará disponible cuando el anuncio termine de reproducirse.",

                    };
                }
                /// <summary>
                /// The five texts are fixed literals, and the bracketed field name stays in
                /// Japanese inside the English and Chinese texts.
                /// </summary>
                public static languagestring 本ソフトウェアは体験版です解除コード購入時上記の文字列を利用者連絡欄に入力しライセンスキーは下記の欄に入力してください()
                {
                    return new languagestring()
                    {
                        Japanese= "本ソフトウェアは体験版です。解除コード購入時、上記の文字列を「A」（利用者連絡欄）に入力し、ライセンスキーは下記の欄に入力してください。",
                        English= "This software is a trial version.When purchasing the unlock code, enter the above character string in「利用者連絡欄」 (user contact field) and enter the license key in the field below.",
                        ChineseSimplified= "该软件是试用版。购买解锁码时，请在「利用者連絡欄」（用户联系字段）中输入上述字符串，然后在下面的字段中输入许可证密钥。",
                        ChineseTraditional= "該軟件是試用版。購買解鎖碼時，請在「利用者連絡欄」（用戶聯繫字段）中輸入上述字符串，然後在下面的字段中輸入許可證密鑰。",
                        Spain= "Este software es una versión de prueba.Cuando compre el código de desbloqueo, ingrese la cadena de caracteres anterior en 「A」 (campo de contacto del usuario) e ingrese la clave de licencia en el campo a continuación.",


                    };
                }
                /// <summary>
                /// Returns fixed texts only; the date and time they refer to are shown elsewhere.
                /// </summary>
                public static languagestring 本ソフトウェアの解除コード入力は上記の日時まで可能ですただし上記の日時以降は新しい体験版ソフトウェアを無料で入手してください()
                {
                    return new languagestring()
                    {
                        Japanese= "本ソフトウェアの解除コード入力は、上記の日時まで可能です。ただし、上記の日時以降は、新しい体験版ソフトウェアを無料で入手してください。",
                        English= "You can enter the unlock code for this software until the above date and time. However, after the above date and time, please get the new trial software for free.",
                        ChineseSimplified= "您可以输入软件的解锁代码，直到上述日期和时间为止。但是，在上述日期和时间之后，请免费获得新的试用版软件。",
                        ChineseTraditional= "您可以輸入軟件的解鎖代碼，直到上述日期和時間為止。但是，在上述日期和時間之後，請免費獲得新的試用版軟件。",
                        Spain= "Puede ingresar el código de desbloqueo de este software hasta la fecha y hora anteriores. Sin embargo, después de la fecha y hora anteriores, obtenga el nuevo software de prueba de forma gratuita.",

                    };
                }
                public static languagestring 新体力テスト免責()
                {
                    // z holds one double-quote character and is used to put quotation marks inside
                    // the English and Spanish texts.
                    string z = "\"";
                    return new languagestring()
                    {
                        Japanese= "本ソフトウェアは、だん性の方々に女性より長い距離を走らせる及び歩かせる事をあおるかのような表現がありますが、だん性の方々を差別する意図はエグザンプル社にはありません。この表現は、日本国文部科学省が作成した「新体力テスト」によって定められた距離に準拠するものです。日本国文部科学省に、だん性の方々を差別する意図があるか否かは、エグザンプル社では把握しておりません。日本国文部科学省までお問い合せください。",
                        English = "This software has the expression as if it were As if " + z + "Encourage walking/ running longer distances than women because they are men" + z + ".However, Solridor has no intention of discriminating against men.This expression complies with the distance specified by the " + z + "new physical fitness test" + z + " created by the Japanese Ministry of Education, Culture, Sports, Science and Technology.We do not know whether the Ministry of Education, Culture, Sports, Science and Technology of Japan intends to discriminate against men.Please contact the Japanese Ministry of Education, Culture, Sports, Science and Technology.",
                        ChineseSimplified = "该软件的表达方式好像是“鼓励，因为她们是男人，所以走路 / 跑步的距离要比女士长”。但是，Solridor无意歧视男人。此表达式符合日本教育，文化，体育，科学和技术省制定的“新体能测验”指定的距离。我们不知道日本教育，文化，体育，科学和技术部是否打算歧视男人。请联系日本教育，文化，体育，科学和技术部。",
                        ChineseTraditional = "該軟件的表達方式好像是“鼓勵，因為她們是男人，所以走路 / 跑步的距離要比女士長”。但是，Solridor無意歧視男人。此表達式符合日本教育，文化，體育，科學和技術省制定的“新體能測驗”指定的距離。我們不知道日本教育，文化，體育，科學和技術部是否打算歧視男人。請聯繫日本教育，文化，體育和科學技術省。",
                        Spain = "Este software tiene la expresión como si fuera Como si " + z + "Anímate a caminar / correr distancias más largas que las mujeres porque son hombres" + z + ".Sin embargo, Solridor no tiene la intención de discriminar a los hombres.Esta expresión cumple con la distancia especificada por el " + z + "nuevo examen de aptitud física" + z + " creado por el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón.No sabemos si el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón tiene la intención de discriminar a los hombres.Póngase en contacto con el Ministerio de Educación, Cultura, Deportes, Ciencia y Tecnología de Japón.",

                    };

                }
                /// <summary>
                /// The short labels from here on each set all five properties with fixed text and
                /// take no input.
                /// </summary>
                public static languagestring ダイエット()
                {
                    return new languagestring()
                    {
                        Japanese = "ダイエット",
                        English = "Diet",
                        ChineseSimplified = "饮食",
                        ChineseTraditional = "飲食",
                        Spain = "dieta",

                    };
                }
                /// <summary>
                /// Same pattern: a fixed label in all five languages with no caller values spliced
                /// in.
                /// </summary>
                public static languagestring クラシックモード()
                {
                    return new languagestring()
                    {
                        Japanese = "クラシックモード",
                        English = "Classic Mode",
                        ChineseSimplified = "经典模式",
                        ChineseTraditional = "經典模式",
                        Spain = "Modo clásico",

                    };
                }
                public static languagestring 転記()
                {
                    return new languagestring()
                    {
                        Japanese = "転記",
                        English = "copy",
                        ChineseSimplified = "过帐",
                        ChineseTraditional = "過帳",
                        Spain = "Publicar",

                    };
                }
                /// <summary>
                /// Returns the "include" form of the label; the next method returns the negated
                /// form as a separate object.
                /// </summary>
                public static languagestring 安静時消費カロリーを含める()
                {
                    return new languagestring()
                    {
                        Japanese = "安静時消費カロリーを含める",
                        English = "Includes calories burned at rest",
                        ChineseSimplified = "包括休息时燃烧的卡路里",
                        ChineseTraditional = "包括休息時燃燒的卡路里",
                        Spain = "Incluye calorías quemadas en reposo",
                    };
                }
                /// <summary>
                /// Returns the negated form of the previous label.
                /// </summary>
                public static languagestring 安静時消費カロリーを含めない()
                {
                    return new languagestring()
                    {
                        Japanese = "安静時消費カロリーを含めない",
                        English = "Not Includes calories burned at rest",
                        ChineseSimplified = "不包括休息时燃烧的卡路里",
                        ChineseTraditional = "不包括休息時燃燒的卡路里",
                        Spain = "No incluye las calorías quemadas en reposo.",
                    };
                }
                public static languagestring 目標消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "目標消費カロリー",
                        English = "Target calorie consumption",
                        ChineseSimplified = "目标卡路里消耗",
                        ChineseTraditional = "目標卡路里消耗",
                        Spain = "Consumo de calorías objetivo",
                    };
                }
                public static languagestring 目標消費カロリーとの割合()
                {
                    return new languagestring()
                    {
                        Japanese = "目標消費カロリーとの割合",
                        English = "Ratio with target calorie consumption",
                        ChineseSimplified = "与目标卡路里消耗量的比率",
                        ChineseTraditional = "與目標卡路里消耗量的比率",
                        Spain = "Relación con el consumo de calorías objetivo",
                    };
                }
                /// <summary>
                /// Initializer order does not matter here; each of the five properties is set
                /// exactly once.
                /// </summary>
                public static languagestring 一時間あたり消費カロリー()
                {
                    return new languagestring()
                    {
                        Japanese = "１時間あたり消費カロリー",
                        English = "Calories burned per hour",
                        Spain = "Calorías quemadas por hora",
                        ChineseSimplified = "每小时消耗的卡路里",
                        ChineseTraditional = "每小時消耗的卡路里",
                    };
                }
                public static languagestring 安静時消費カロリー()
                {
                    return new languagestring()
                    {
                        English = "Calories burned at rest",
                        Japanese = "安静時消費カロリー",
                        ChineseTraditional = "休息時消耗的卡路里",
                        ChineseSimplified = "休息时消耗的卡路里",
                        Spain = "Calorías quemadas en reposo"
                    };
                }
                public static languagestring 広告を視聴しないで続行()
                {
                    return new languagestring()
                    {
                        Japanese = "広告を視聴しないで続行",
                        English = "Continue without watching ads",
                        ChineseSimplified = "继续观看广告",
                        ChineseTraditional = "繼續觀看廣告",
                        Spain = "Continuar sin mirar anuncios",
                    };
                }
                public static languagestring 推定平均必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "推定平均必要量",
                        English = "Estimated average requirement",
                        ChineseSimplified = "估计平均需求",
                        ChineseTraditional = "估計平均需求",
                        Spain = "Requisito promedio estimado",
                    };
                }
                /// <summary>
                /// A is spliced in unchanged, so it appears untranslated in every language.
                /// </summary>
                public static languagestring 新しいAを追加する場合は何も選択しないで文字列を入力してください(string A)
                {
                    return new languagestring()
                    {
                        Japanese = "新しい" + A + "を追加する場合は何も選択しないで文字列を入力してください",
                        English = "If you want to add a new " + A + ", do not select anything and enter the string",
                        ChineseSimplified = "如果要添加新" + A + "，请不要选择任何内容并输入字符串",
                        ChineseTraditional = "如果要添加新" + A + "，請不要選擇任何內容並輸入字符串",
                        Spain = "Si desea agregar una nueva " + A + ", no seleccione nada e ingrese la cadena",
                    };
                }
                public static languagestring 使用する値を選択してください()
                {
                    return new languagestring()
                    {
                        Japanese = "使用する値を選択してください",
                        English = "Please select a value to use",
                        ChineseSimplified = "请选择一个要使用的值",
                        ChineseTraditional = "請選擇一個要使用的值",
                        Spain = "Seleccione un valor para usar",
                    };
                }
                /// <summary>
                /// Returns fixed texts; the weight-related methods that follow differ only in
                /// whether they splice in caller values.
                /// </summary>
                public static languagestring 胎児の成長_体重増加_のための１日当たり必要量であるため現在の体重を乗算しない()
                {
                    return new languagestring()
                    {
                        Japanese = "胎児の成長（体重増加）のための１日当たり必要量であるため、現在の体重を乗算しない",
                        English = "No multiply current weight, as this is the amount needed (per day) for fetal growth (weight gain)",
                        ChineseSimplified = "不增加当前体重，因为这是胎儿成长（体重增加）所需的（每天）数量",
                        ChineseTraditional = "不增加當前體重，因為這是胎兒成長（體重增加）所需的（每天）數量",
                        Spain = "No multiplique el peso actual, ya que esta es la cantidad necesaria (por día) para el crecimiento fetal (aumento de peso)",
                    };
                }
                /// <summary>
                /// The properties are set one by one rather than in an initializer; A and B are
                /// placed unchanged into every language.
                /// </summary>
                public static languagestring AをBで割ったため現在の体重を乗算しない(string A, string B)
                {
                    languagestring ret = new languagestring();
                    ret.Japanese = A + "を" + B + "で割ったものであるため、現在の体重を乗算しない";
                    ret.English = "Because it is " + A + " divided by " + B + ". Do not multiply current weight.";
                    ret.ChineseSimplified = "因为它是" + A + "除以" + B + "　不要乘以当前重量";
                    ret.ChineseTraditional = "因為它是" + A + "除以" + B + "　不要乘以當前重量";
                    ret.Spain = "Porque es " + A + " dividido por " + B + ". No multiplique el peso actual";
                    return ret;
                }
                public static languagestring 新生組織蓄積量()
                {
                    return new languagestring()
                    {
                        Japanese = "新生組織蓄積量",
                        English = "New tissue accumulation",
                        ChineseSimplified = "新组织堆积",
                        ChineseTraditional = "新組織堆積",
                        Spain = "Nueva acumulación de tejido",
                    };
                }
                public static languagestring 良質な動物性たんぱく質におけるたんぱく質維持必要量()
                {
                    return new languagestring()
                    {
                        Japanese = "良質な動物性たんぱく質におけるたんぱく質維持必要量",
                        English = "Protein maintenance requirements for high quality animal proteins.",
                        ChineseSimplified = "高质量动物蛋白的蛋白质维护要求。",
                        ChineseTraditional = "高質量動物蛋白的蛋白質維護要求。",
                        Spain = "Requisitos de mantenimiento de proteínas para proteínas animales de alta calidad.",
                    };
                }
                /// <summary>
                /// label_weightplus is placed in parentheses in every language except Japanese,
                /// where it is inserted straight into the sentence.
                /// </summary>
                public static languagestring 体重がどれだけ増えたか_体重増加量_によって増えるため現在の体重を乗算しない(string label_weightplus)
                {
                    return new languagestring()
                    {
                        Japanese = "体重がどれだけ増えたか" + label_weightplus + "によって増えるため現在の体重を乗算しない",
                        English = "This value is not multiplied by the current weight, because it increases depending on how much the weight has increased(" + label_weightplus + ").",
                        ChineseSimplified = "该值不会乘以当前重量，因为它会根据重量增加的多少而增加（" + label_weightplus + "）。",
                        ChineseTraditional = "該值不會乘以當前重量，因為它會根據重量增加的多少而增加（" + label_weightplus + "）。",
                        Spain = "Este valor no se multiplica por el peso actual, ya que aumenta dependiendo de cuánto haya aumentado el peso (" + label_weightplus + ").",
                    };
                }
                /// <summary>
                /// A is placed unchanged at the position each language's grammar needs, at the
                /// start in Japanese and Chinese and after the verb in English and Spanish.
                /// </summary>
                public static languagestring Aをたんぱく質とみなして下記の計算をする(string A)
                {
                    return new languagestring()
                    {
                        Japanese = A + "をたんぱく質とみなして、下記の計算をする",
                        English = "Consider " + A + " as protein and perform the following calculation",
                        ChineseSimplified = "将" + A + "视为蛋白质并执行以下计算",
                        ChineseTraditional = "將" + A + "視為蛋白質並執行以下計算",
                        Spain = "Considere " + A + " como proteína y realice el siguiente cálculo",
                    };
                }
                /// <summary>
                /// The Japanese label uses a full-width percent sign; the other languages spell the
                /// word out.
                /// </summary>
                public static languagestring パーセントエネルギー()
                {
                    return new languagestring()
                    {
                        Japanese = "％エネルギー",
                        English = "Percent energy",
                        ChineseSimplified = "能量百分比",
                        ChineseTraditional = "能量百分比",
                        Spain = "Porcentaje de energía",
                    };
                }
                /// <summary>
                /// Each text is a lead-in phrase with no number; the Japanese one ends in a comma.
                /// </summary>
                public static languagestring この栄養素の１ｇあたりカロリーは()
                {
                    return new languagestring()
                    {
                        Japanese = "この栄養素の１ｇあたりカロリーは、",
                        English = "Calories per gram of this nutrient are",
                        ChineseSimplified = "每克营养素的热量为",
                        ChineseTraditional = "每克營養素的熱量為",
                        Spain = "Las calorías por gramo de este nutriente son",
                    };
                }
                public static languagestring このレシピの栄養素を下記の人物の食事摂取基準と比べることができます()
                {
                    return new languagestring()
                    {
                        Japanese = "このレシピの栄養素を下記の人物の食事摂取基準と比べることができます",
                        English = "You can compare the nutrients in this recipe to the following dietary intake criteria for person.",
                        ChineseSimplified = "您可以将此食谱中的营养与以下人的饮食摄入标准进行比较。",
                        ChineseTraditional = "您可以將此食譜中的營養與以下人的飲食攝入標准進行比較。",
                        Spain = "Puede comparar los nutrientes en esta receta con los siguientes criterios de ingesta dietética por persona.",
                    };
                }
                /// <summary>
                /// Returns fixed trial-version notice texts with no caller values spliced in.
                /// </summary>
                public static languagestring 本ソフトウェアは体験版_体験版では広告を視聴かライセンス購入_視聴を中断した場合は_ソフトウェア終了()
                {
                    return new languagestring()
                    {
                        Japanese = "本ソフトウェアは、体験版です。体験版では、広告を視聴していただくか、ライセンスを購入していただきます（広告の視聴を中断した場合は、本ソフトウェアが終了します）。",
                        English = "This software is a trial version. In the trial version, you will have to watch the advertisement or purchase a license (If you stop watching the advertisement, the software will end).",
                        ChineseSimplified = "该软件是试用版。在试用版中，您将必须观看广告或购买许可证（如果停止观看广告，则软件将终止）。",
                        ChineseTraditional = "該軟件是試用版。在試用版中，您將必須觀看廣告或購買許可證（如果停止觀看廣告，則軟件將終止）。",
                        Spain = "Este software es una versión de prueba. En la versión de prueba, tendrá que ver el anuncio o comprar una licencia (si deja de ver el anuncio, el software finalizará)."
                    };
                }
                /// <summary>
                /// This method and the next return two separate prompts, one for overwriting and
                /// one for saving new data.
                /// </summary>
                public static languagestring 上書き保存しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "上書き保存しますか？",
                        English = "Do you want to overwrite the file and save it?",
                        ChineseSimplified = "您要覆盖并保存文件吗？",
                        ChineseTraditional = "您要覆蓋並保存文件嗎？",
                        Spain = "¿Desea sobrescribir el archivo y guardarlo?",

                    };
                }
                public static languagestring 新規保存しますか()
                {
                    return new languagestring()
                    {
                        Japanese = "新規保存しますか？",
                        English = "Do you want to save a new data?",
                        ChineseSimplified = "您要保存新数据吗？",
                        ChineseTraditional = "您要保存新數據嗎？",
                        Spain = "¿Quieres guardar una nueva información ? "

                    };
                }
                public static languagestring 更新()
                {
                    return new languagestring()
                    {
                        Japanese = "更新",
                        English = "update",
                        ChineseSimplified = "更新",
                        ChineseTraditional = "更新",
                        Spain = "actualizar"
                    };
                }
                /// <summary>
                /// The statistic labels from here to 尖度 each return a new object with fixed texts
                /// in all five languages.
                /// </summary>
                public static languagestring 平均()
                {
                    return new languagestring()
                    {
                        Japanese = "平均",
                        English = "average",
                        Spain = "promedio",
                        ChineseSimplified = "平均",
                        ChineseTraditional = "平均"
                    };
                }
                public static languagestring 最小値()
                {
                    return new languagestring()
                    {
                        Japanese = "最小値",
                        English = "minimum value",
                        Spain = "valor mínimo",
                        ChineseSimplified = "最小值",
                        ChineseTraditional = "最小值"
                    };
                }
                public static languagestring 最大値()
                {
                    return new languagestring()
                    {
                        Japanese = "最大値",
                        English = "Maximum value",
                        Spain = "Valor máximo",
                        ChineseSimplified = "最大值",
                        ChineseTraditional = "最大值"
                    };
                }
                public static languagestring 分散()
                {
                    return new languagestring()
                    {
                        Japanese = "分散",
                        English = "dispersion",
                        Spain = "dispersion",
                        ChineseSimplified = "分散",
                        ChineseTraditional = "分散"
                    };
                }
                public static languagestring 標準偏差()
                {
                    return new languagestring()
                    {
                        Japanese = "標準偏差",
                        English = "standard deviation",
                        Spain = "desviación estándar",
                        ChineseSimplified = "标准偏差",
                        ChineseTraditional = "標準偏差"
                    };
                }
                public static languagestring 歪度()
                {
                    return new languagestring()
                    {
                        Japanese = "歪度",
                        English = "skewness",
                        Spain = "asimetría",
                        ChineseSimplified = "偏度",
                        ChineseTraditional = "偏度"
                    };
                }
                public static languagestring 尖度()
                {
                    return new languagestring()
                    {
                        Japanese = "尖度",
                        English = "kurtosis",
                        Spain = "curtosis",
                        ChineseSimplified = "峰度",
                        ChineseTraditional = "峰度"
                    };
                }
                /// <summary>
                /// Returns a fixed label with no caller values spliced in.
                /// </summary>
                public static languagestring 測定開始()
                {
                    return new languagestring()
                    {
                        Japanese = "測定開始",
                        English = "Start measuring",
                        ChineseSimplified = "开始测量",
                        ChineseTraditional = "開始測量",
                        Spain = "Empezar a medir"
                    };
                }
                /// <summary>
                /// The dish variant that follows has the same structure and differs only in its
                /// texts.
                /// </summary>
                public static languagestring この食品の栄養素を表示()
                {
                    return new languagestring()
                    {
                        English = "Show nutrients in this food",
                        Japanese = "この食品の栄養素を表示",
                        ChineseSimplified = "在这种食物中显示营养",
                        ChineseTraditional = "在這種食物中顯示營養",
                        Spain = "Mostrar nutrientes en este alimento",

                    };
                }
                public static languagestring この料理の栄養素を表示()
                {
                    return new languagestring()
                    {
                        English = "Show nutrients in this dish",
                        Japanese = "この料理の栄養素を表示",
                        ChineseSimplified = "在这道菜中显示营养",
                        ChineseTraditional = "在這道菜中顯示營養",
                        Spain = "Mostrar nutrientes en este plato",

                    };
                }
                public static languagestring 変更()
                {
                    return new languagestring()
                    {
                        Japanese = "変更",
                        English = "Change",
                        ChineseSimplified = "更改",
                        ChineseTraditional = "更改",
                        Spain = "Cambio",

                    };
                }
                public static languagestring 入力終了()
                {
                    return new languagestring()
                    {
                        Japanese = "入力終了",
                        English = "End of input",
                        ChineseSimplified = "输入结束",
                        ChineseTraditional = "輸入結束",
                        Spain = "Fin de la entrada",

                    };
                }
                public static languagestring 身体活動によるカロリー消費を考慮する場合()
                {
                    return new languagestring()
                    {
                        Japanese = "身体活動によるカロリー消費を考慮する場合",
                        English = "Considering calorie consumption due to physical activity",
                        ChineseSimplified = "考虑因体力活动而消耗的卡路里",
                        ChineseTraditional = "考慮因體力活動而消耗的卡路里",
                        Spain = "Considerando el consumo de calorías debido a la actividad física",

                    };
                }
                public static languagestring 充足率()
                {
                    return new languagestring()
                    {
                        Japanese = "充足率",
                        English = "Adequacy",
                        Spain = "Adecuación",
                        ChineseSimplified = "充足",
                        ChineseTraditional = "充足"
                    };
                }
                /// <summary>
                /// A and B are spliced in unchanged and in the same order in every language.
                /// </summary>
                public static languagestring AとBを比較する(string A, string B)
                {
                    return new languagestring()
                    {
                        Japanese = A + "と" + B + "を比較する",
                        English = "Comparing" + A + " and " + B,
                        Spain = "Comparación de " + A + " y " + B,
                        ChineseSimplified = "比较 " + A + " 和  " + B,
                        ChineseTraditional = "比較 " + A + " 和  " + B
                    };
                }
                public static languagestring 選択された料理や食品の情報を表示する()
                {
                    return new languagestring()
                    {
                        Japanese = "選択された料理や食品の情報を表示する",
                        English = "View information about selected dishes and foods",
                        ChineseSimplified = "查看有关所选菜肴和食物的信息",
                        ChineseTraditional = "查看有關所選菜肴和食物的資訊",
                        Spain = "Ver información sobre platos y alimentos seleccionados",
                    };
                }
                public static languagestring 栄養素()
                {
                    return new languagestring()
                    {
                        Japanese = "栄養素",
                        English = "Nutrients",
                        ChineseSimplified = "营养",
                        ChineseTraditional = "營養",
                        Spain = "Nutrientes",
                    };
                }
                /// <summary>
                /// Returns a fixed notice with no caller values spliced in.
                /// </summary>
                public static languagestring 体験版では文字列に非表示の文字があります()
                {
                    return new languagestring()
                    {
                        Japanese = "体験版では、文字列に非表示の文字があります",
                        English = "In the trial version, there are hidden characters in the string.",
                        ChineseSimplified = "在试用版中，字符串中包含隐藏的字符。",
                        ChineseTraditional = "在試用版中，字符串中包含隱藏的字符。",
                        Spain = "En la versión de prueba, hay caracteres ocultos en la cadena.",
                    };
                }
                public static languagestring 本ソフトウェアは体験版です()
                {
                    return new languagestring()
                    {
                        Japanese = "本ソフトウェアは体験版です。",
                        English = "This software is a trial version.",
                        ChineseSimplified = "该软件是试用版。",
                        ChineseTraditional = "該軟件是試用版。",
                        Spain = "Este software es una versión de prueba.",
                    };
                }
                /// <summary>
                /// Each language formats when itself. The Chinese texts use a year-month-day
                /// pattern followed by a 24-hour time. English and Spanish use "MMMM", whose month
                /// name follows the current culture.
                /// </summary>
                public static languagestring Aまで無料で使えます(DateTime when)
                {
                    languagestring ret = new languagestring();
                    ret.ChineseSimplified = when.ToString("yyyy年MM月dd日 HH:mm") + "之前免费使用";
                    ret.ChineseTraditional = when.ToString("yyyy年MM月dd日 HH:mm") + "之前可免費使用";
                    ret.English = "Can be used for free until " + when.ToString("HH:mm") + " on " + when.ToString("MMMM d,yyyy");
                    ret.Spain = "Se puede usar de forma gratuita hasta las " + when.ToString("HH:mm") + " del " + when.ToString("dd") + " de " + when.ToString("MMMM") + " de " + when.ToString("yyyy");
                    // Japanese is set last because it appends ret.English and ret.Spain on new
                    // lines separated by "\r\n", so those two must already be filled in.
                    ret.Japanese = when.ToString("yyyy年MM月dd日 HH:mm") + "まで無料で使えます"+"\r\n"+ret.English+"\r\n"+ret.Spain;
                    return ret;
                }
                /// <summary>
                /// Returns a fixed label with no caller values spliced in.
                /// </summary>
                public static languagestring 閉じる()
                {
                    return new languagestring()
                    {
                        Spain = "Cerrar",
                        Japanese = "閉じる",
                        English = "Close",
                        ChineseSimplified = "关门",
                        ChineseTraditional = "關門",
                    };
                }
                /// <summary>
                /// This is the counterpart of 広告を視聴しないで続行 and has the same five properties.
                /// </summary>
                public static languagestring 広告を視聴して続行()
                {
                    return new languagestring()
                    {
                        Japanese = "広告を視聴して続行",
                        English = "Watch ad and continue",
                        ChineseSimplified = "观看广告并继续",
                        ChineseTraditional = "觀看廣告並繼續",
                        Spain = "Ver anuncio y continuar",
                    };
                }
            }
        }
    }
}
