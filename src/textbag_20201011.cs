/*
 * Keeps a keyed table read from delimited text and layers pending edits and deletions over it. set
 * splits the text into rows, indexes each data row's raw text by the integer in its key column,
 * and decodes the header row; add and delete then record changes without touching that snapshot.
 * item, keys, titles and dic_keyTOstring read the merged view, in which a deleted key is hidden
 * and an edited cell wins over the original one. save re-parses a supplied text, drops deleted
 * rows, adds missing headers and rows, writes the edits and re-encodes every cell. All of these
 * use the delimiters, header row and key column stored by set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    public class textbag_20201011
    {
        /// <summary>
        /// Zero-based index of the header row within the rows split by クrowkugiri.
        /// </summary>
        int クtitlerow;
        /// <summary>
        /// Zero-based index of the first data row; rows before it are never read as keyed data.
        /// </summary>
        int クstartrow;
        /// <summary>
        /// Zero-based column holding the integer key; item and save skip this column when matching
        /// titles.
        /// </summary>
        int クkeycolumn;
        string クrowkugiri;
        string クcolumnkugiri;
        /// <summary>
        /// クoutstring wraps an escaped delimiter inside a cell, and クoutstring2 separates the hex
        /// codes of a multi-character delimiter (see intextConvert).
        /// </summary>
        string クoutstring;
        string クoutstring2;

        /// <summary>
        /// Raw, still-encoded row text per key from set; it stays null if no data row had a
        /// parsable key, and item then falls back to err through its catch.
        /// </summary>
        Dictionary<int, string> クbef_B_keyTOstring = null;
        /// <summary>
        /// Header cells decoded by set, indexed by column position, including the key column's
        /// header.
        /// </summary>
        string[] クbef_B_titles = null;

        /// <summary>
        /// Stores the parsing settings and builds the key index and header list; a later row with
        /// the same key replaces an earlier one in the index.
        /// </summary>
        public void set(string csvtext, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outstring, string outstring2)
        {
            クcolumnkugiri = columnkugiri;
            クkeycolumn = keycolumn;
            クoutstring = outstring;
            クoutstring2 = outstring2;
            クrowkugiri = rowkugiri;
            クstartrow = startrow;
            クtitlerow = titlerow;

            string[] rows = function.textTOarr(csvtext, クrowkugiri);
            // Only rows at or after クstartrow are indexed; the header row is read separately
            // below.
            for (int j=クstartrow; j <=rows.Length-1; j++)
            {
                string rowtext = rows[j];
                // Strips one leading column per pass to reach the key column, e.g. keycolumn 1,
                // delimiter ",", row "x,12,y" becomes "12,y" and is then cut to "12".
                for (int c = 0; c != keycolumn && c < keycolumn; c++)
                {
                    int a = rowtext.IndexOf(columnkugiri);
                    // With fewer delimiters than keycolumn, the row has no key column and an empty
                    // string goes on to strTOint.
                    if (a == -1) { rowtext = ""; break; }
                    rowtext = rowtext.Substring(a + columnkugiri.Length);
                }
                string svalue=rowtext;
                int b = svalue.IndexOf(columnkugiri);
                if (b != -1) svalue= svalue.Substring(0, b);
                int value = GENERIC.INTEGER.strTOint(svalue, int.MinValue);
                // Rows whose key text strTOint turns into int.MinValue are left out of the index.
                if (value == int.MinValue) continue;
                if (クbef_B_keyTOstring==null) クbef_B_keyTOstring=new Dictionary<int, string>();
                // The whole raw row is stored, not the parsed cells; item splits and decodes it on
                // each lookup.
                クbef_B_keyTOstring[value] = rows[j];
            }

            string[] titles = function.textTOarr(rows[クtitlerow], クcolumnkugiri);
            for (int j=0; j<=titles.Length-1; j++)
            {
                // Header cells are decoded here once, so item can compare them directly with a
                // plain title.
                titles[j] = function.intextConvert(false, titles[j], クoutstring, クoutstring2, クrowkugiri, クcolumnkugiri);
            }
            クbef_B_titles = titles;
        }
        /// <summary>
        /// Records a pending value for one key and title; a second call with the same pair
        /// overwrites the first, and the row text from set is not changed.
        /// </summary>
        public void add(int key, string title, string data)
        {
            Dictionary<string, string> dicsi = new Dictionary<string, string>();
            if (クchan_keyTOtitledata.ContainsKey(key))
            {
                dicsi = クchan_keyTOtitledata[key];
            }
            dicsi[title] = data;
            クchan_keyTOtitledata[key] = dicsi;
        }
        /// <summary>
        /// Pending edits: key to (title to value). save writes these into the text, while item and
        /// keys read them alongside the original rows.
        /// </summary>
        private Dictionary<int, Dictionary<string, string>> クchan_keyTOtitledata = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// Keys hidden from item, keys and save; a key can be added more than once, and add does
        /// not remove it from this list.
        /// </summary>
        private List<int> クdelete_key = new List<int>();
        public void delete(int key)
        {
            クdelete_key.Add(key);
        }
        /// <summary>
        /// Looks up one cell in a fixed order: deleted key gives err, then a pending edit, then the
        /// original row's decoded cell, and err if none matches.
        /// </summary>
        public string item(int key, string title, string err)
        {
            // Any exception, such as set not having run or a row having more cells than there are
            // headers, ends in err.
            try
            {
                if (クdelete_key.Contains(key)) return err;

                if (クchan_keyTOtitledata.ContainsKey(key))
                {
                    Dictionary<string, string> dicsi = クchan_keyTOtitledata[key];
                    if (dicsi.ContainsKey(title)) return dicsi[title];
                }

                string strvalue = err;
                if (クbef_B_keyTOstring.ContainsKey(key))
                {
                    string[] rowtexts = function.textTOarr(クbef_B_keyTOstring[key], クcolumnkugiri);
                    for (int c=0; c<=rowtexts.Length-1; c++)
                    {
                        // The key column is never returned as a titled value, even if its header
                        // equals title.
                        if (c== クkeycolumn) continue;

                        string bef_title = クbef_B_titles[c];
                        if (bef_title.Equals(title))
                        {
                            string rowtext = rowtexts[c];
                            rowtext = function.intextConvert(false, rowtext, クoutstring, クoutstring2, クrowkugiri, クcolumnkugiri);
                            strvalue = rowtext;
                            break;
                        }
                    }
                }


                return strvalue;
            }
            catch
            {
                return err;
            }


        }
        public double item_double_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, double err)
        {
            return err;
        }

        public double item_double(int key, string title, string HSpoint, double err)
        {
            return err;
        }
        public decimal item_decimal_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, decimal err)
        {
            return err;
        }
        public decimal item_decimal(int key, string title, string HSpoint, decimal err)
        {
            return err;
        }



        /// <summary>
        /// Builds the visible key set from original rows and edited keys, then removes every key
        /// listed as deleted.
        /// </summary>
        public int[] keys()
        {
            try
            {
                List<int> l_bef = GENERIC.INTEGER.dickeyTOlist(クbef_B_keyTOstring);
                List<int> l_chan = GENERIC.INTEGER.dickeyTOlist(クchan_keyTOtitledata);

                List<int> l_keys = new List<int>();
                for (int j = 0; j <= l_bef.Count - 1; j++)
                {
                    l_keys.Add(l_bef[j]);
                }
                for (int j = 0; j <= l_chan.Count - 1; j++)
                {
                    l_keys.Add(l_chan[j]);
                }
                l_keys = GENERIC.INTEGER.distinct(l_keys);
                for (int j = 0; j <= クdelete_key.Count - 1; j++)
                {
                    if (l_keys.Contains(クdelete_key[j]))
                    {
                        l_keys.Remove(クdelete_key[j]);
                        // After each removal the scan restarts from the first deleted key; it ends
                        // because every removal shrinks l_keys and keys no longer present are
                        // skipped.
                        j = -1;
                    }
                }

                return l_keys.ToArray();

            }
            catch (Exception err)
            {
                throw err;
            }
        }


        /// <summary>
        /// Combines the original headers without the key column's header with every title used by a
        /// pending edit, then removes duplicates.
        /// </summary>
        public string[] titles()
        {
            
            try
            {
                List<string> l_old_title = GENERIC.STRING.arrTOlist(クbef_B_titles);
                // Assumes the header row has a cell at クkeycolumn; otherwise RemoveAt throws and
                // the exception is rethrown.
                l_old_title.RemoveAt(クkeycolumn);
                List<string> l_new_title = new List<string>();

                int[] chanmojikeys = クchan_keyTOtitledata.Keys.ToArray<int>();
                for (int j = 0; j <= chanmojikeys.Length - 1; j++)
                {
                    Dictionary<string, string> dicsi = クchan_keyTOtitledata[chanmojikeys[j]];
                    string[] dickeys = dicsi.Keys.ToArray<string>();
                    for (int k = 0; k <= dickeys.Length - 1; k++)
                    {
                        l_new_title.Add(dickeys[k]);
                    }

                }

                List<string> l_titles = new List<string>();
                for (int j = 0; j <= l_old_title.Count - 1; j++)
                {
                    l_titles.Add(l_old_title[j]);
                }
                for (int j = 0; j <= l_new_title.Count - 1; j++)
                {
                    l_titles.Add(l_new_title[j]);
                }

                l_titles = GENERIC.STRING.distinct(l_titles);


                return l_titles.ToArray();



            }
            catch (Exception err)
            {
                throw err;
            }
            
        }
        /// <summary>
        /// Maps each visible key to its value for HStitle through item, leaving out keys whose
        /// value is null or empty.
        /// </summary>
        public Dictionary<int, string> dic_keyTOstring(string HStitle)
        {
            try
            {
                int[] l_keys = keys();
                Dictionary<int, string> dic = new Dictionary<int, string>();

                for (int j = 0; j <= l_keys.Length - 1; j++)
                {
                    string mojiretu = item(l_keys[j], HStitle, "");
                    if (mojiretu == null || mojiretu.Length == 0) continue;

                    dic[l_keys[j]] = mojiretu;
                }
                return dic;

            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Produces the updated text from csvtext using the settings and changes held by this
        /// object; it returns err if anything throws, and the pending edits stay in place
        /// afterward.
        /// </summary>
        public string save(string csvtext, string err)
        {
            try
            {
                List<List<string>> bef_rowcolumn = new List<List<string>>();
                string[] bef_rows = function.textTOarr(csvtext, クrowkugiri);
                for (int j=0; j<=bef_rows.Length-1; j++)
                {
                    string[] bef_columns = function.textTOarr(bef_rows[j], クcolumnkugiri);
                    List<string> chan_columns = new List<string>();
                    for (int k=0; k<=bef_columns.Length-1; k++)
                    {
                        string mojiretu = bef_columns[k];
                        // Cells are decoded here and re-encoded at the end, so escaped delimiters
                        // inside values come out unchanged.
                        mojiretu = function.intextConvert(false, mojiretu, クoutstring, クoutstring2, クrowkugiri, クcolumnkugiri);
                        chan_columns.Add(mojiretu);
                    }
                    // Drops a data row whose key column parses to a deleted key; header and
                    // leading rows are never dropped.
                    if (j >= クstartrow && chan_columns.Count > クkeycolumn && クdelete_key.Contains(GENERIC.INTEGER.strTOint(chan_columns[クkeycolumn], int.MinValue))) continue;
                    bef_rowcolumn.Add(chan_columns);
                }

                // Pads the header row so that index クkeycolumn exists; header matching below skips
                // that position.
                for (; ;)
                {

                    if (クkeycolumn + 1 <= bef_rowcolumn[クtitlerow].Count) break;
                    bef_rowcolumn[クtitlerow].Add("");
                }

                // Adds any header used by an original or edited value that the text lacks, as a
                // new column at the right.
                string[] chan_titles = this.titles();
                for (int j = 0; j <= chan_titles.Length - 1; j++)
                {
                    if (bef_rowcolumn[クtitlerow].Contains(chan_titles[j]) == false)
                    {
                        bef_rowcolumn[クtitlerow].Add(chan_titles[j]);
                    }
                }
                


                // Appends empty rows until the row count reaches クstartrow - 1, e.g. startrow 3
                // with one row adds one row and stops at two.
                for (; ; )
                {
                    List<string> l_newrow = new List<string>();
                    for (; ; )
                    {
                        if (クkeycolumn + 1 <= l_newrow.Count) break;
                        l_newrow.Add("");



                    }
                    if (クstartrow - 1 <= bef_rowcolumn.Count) break;
                    bef_rowcolumn.Add(l_newrow);
                }


                int[] chan_keys = クchan_keyTOtitledata.Keys.ToArray<int>();
                for (int j = 0; j <= chan_keys.Length - 1; j++)
                {
                    if (クdelete_key.Contains(chan_keys[j])) continue;
                    int row = int.MinValue;
                    // Looks for the data row whose key column equals the edited key; if none
                    // exists, appends a row with only the key set and searches again, which then
                    // finds it.
                    for (; ; )
                    {
                        string[] newcolumns = new string[クkeycolumn + 1];
                        newcolumns[クkeycolumn] = chan_keys[j].ToString();

                        for (int k = クstartrow; k <= bef_rowcolumn.Count - 1; k++)
                        {
                            // Rows too short to have a key column, or whose key text does not
                            // parse, are passed over.
                            int bef_mojik = bef_rowcolumn[k].Count <= クkeycolumn ? int.MinValue : GENERIC.INTEGER.strTOint(bef_rowcolumn[k][クkeycolumn], int.MinValue);
                            if (bef_mojik == int.MinValue) continue;
                            if (bef_mojik != chan_keys[j]) continue;

                            row = k;
                            break;

                        }
                        if (row != int.MinValue) break;

                        bef_rowcolumn.Add(GENERIC.STRING.arrTOlist(newcolumns));
                    }

                    Dictionary<string, string> dicsi = クchan_keyTOtitledata[chan_keys[j]];
                    string[] chan_titles2 = dicsi.Keys.ToArray<string>();
                    for (int k=0; k<=chan_titles2.Length-1; k++)
                    {
                        int column = int.MinValue;
                        for (int z=0; z<=bef_rowcolumn[クtitlerow].Count-1; z++)
                        {
                            // Matches the title against headers other than the key column's; a
                            // title found only there leaves column at int.MinValue.
                            if (z == クkeycolumn) continue;
                            if (bef_rowcolumn[クtitlerow][z].Equals(chan_titles2[k]))
                            {
                                column = z;
                                break;
                            }
                        }
                        // When column is int.MinValue the write throws and the empty catch skips
                        // that single value, while the rest of the edits still go in.
                        try
                        {
                            // Pads the target row with empty cells up to the matched column so
                            // that the write fits.
                            for (; ; )
                            {
                                if (column + 1 <= bef_rowcolumn[row].Count) break;
                                bef_rowcolumn[row].Add("");
                            }

                            string titledata = dicsi[chan_titles2[k]];
                            bef_rowcolumn[row][column] = titledata;
                        }
                        catch
                        {
                        }
                    }
                }


                string[] newtexts = new string[bef_rowcolumn.Count];
                for (int j=0; j<=newtexts.Length-1; j++)
                {
                    string[] strs = bef_rowcolumn[j].ToArray();
                    for (int k=0; k<=strs.Length-1; k++)
                    {
                        // Cells from newly added rows can still be null, and they are written as
                        // empty strings.
                        strs[k] = function.intextConvert(true, strs[k] ?? "", クoutstring, クoutstring2, クrowkugiri, クcolumnkugiri);
                    }

                    newtexts[j] = string.Join(クcolumnkugiri, strs);
                }
                string value = string.Join(クrowkugiri, newtexts);


                return value;

            }
            catch
            {
                return err;
            }

        }
        public Dictionary<int, double> dic_keyTOdouble(string title, string HSpoint, Dictionary<int, double> err)
        {
            return null;
        }

        /// <summary>
        /// Helpers for splitting by a delimiter and for escaping delimiters in cell text.
        /// </summary>
        static class function
        {
            /// <summary>
            /// With arrstringTOcsvstring true it escapes delimiters in a value, and with false it
            /// reverses that.
            /// </summary>
            public static string intextConvert(bool arrstringTOcsvstring, string HStext, string OUTKUGIRI, string OUTKUGIRI2, string ROWKUGIRI, string COLUMNKUGIRI)
            {

                if (arrstringTOcsvstring)
                {
                    //csv変換

                    //outstring,rowkugiri,columnkugiriをoutstring テキスト置換

                    List<string> l_kugiri = new List<string>();

                    // OUTKUGIRI is escaped first, so the markers inserted for later delimiters are
                    // not escaped again.
                    l_kugiri.Add(OUTKUGIRI);
                    l_kugiri.Add(ROWKUGIRI);
                    l_kugiri.Add(COLUMNKUGIRI);
                    // With a "\r\n" row delimiter, a lone "\r" or "\n" is escaped as well, because
                    // textTOarr treats each as a row break.
                    if (ROWKUGIRI.Equals("\r\n"))
                    {
                        //"\r\n" → "\r"と"\n"

                        l_kugiri.Add("\r");
                        l_kugiri.Add("\n");
                    }

                    string value = HStext;
                    for (int j = 0; j <= l_kugiri.Count - 1; j++)
                    {
                        //kugiri → out↑↑ out
                        char[] kugiri_moji = l_kugiri[j].ToCharArray();
                        string[] hexs = new string[kugiri_moji.Length];
                        for (int k = 0; k <= kugiri_moji.Length - 1; k++)
                        {
                            int value2 = kugiri_moji[k];
                            hexs[k] = Convert.ToString(value2, 16);
                        }
                        string kugiri_change;
                        if (l_kugiri[j].Equals("\r\n"))
                        {
                            // The full "\r\n" pair uses the fixed code OUT1 instead of hex.
                            kugiri_change = "OUT1";
                        }
                        else
                        {
                            // A delimiter is replaced by the hex codes of its characters joined by
                            // OUTKUGIRI2, e.g. with OUTKUGIRI "@", "," (code 44, hex 2c) turns
                            // "a,b" into "a@2c@b".
                            kugiri_change = string.Join(OUTKUGIRI2, hexs);
                        }
                        value = value.Replace(l_kugiri[j], OUTKUGIRI + kugiri_change + OUTKUGIRI);
                    }

                    return value;
                }
                else
                {
                    //csv復元

                    string[] before;

                    //outstring２回のゴミ文字置換え文字列を分割 ゴミ文字と出力文字を交互に記録している
                    {
                        // The markers are replaced by a single character taken from notHASstring
                        // and then split on it.
                        char outstring_gomi = GENERIC.STRING.notHASstring(HStext);
                        before = HStext.Replace(OUTKUGIRI, outstring_gomi.ToString()).Split(outstring_gomi);
                    }
                    for (int j = 0; j <= before.Length - 1; j++)
                    {
                        try
                        {
                            // Even positions are literal text and odd positions are codes between
                            // markers, e.g. "a@2c@b" splits to "a", "2c", "b", and "2c" becomes
                            // ",".
                            if (j % 2 == 0) continue;

                            if (before[j].Equals("OUT1"))
                            {
                                before[j] = "\r\n";
                            }
                            else
                            {
                                //hexToint
                                before[j] = string.Concat(before[j].Split(new string[] { OUTKUGIRI2 }, StringSplitOptions.None).Select(hex => ((char)Convert.ToInt32(hex, 16)).ToString()));
                            }
                        }
                        catch
                        {
                            //不明な文字は〓に変換
                            before[j] = "〓";
                        }
                    }
                    string value = string.Join("", before);


                    return value;

                }


            }

            /// <summary>
            /// Splits text on kugiri by swapping it for one character from notHASstring; with
            /// "\r\n", a lone "\r" or "\n" also splits, so "a\r\nb\nc" gives "a", "b", "c".
            /// </summary>
            public static string[] textTOarr(string text, string kugiri)
            {
                string textcopy = text;
                char chikan = GENERIC.STRING.notHASstring(textcopy);
                textcopy = textcopy.Replace(kugiri, chikan.ToString());
                if (kugiri.Equals("\r\n"))
                {
                    textcopy = textcopy.Replace("\r", chikan.ToString());
                    textcopy = textcopy.Replace("\n", chikan.ToString());
                }
                string[] before = textcopy.Split(chikan);
                return before;
            }
        }
    }
}
