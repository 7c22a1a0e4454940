/*
 * String and collection helpers with no shared state apart from one public static list.
 * FaceDownString and shuffle get their randomness from DOUBLE.random0to1 and Guid.NewGuid, and
 * shuffle reuses this class's dickeyTOlist to collect its sort keys. The array and list results
 * are built new and the inputs stay unchanged, although Addjagarr shares the row arrays it copies.
 * The other helpers convert arrays to strings or lists, deduplicate, look up dictionary entries
 * with a fallback, list files and hash text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace JalreZa
{
    public static partial class GENERIC
    {
        public static partial class STRING
        {
            public static List<String> クlanguage_translation_CouldNotTranslate;

            /// <summary>
            /// Each character is replaced independently when its draw in [0,100] is at most
            /// HSpercent, by a random character of HSfasedownstring; HSpercent 100 replaces all of
            /// them, and 0 still replaces a character whose draw is exactly 0. HSfasedownstring
            /// must be non-empty, or Substring throws.
            /// </summary>
            public static String FaceDownString(String HSstring, double HSpercent, String HSfasedownstring)
            {
                double[] rnd = new double[HSstring.Length];

                for (int i = 0; i <= rnd.Length - 1; i++)
                {
                    rnd[i] = GENERIC.DOUBLE.random0to1() * 100d;
                }

                String ret = "";

                for (int i = 0; i <= HSstring.Length - 1; i++)
                {
                    if (rnd[i] <= HSpercent)
                    {
                        int rnd_moji = (int)(GENERIC.DOUBLE.random0to1() * HSfasedownstring.Length);//０～１　0<=unsui<1
                        // random0to1 can return exactly 1, which would index one past the end,
                        // hence the clamp to Length - 1.
                        rnd_moji = Math.Min(rnd_moji, HSfasedownstring.Length - 1);//　文字列数を超えたら使えない
                        rnd_moji = Math.Max(0, rnd_moji);                      //  ０より小さかったら使えない

                        ret += HSfasedownstring.Substring(rnd_moji, 1);
                    }
                    else
                    {
                        ret += HSstring.Substring(i, 1);
                    }
                }

                return ret;
            }

            /// <summary>
            /// Pairs each element with a fresh GUID key, sorts the keys as strings and reads the
            /// values back in that order, giving a random permutation that keeps duplicate
            /// elements.
            /// </summary>
            public static List<string> shuffle(List<string> HSobj)
            {
                /// guid を用いる。but　本当に重複しないか？ 　2019621
                /// 

                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i <= HSobj.Count - 1;)
                {
                    string key = Guid.NewGuid().ToString();

                    // i advances only after a successful insert, so a colliding GUID just retries
                    // the same element.
                    if (dic.ContainsKey(key)) continue;

                    dic[key] = HSobj[i];
                    i++;
                }

                List<string> cs_dickeylist = GENERIC.STRING.dickeyTOlist(dic);

                // List.Sort on strings uses the default culture-aware comparer; any consistent
                // order is enough because the keys themselves are random.
                cs_dickeylist.Sort();

                List<string> ret = new List<string>();
                for (int i = 0; i <= cs_dickeylist.Count - 1; i++)
                {
                    ret.Add(dic[cs_dickeylist[i]]);
                }

                return ret;
            }

            /// <summary>
            /// Concatenates the rows of arrA and then of arrB; the rows are added by reference, so
            /// writing into a row of the result also changes the source array.
            /// </summary>
            public static string[][] Addjagarr(string[][] arrA, string[][] arrB)
            {
                List<string[]> ret = new List<string[]>();

                for (int i = 0; i <= arrA.Length - 1; i++)
                {
                    ret.Add(arrA[i]);
                }

                for (int i = 0; i <= arrB.Length - 1; i++)
                {
                    ret.Add(arrB[i]);
                }

                return ret.ToArray();
            }

            /// <summary>
            /// Returns arrA followed by arrB in a new array; a null argument throws when its Length
            /// is read.
            /// </summary>
            public static string[] Addarr(string[] arrA, string[] arrB)
            {
                List<string> ret = new List<string>();

                for (int i = 0; i <= arrA.Length - 1; i++)
                {
                    ret.Add(arrA[i]);
                }

                for (int i = 0; i <= arrB.Length - 1; i++)
                {
                    ret.Add(arrB[i]);
                }

                return ret.ToArray();
            }

            /// <summary>
            /// Keeps first occurrences in input order, quadratic through Contains; ToUnique and
            /// ListArrDblDelete below return the same result.
            /// </summary>
            public static List<string> distinct(List<string> HSobj)
            {
                /// 元のリストが汚染されるから、取り出して格納したリストを作る
                List<string> ret = new List<string>();

                for (int i = 0; i <= HSobj.Count - 1; i++)
                {
                    if (!ret.Contains(HSobj[i])) ret.Add(HSobj[i]);
                }

                return ret;
            }




            public static string extension(string path)
            {
                // Path.GetExtension includes the leading period, so "a/b.txt" gives ".txt", and a
                // path without an extension gives an empty string.
                return System.IO.Path.GetExtension(path);
            }

            /// <summary>
            /// Formats each value with the current culture and swaps its decimal separator for
            /// point. The separator is taken as the second character of PI formatted the same way,
            /// e.g. "3.14…" yields ".", so 1.5 with point "," becomes "1,5".
            /// </summary>
            public static string[] dblarrTOstrarr(double[] HSarr, string point)
            {
                //クラス0.999999･･･　　　　0．999999・・・



                string Π = System.Math.PI.ToString().Substring(1, 1);
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    ret[i] = HSarr[i].ToString();
                    ret[i] = ret[i].Replace(Π, point);
                }
                return ret;
            }

            public static string[] intarrTOstrarr(int[] HSarr)
            {
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    ret[i] = HSarr[i].ToString();
                }
                return ret;
            }

            public static string[] boolarrTOstrarr(bool[] HSarr)
            {
                string[] ret = new string[HSarr.Length];
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    // bool.ToString yields "True" or "False", capitalised.
                    ret[i] = HSarr[i].ToString();
                }
                return ret;
            }

            /// <summary>
            /// Copies the keys in the dictionary's enumeration order into a new list; the overloads
            /// that follow differ only in the value type, and the string-to-string one supplies the
            /// keys that shuffle sorts.
            /// </summary>
            public static List<string> dickeyTOlist(Dictionary<string, int> HSdic)
            {
                string[] keys = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<string> list = new List<string>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }

            public static List<string> dickeyTOlist(Dictionary<string, double> HSdic)
            {
                string[] keys = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<string> list = new List<string>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }


            public static List<string> dickeyTOlist(Dictionary<string, List<string>> HSdic)
            {
                string[] keys = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<string> list = new List<string>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }

            public static List<string> dickeyTOlist(Dictionary<string, string> HSdic)
            {
                string[] keys = new string[HSdic.Keys.Count];
                HSdic.Keys.CopyTo(keys, 0);
                List<string> list = new List<string>();
                for (int i = 0; i <= keys.Length - 1; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }

            public static List<char> arrTOlist_char(char[] arr)
            {
                List<char> ret = new List<char>();
                for (int i = 0; i <= arr.Length - 1; i++)
                {
                    ret.Add(arr[i]);
                }

                return ret;
            }


            public static List<string> arrTOlist(string[] HSarr)
            {
                List<string> ret = new List<string>();
                for (int i = 0; i <= HSarr.Length - 1; i++)
                {
                    ret.Add(HSarr[i]);
                }

                return ret;
            }

            /// <summary>
            /// Returns a fixed Japanese license agreement text in which each ★ marks a line break;
            /// the marks are replaced by CRLF on every call.
            /// </summary>
            public static string EURA()
            {
                return "ソフトウェア使用許諾契約書★作者（本ソフトウェアの製作者（団体である場合は当該団体）をいう。）は、お客様に、ダウンロードその他の手段により提供され、インストールされたソフトウェア（以下、「本ソフトウェア」といいます。）を使用する権利を下記の条件で許諾します。★第１条（著作権）　本ソフトウェアに関する著作権等の知的財産権は、製作者に帰属し又は第三者から正当なライセンスを得たものであり、本ソフトウェアは、日本およびその他の国の著作権法ならびに関連する条約によって保護されています。★第２条（権利の許諾）　お客様は、本契約の条項にしたがって本ソフトウェアを使用する非独占的な権利を本契約に基づき取得します。お客様は、お客様のＰＣに搭載されたＨＤＤその他の記憶装置に本ソフトウェアをインストールし、使用することができます。★２　お客様は、本ソフトウェアをバックアップまたは保存の目的において複製することができます。（複製後の本ソフトウェアではライセンスキーが使用できない、ライセンスが無効になることがあります）★３　本条に定めた権利は、ライセンスキーを本ソフトウェアに所定の方式で入力しない限り発生しないものとします。ただし、お客様が本契約に違反せず、かつ、本ソフトウェアがライセンスキーの入力を要求しない場合を除きます。★４　ライセンスキーが正常に動作しないなどの事態が発生したときは、作者が定める方式により作者が定める期間内にその旨を連絡し、作者の指示を受けるものとします。これによらない連絡は受け付けません。本ソフトウェアは、機能の一部を制限した状態（以下「かかる制限」という）にて動作することがあります。かかる制限は、ライセンスキーを取得・入力することによって、該ライセンスキーによって指定された期間だけ解除されます。ただし、本ソフトウェアがライセンスキー入力を受け付けない場合は、かかる制限を解除することはできません。かかる制限を解除するためのライセンスキーを作者が提供するにあたり、お客様に特定の行動を実行していただく場合があります。該特定の行動は、例えば、ライセンスキー使用料の支払い、本ソフトウェアが作成した情報を作者へ提供することなどが挙げられますが、これに限られません。ライセンスキーは有効期限があります。本ソフトウェアは、通信をすることがあります。該通信によって送受信される(本ソフトウェアによって作成され、お客様に対して、作者へ提供することを要求する情報を含む。以下同じ。)情報は、お客様のメールアドレスおよびその他のデータを平文または暗号化されたものであることがあります。ライセンスキーによって解除されたかかる制限を、作者は、お客様が本契約に違反した又はその疑いがあると作者が判断した場合は、いつでもかかる制限を施した状態に移行させる、あるいは、かかる制限が解除されているか否かにかかわらず、本ソフトウェアを起動させないための措置をとることができます。その場合、いかなる補償、返金もいたしません。★第３条（制限事項）　お客様は、いかなる方法によっても、本ソフトウェアの改変、リバースエンジニアリング、逆コンパイルまたは逆アセンブルをすることはできません。ただし、適法と認められる場合はこの限りではありません。★２　お客様は、本契約書に明示的に許諾されている場合を除いて、本ソフトウェアを全部または一部であるかを問わず、使用、複製することはできません。★３　お客様には本ソフトウェアを使用許諾する権利はなく、またお客様は本ソフトウェアを第三者に販売、貸与またはリースすることはできません。★４　お客様は、いかなる場合も本ソフトウェアを児童労働目的に使用してはならず、未成年者（営利を目的とする団体のうち、未成年者がいるすべての任意団体と、労働基準法（以下「労基法」という）が適用されない状態にあるか、労基法に違反する、あるいは別表１に掲げる状態にある未成年者がいる法人をふくむ。以下同じ）に有償で物品または労務を提供させる行為をしてはならないものとします。★５　前項かっこ書きに掲げる団体、当該団体の設立または運営に関与している者、当該団体の株式を保有する者、および、別表２、別表３に掲げる団体（当該団体の子会社など、当該団体によって直接的または間接的に支配を受けている者を含む）は、本ソフトウェアを使用してはなりません。★６　本ソフトウェアは、データの送受信（フォルダ・ファイルの作成や変更、削除を含む）を行うことがあります。お客様はこれに同意し、かつ、当該送受信により発生するいかなる費用も作者に請求しないものとします。★第４条（限定保証）　本ソフトウェアは、一切の保証なく、現状で提供されるものであり、作者はその商品性、特定用途への適合性をはじめ、明示的にも黙示的にも本ソフトウェアに関して一切保証しません。本ソフトウェアに関して発生するいかなる問題も、お客様の責任および費用負担により解決されるものとします。★第５条（責任の制限）　作者は、本契約その他いかなる場合においても、結果的、付随的あるいは懲罰的損害について、一切責任を負いません。お客様は、本ソフトウェアの使用に関連して第三者からお客様になされた請求に関連する損害、損失あるいは責任より作者を免責し、保証するものとします。第６条（契約期間）　本契約は、お客様が本ソフトウェアをダウンロードし、またはお客様のハードウェアにインストールされた日をもって発効し、次によって終了されない限り有効に存続するものとします。★２　お客様が本契約のいずれかの条項に違反したときは、作者は、お客様に対し何らの通知、催告を行うことなく直ちに本契約を終了させることができます。その場合、作者は、お客様の違反によって被った損害をお客様に請求することができます。なお、本契約が終了したときには、お客様は直ちにお客様のハードウェアに保存されている本ソフトウェアを破棄するものとします。★３　ライセンスキーによって第２条に定める権利がお客様に付与された場合は、当該ライセンスキーの有効期間の満了日の翌日以降に本ソフトウェアを使用することはできません（体験版として使用する場合を除く）。★４　お客様によって本契約に違反する行為があったまたは本ソフトウェア（ライセンスキーを含む）を不正な方法により利用したおそれがあると判断された場合、お客様のＰＣ構成によって決定される文字列をインターネット上に公開すること、ならびに本ソフトウェアの機能の一部又は全部を動作させない措置をとることがあります。なお、この場合、ライセンスの有効期間がまだあったとしても、その期間は無効となることがあります。返金もいたしません。★５　作者は、本ソフトウェアの使用に関して必要な指示をすることがあります。この指示に従わない場合、作者はそれ以降のサポートを行ないことがあります。その場合、使用許諾契約も解除されます。★第７条（輸出管理）　お客様は、本ソフトウェアあるいはそれに含まれる情報・技術を日本ならびにその他の関係国が出荷等を禁止ないし制限している国に出荷、移転または輸出しないことに同意します。★第８条（その他）　本契約は日本国法を準拠法とします。本契約に関連または起因する紛争は、さいたま地方裁判所を第一審の専属的合意管轄裁判所としてこれを解決するものとします。★別表１★満１５歳に達して最初の３月３１日を終了しない。午後１０時～午前５時の間における満１８歳未満の者の就労がある。日本国労基法第六十条第三項の規定により労働時間が延長された。★★東電（東京電力ホールディングス株式会社ならびにこれによって直接的または間接的に支配を受けている者をいう）、東海テレビ放送株式会社★別表３★株式会社幻冬舎、フットマーク株式会社、株式会社テレビ朝日、株式会社小学館、株式会社ＷＯＷＯＷ★★付則１　その他の禁止行為下記の行為は、当該行為が児童労働を助長するおそれがない場合を除き、してはならないものとします。★・お客様が児童労働横行国（ネパール、インド、パキスタン、タイ、フィリピン、カンボジア、中華人民共和国、日本国、ウズベキスタン、ブラジル、ガーナ、カメルーン、ナイジェリア、アンゴラ、シエラレオネ、アメリカ合衆国、イギリス、ボリビアをいう。以下同じ。）以外の国にて本ソフトウェアを使用する場合はすべての児童労働横行国、_児童労働横行国にて本ソフトウェアを使用する場合は当該国を除く児童労働横行国へ、それぞれ本ソフトウェアを出荷、移転または輸出する行為。_★・お客様は、営利を目的に下記に掲げる行為をしないものとします。★　・大韓民国においてスケートをさせる行為。★　・日本国においてヘリウムおよび同物質が混入する混合物を吸引させる行為。★★付則２　本使用許諾契約は、下記の条件を満たす場合、下記のように修正されます。★UWP(Universal Windows Platform)アプリである場合★・第２条の４から「該通信によって送受信される(本ソフトウェアによって作成され、お客様に対して、作者へ提供することを要求する情報を含む。以下同じ。)情報は、お客様のメールアドレスおよびその他のデータを平文または暗号化されたものであることがあります。」を削る。★".Replace("★", "\r\n");
            }

            public static List<string> ToUnique(List<string> HSlist)
            {
                List<string> ret = new List<string>();
                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    if (!ret.Contains(HSlist[i])) ret.Add(HSlist[i]);
                }
                return ret;
            }

            public static List<string> ListArrDblDelete(List<string> HSlist)
            {
                List<string> ret = new List<string>();

                for (int i = 0; i <= HSlist.Count - 1; i++)
                {
                    string q = HSlist[i];

                    if (!ret.Contains(q)) ret.Add(q);
                }
                return ret;
            }

            /// <summary>
            /// Returns the value for key, or err when the key is absent; the catch also turns any
            /// exception, such as a null dic or a null key, into err.
            /// </summary>
            public static string trydic(Dictionary<string, string> dic, string key, string err)
            {
                /// entryname,filenameのように存在しないエラーが発生することがあるから
                /// そういう時に使う。
                try
                {
                    if (dic.ContainsKey(key)) return dic[key];
                    return err;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// int-key variant with the same fallback; an int key cannot be null, so a null dic is
            /// what the catch handles here.
            /// </summary>
            public static string trydic(Dictionary<int, string> dic, int key, string err)
            {
                /// entryname,filenameのように存在しないエラーが発生することがあるから
                /// そういう時に使う。
                try
                {
                    if (dic.ContainsKey(key)) return dic[key];
                    return err;
                }
                catch
                {
                    return err;
                }
            }

            /// <summary>
            /// Returns paths combined with folder for every file matching "*", recursing into
            /// subfolders when getsubfolder is true; a missing folder or an unreadable subfolder
            /// throws from Directory.GetFiles and is not caught.
            /// </summary>
            public static string[] filesINfolder(string folder, bool getsubfolder)
            {
                //getsubfolder == true ならサブフォルダ内のファイルも取得する
                System.IO.SearchOption option = System.IO.SearchOption.TopDirectoryOnly;
                if (getsubfolder == true) { option = System.IO.SearchOption.AllDirectories; }

                //path で指定したフォルダ内のすべてのファイル（ディレクトリは除く）のパスを取得する
                return System.IO.Directory.GetFiles(folder, "*", option);
            }

            /// <summary>
            /// Hashes the UTF-8 bytes with MD5 and returns the 16-byte digest as 32 lowercase hex
            /// characters with BitConverter's dashes removed; null text throws from GetBytes.
            /// </summary>
            public static string strTOhash512(string HStext)
            {
                byte[] bs = Encoding.UTF8.GetBytes(HStext);

                var hash = System.Security.Cryptography.MD5.Create();
                return BitConverter.ToString(hash.ComputeHash(bs)).ToLower().Replace("-", "");
            }
        }
    }
}
