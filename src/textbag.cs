using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// Editable view over a separator-delimited table. set parses the source once into bef, add and
    /// delete record edits in chan and del without touching bef, the readers merge all three, and
    /// save rebuilds text from a fresh copy of the source plus those edits.
    /// </summary>
    public class textbag
    {
        /// <summary>
        /// Edited cells, keyed by the composite from chan_keyANDtitleTOtext; an entry here always
        /// wins over the parsed cell in item.
        /// </summary>
        Dictionary<string, string> chan = new Dictionary<string, string>();
        /// <summary>
        /// Deleted keys; add for a key takes it out of this list again.
        /// </summary>
        List<int> del = new List<int>();

        //列は列、行は行、text[行][列]で取得できるように
        string[][] bef;

        /// <summary>
        /// Settings kept from set so that save re-splits and re-encodes with exactly the same
        /// separators and out strings.
        /// </summary>
        int bef_titlerow;
        int bef_startrow;
        int bef_keycolumn;
        string bef_rowkugiri;
        string bef_columnkugiri;
        string bef_outstring;
        string bef_outstring2;




        /// <summary>
        /// Returns the first row at or after bef_startrow whose key cell parses to key, or err. A
        /// short or unparsable row is skipped by the inner catch rather than ending the search.
        /// </summary>
        int bef_keyTOrow(int key, int err)
        {
            try
            {
                for (int j = bef_startrow; j <= bef.Length - 1; j++)
                {
                    try
                    {
                        int mojik = GENERIC.INTEGER.strTOint(bef[j][bef_keycolumn], err);
                        if (mojik == key) return j;
                    }
                    catch { }
                }
                return err;
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Returns the first title-row column whose header equals title, or err. The key column is
        /// never matched.
        /// </summary>
        int bef_titleTOcolumn(string title, int err)
        {
            try
            {
                for (int j = 0; j <= bef[bef_titlerow].Length - 1; j++)
                {
                    try
                    {
                        if (j == bef_keycolumn) continue;
                        if (bef[bef_titlerow][j].Equals(title)) return j;
                    }
                    catch { }
                }
                return err;
            }
            catch
            {
                return err;
            }
        }


        string chan_keyANDtitleTOtext(int key, string title)
        {
            //keyとtitleが万が一に備え、重ならない -11caaa
            char gomi = '\uE000';
            // The mark depends only on key and title, so the same pair always maps to the same
            // chan entry.
            while ((key.ToString() + title).IndexOf(gomi) != -1) { gomi++; }
            string value = key.ToString() + gomi.ToString() + title + gomi.ToString();
            return value;
        }
        /// <summary>
        /// Reads the mark from the last char, drops that char and parses the text before the first
        /// mark. An empty string makes Substring throw, so every caller wraps this in try.
        /// </summary>
        int chan_chankeyTOkey(string HSchankey, int err)
        {
            //-11caaa
            string gomi_title = HSchankey.Substring(HSchankey.Length - 1);
            int value = GENERIC.INTEGER.strTOint(HSchankey.Substring(0, HSchankey.Length - 1).Split(gomi_title.ToCharArray())[0], err);

            return value;
        }
        string chan_chankeyTOtitle(string HSchankey)
        {
            string gomi_title = HSchankey.Substring(HSchankey.Length - 1);
            string value = HSchankey.Substring(0, HSchankey.Length - 1).Split(gomi_title.ToCharArray())[1];
            return value;
        }


        /// <summary>
        /// Edits and deletions already in chan and del are kept when the source is replaced.
        /// </summary>
        public void set(string csvtext, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outstring, string outstring2)
        {
            bef_titlerow = titlerow;
            bef_startrow = startrow;
            bef_keycolumn = keycolumn;
            bef_rowkugiri = rowkugiri;
            bef_columnkugiri = columnkugiri;
            bef_outstring = outstring;
            bef_outstring2 = outstring2;

            bef = function.textTOjagarr(csvtext, rowkugiri, columnkugiri, outstring, outstring2);
        }

        /// <summary>
        /// Recording a value also undoes an earlier delete of the same key.
        /// </summary>
        public void add(int key, string title, string data)
        {
            string key_title = chan_keyANDtitleTOtext(key, title);
            chan[key_title] = data;

            if (del != null && del.Contains(key)) del.Remove(key);
        }
        /// <summary>
        /// del is kept free of duplicates, so the single Remove in add is enough to undo a delete.
        /// </summary>
        public void delete(int key)
        {
            del.Add(key);
            del = GENERIC.INTEGER.distinct(del);
        }
        /// <summary>
        /// Lookup order: a deleted key gives err, then an edited value, then the parsed cell. A
        /// missing key, title or cell also gives err.
        /// </summary>
        public string item(int key, string title, string err)
        {
            try
            {

                if (del.Contains(key)) return err;

                string key_title = chan_keyANDtitleTOtext(key, title);
                if (chan.ContainsKey(key_title))
                {
                    return chan[key_title];
                }

                // int.MinValue is the not-found sentinel for both lookups.
                int r = bef_keyTOrow(key, int.MinValue);
                if (r == int.MinValue) return err;
                int c = bef_titleTOcolumn(title, int.MinValue);
                if (c == int.MinValue) return err;

                //keyとtitleが両方存在するなら
                return bef[r][c];
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Reads a range cell such as "1.5~3" and returns its lower part when minTRUEmaxFALSE is
        /// true, else its upper part. Gives err for an empty cell or an unparsable part.
        /// </summary>
        public double item_double_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, double err)
        {
            string celltext = item(key, title, "");
            if (celltext == null || celltext.Length == 0) return err;


            //minmaxKUGIRIが見つからなかったら、HSminTRUEmaxFALSEで取得しようとしている値を戻す感じにする
            if (celltext.IndexOf(minmaxKUGIRI) == -1)
            {
                // A single value is doubled, so "3" with separator "~" becomes "3~3" and both min
                // and max return 3.
                celltext = celltext + minmaxKUGIRI + celltext;
            }

            string[] ss_minmax = celltext.Split(new string[] { minmaxKUGIRI }, StringSplitOptions.None);

            //小数点は変換する。テキストにはhankaku_pointを表記している（テキスト記録用）
            //例：1,200　を　1.200へ
            string LocalePoint = 3.141592653589793.ToString().Replace("+", "").Substring(1, 1);

            //大小比較させたいので、doubleにして戻す
            if (minTRUEmaxFALSE)
            {
                //最小値を戻す
                return GENERIC.DOUBLE.strTOdbl(ss_minmax[0].Replace(HSpoint, LocalePoint), err);
            }
            else
            {
                //最大値を戻す
                return GENERIC.DOUBLE.strTOdbl(ss_minmax[1].Replace(HSpoint, LocalePoint), err);
            }
        }

        public double item_double(int key, string title, string HSpoint, double err)
        {
            string celltext = item(key, title, "");
            if (celltext == null || celltext.Length == 0) return err;

            //小数点は変換する。テキストにはhankaku_pointを表記している（テキスト記録用）
            //例：1,200　を　1.200へ
            string LocalePoint = 3.141592653589793.ToString().Replace("+", "").Substring(1, 1);

            return GENERIC.DOUBLE.strTOdbl(celltext.Replace(HSpoint, LocalePoint), err);
        }
        public decimal item_decimal_minmax(int key, string title, string HSpoint, string minmaxKUGIRI, bool minTRUEmaxFALSE, decimal err)
        {
            string celltext = item(key, title, "");
            if (celltext == null || celltext.Length == 0) return err;


            //minmaxKUGIRIが見つからなかったら、HSminTRUEmaxFALSEで取得しようとしている値を戻す感じにする
            if (celltext.IndexOf(minmaxKUGIRI) == -1)
            {
                celltext = celltext + minmaxKUGIRI + celltext;
            }

            string[] ss_minmax = celltext.Split(new string[] { minmaxKUGIRI }, StringSplitOptions.None);

            //小数点は変換する。テキストにはhankaku_pointを表記している（テキスト記録用）
            //例：1,200　を　1.200へ
            string LocalePoint = 3.141592653589793.ToString().Replace("+", "").Substring(1, 1);

            //大小比較させたいので、decimalにして戻す
            if (minTRUEmaxFALSE)
            {
                //最小値を戻す
                return GENERIC.DECIMAL.strTOdec(ss_minmax[0].Replace(HSpoint, LocalePoint), err);
            }
            else
            {
                //最大値を戻す
                return GENERIC.DECIMAL.strTOdec(ss_minmax[1].Replace(HSpoint, LocalePoint), err);
            }
        }

        public decimal item_decimal(int key, string title, string HSpoint, decimal err)
        {
            string celltext = item(key, title, "");
            if (celltext == null || celltext.Length == 0) return err;

            //小数点は変換する。テキストにはhankaku_pointを表記している（テキスト記録用）
            //例：1,200　を　1.200へ
            string LocalePoint = 3.141592653589793.ToString().Replace("+", "").Substring(1, 1);

            return GENERIC.DECIMAL.strTOdec(celltext.Replace(HSpoint, LocalePoint), err);
        }

        public Dictionary<int, double> dic_keyTOdouble(string title, string HSpoint, Dictionary<int, double> err)
        {
            try
            {
                // Formatting the constant in the current culture puts its decimal separator at
                // index 1. HSpoint in the stored text is swapped for it, so with HSpoint "." a
                // comma culture turns "2.5" into "2,5" before parsing.
                string LocalePoint = 3.141592653589793.ToString().Replace("+", "").Substring(1, 1);

                Dictionary<int, string> dicsi = this.dic_keyTOstring(title);

                Dictionary<int, double> dic_kd = new Dictionary<int, double>();
                int[] l_keys = GENERIC.INTEGER.dickeyTOlist(dicsi).ToArray();
                for (int j = 0; j <= l_keys.Length - 1; j++)
                {
                    // NaN marks a failed parse, so those cells are left out instead of failing the
                    // whole call.
                    double value = GENERIC.DOUBLE.strTOdbl(dicsi[l_keys[j]].Replace(HSpoint, LocalePoint), double.NaN);
                    if (double.IsNaN(value)) continue;

                    dic_kd[l_keys[j]] = value;
                }
                return dic_kd;
            }
            catch
            {
                return err;
            }
        }


        /// <summary>
        /// Keys from parsed rows come first, then keys known only from edits. Deleted keys are
        /// removed last, so a deletion hides both kinds.
        /// </summary>
        public int[] keys()
        {
            List<int> key_all = new List<int>();

            //V何もしてないキーを加える
            for (int j = bef_startrow; j <= bef.Length - 1; j++)
            {
                try
                {
                    int v = GENERIC.INTEGER.strTOint(bef[j][bef_keycolumn], int.MinValue);
                    if (v == int.MinValue) continue;

                    key_all.Add(v);
                }
                catch { }
            }
            key_all = GENERIC.INTEGER.distinct(key_all);

            //V変更のあったキーを加える
            string[] chankeys = GENERIC.STRING.dickeyTOlist(chan).ToArray();
            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    int i = chan_chankeyTOkey(chankeys[j], int.MinValue);
                    if (i == int.MinValue) continue;

                    key_all.Add(i);
                }
                catch { }
            }
            key_all = GENERIC.INTEGER.distinct(key_all);

            //V削除指令のあったキーを削除
            for (int j = 0; j <= del.Count - 1; j++)
            {
                try
                {
                    if (key_all.Contains(del[j])) key_all.Remove(del[j]);
                }
                catch { }
            }
            key_all = GENERIC.INTEGER.distinct(key_all);


            return key_all.ToArray();

        }
        /// <summary>
        /// Parsed headers except the key column, then the titles of edits whose key is not deleted,
        /// with duplicates removed.
        /// </summary>
        public string[] titles()
        {

            List<string> title_all = new List<string>();

            //V何もしてないタイトルを加える
            for (int j = 0; j <= bef[bef_titlerow].Length - 1; j++)
            {
                try
                {
                    if (j == bef_keycolumn) continue;
                    title_all.Add(bef[bef_titlerow][j]);
                }
                catch { }
            }

            //V変更のあったタイトルを加える
            string[] chankeys = GENERIC.STRING.dickeyTOlist(chan).ToArray();
            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    int i = chan_chankeyTOkey(chankeys[j], int.MinValue);
                    string t = chan_chankeyTOtitle(chankeys[j]);

                    if (i == int.MinValue) continue;
                    if (del.Contains(i)) continue;
                    title_all.Add(t);
                }
                catch { }
            }

            return GENERIC.STRING.distinct(title_all).ToArray();
        }

        /// <summary>
        /// Parsed cells come first, then edits for the same title overwrite them. Deleted keys are
        /// skipped in both passes. If the title has no parsed column, only edited values are
        /// returned.
        /// </summary>
        public Dictionary<int, string> dic_keyTOstring(string HStitle)
        {
            Dictionary<int, string> dicsi = new Dictionary<int, string>();

            //Vtitleを含む列を探し、キー列同士を連結。何もしてないキーはそのまま加える
            int tc = bef_titleTOcolumn(HStitle, int.MinValue);
            // The condition also covers a null bef and a missing column, so the loop ends at once
            // instead of throwing.
            for (int j = bef_startrow; (bef != null && j <= bef.Length - 1 && tc != int.MinValue); j++)
            {
                try
                {
                    int i = GENERIC.INTEGER.strTOint(bef[j][bef_keycolumn], int.MinValue);
                    if (i == int.MinValue) continue;
                    if (del.Contains(i)) continue;

                    dicsi[i] = bef[j][tc];
                }
                catch { }
            }


            string[] chankeys = GENERIC.STRING.dickeyTOlist(chan).ToArray();
            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    int i = chan_chankeyTOkey(chankeys[j], int.MinValue);
                    string t = chan_chankeyTOtitle(chankeys[j]);
                    if (del.Contains(i)) continue;
                    if (t.Equals(HStitle) == false) continue;

                    dicsi[i] = chan[chankeys[j]];
                }
                catch { }
            }

            return dicsi;


        }


        /// <summary>
        /// Works on csvtext, not on bef. It drops deleted rows, appends missing titles and rows,
        /// writes the edits and re-encodes every cell, and it returns err when the result could not
        /// be split back.
        /// </summary>
        public string save(string csvtext, string err)
        {
            string[][] textkun = function.textTOjagarr(csvtext, bef_rowkugiri, bef_columnkugiri, bef_outstring, bef_outstring2);

            //V削除指令があった所を削除したView
            List<string[]> rowkun = new List<string[]>();
            for (int j = 0; j <= textkun.Length - 1; j++)
            {
                // Rows before bef_startrow, such as the title row, are always kept.
                if (bef_startrow <= j)
                {
                    //row指定以上はキーマスクを取得

                    if (textkun[j] == null) continue;

                    // A row too short to have a key cell counts as keyless instead of throwing.
                    int i = textkun[j].Length <= bef_keycolumn ? int.MinValue : GENERIC.INTEGER.strTOint(textkun[j][bef_keycolumn], int.MinValue);
                    if (textkun[j] != null && (i == int.MinValue || del.Contains(i) == false))
                    {
                        //Vキーでないことが明確なデータか削除対象でないならどんどん行追加
                        rowkun.Add(textkun[j]);
                    }
                }
                else
                {
                    //row指定し終えるまではタイトルを取得

                    //無条件で行追加
                    rowkun.Add(textkun[j]);
                }
            }

            //Vtitles取得
            List<string> bef_titles = GENERIC.STRING.arrTOlist(rowkun[bef_titlerow]);

            //VViewのタイトルがないのなら加える
            //タイトル配列の長さを変え、new stringにする
            List<string> l_chantitles = new List<string>();
            string[] chankeys = GENERIC.STRING.dickeyTOlist(chan).ToArray();
            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    string t = chan_chankeyTOtitle(chankeys[j]);
                    l_chantitles.Add(t);
                }
                catch { }
            }
            l_chantitles = GENERIC.STRING.distinct(l_chantitles);
            // New titles go on the end of the title row; empty titles and titles already there are
            // skipped. Other rows widen only when a cell is written.
            for (int j = 0; j <= l_chantitles.Count - 1; j++)
            {
                if (l_chantitles[j] == null || l_chantitles[j].Length == 0) continue;
                if (bef_titles.Contains(l_chantitles[j])) continue;
                string[] newTitle = rowkun[bef_titlerow];
                Array.Resize(ref newTitle, newTitle.Length + 1);
                newTitle[newTitle.Length - 1] = l_chantitles[j];
                rowkun[bef_titlerow] = newTitle;
            }



            //V無条件にどんどんKeyにして生成（１個重複してたら上の行のが優先）
            //リストViewのキーで存在しなかったKeyなら、新行Keyで生成

            List<int> l_chankeys = new List<int>();
            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    int i = chan_chankeyTOkey(chankeys[j], int.MinValue);
                    if (i == int.MinValue || del.Contains(i)) continue;
                    l_chankeys.Add(i);
                }
                catch { }
            }
            l_chankeys = GENERIC.INTEGER.distinct(l_chankeys);

            List<int> l_banckeys = new List<int>();
            // An edited key already present in the kept rows reuses its row instead of getting a
            // new one.
            for (int j = bef_startrow; j <= rowkun.Count - 1; j++)
            {
                try
                {
                    int i = GENERIC.INTEGER.strTOint(rowkun[j][bef_keycolumn], int.MinValue);
                    if (i == int.MinValue) continue;
                    l_banckeys.Add(i);
                }
                catch { }
            }
            for (int j = 0; j <= l_chankeys.Count - 1; j++)
            {
                try
                {
                    if (l_banckeys.Contains(l_chankeys[j])) continue;
                    // A new row is as wide as the title row and carries only the key. Its other
                    // cells stay null until an edit fills them or encoding turns them into "".
                    string[] rowks = new string[rowkun[bef_titlerow].Length];
                    rowks[bef_keycolumn] = "" + l_chankeys[j];
                    rowkun.Add(rowks);
                }
                catch { }
            }
            //無条件どんどんセル生成

            for (int j = 0; j <= chankeys.Length - 1; j++)
            {
                try
                {
                    int v_key = chan_chankeyTOkey(chankeys[j], int.MinValue);
                    if (del.Contains(v_key)) continue;
                    string v_title = chan_chankeyTOtitle(chankeys[j]);

                    int v_row = int.MinValue;
                    // The first matching row wins, as in item.
                    for (int j_key = bef_startrow; j_key <= rowkun.Count - 1; j_key++)
                    {
                        if (rowkun[j_key].Length > bef_keycolumn && GENERIC.INTEGER.strTOint(rowkun[j_key][bef_keycolumn], int.MinValue) == v_key)
                        {
                            v_row = j_key;
                            break;
                        }

                    }

                    int v_column = int.MinValue;
                    for (int j_title = 0; j_title <= rowkun[bef_titlerow].Length - 1; j_title++)
                    {
                        if (j_title == bef_keycolumn) continue;
                        if (rowkun[bef_titlerow][j_title].Equals(v_title))
                        {
                            v_column = j_title;
                            break;
                        }
                    }

                    // Grows a short row so that v_column becomes a valid index. If no row or
                    // column matched, the int.MinValue sentinel makes the indexing throw, and the
                    // catch skips that edit.
                    if (rowkun[v_row].Length <= v_column + 1)
                    {
                        string[] s_resize = rowkun[v_row];
                        Array.Resize(ref s_resize, v_column + 1);
                        rowkun[v_row] = s_resize;
                    }
                    rowkun[v_row][v_column] = chan[chankeys[j]];

     

                }
                catch { }
            }

            //V生成した段階のrowkunを過不足無く文字列化
            for (int j = 0; j <= rowkun.Count - 1; j++)
            {
                for (int k = 0; k <= rowkun[j].Length - 1; k++)
                {
                    rowkun[j][k] = function.intextConvert(true, rowkun[j][k] ?? "", bef_outstring, bef_outstring2, bef_rowkugiri, bef_columnkugiri);
                }
            }

            //V区切りが入っていたら保存しない
            string[] ss_rowkun = new string[rowkun.Count];
            for (int j = 0; j <= ss_rowkun.Length - 1; j++)
            {
                ss_rowkun[j] = string.Join("", rowkun[j]);
            }
            // Cells are joined with nothing between them. A separator that is still present after
            // encoding, including one formed across two neighbouring cells, makes the save return
            // err instead of text that would split differently.
            string sr = string.Join("", ss_rowkun);
            if (sr.IndexOf(bef_rowkugiri) != -1 || sr.IndexOf(bef_columnkugiri) != -1)
            {
                return err;
            }


            //V生成した段階のrowkunを保存
            string[] ss = new string[rowkun.Count];
            for (int j = 0; j <= ss.Length - 1; j++)
            {
                ss[j] = string.Join(bef_columnkugiri, rowkun[j]);
            }
            string value = string.Join(bef_rowkugiri, ss);


            return value;
        }
        static class function
        {

            /// <summary>
            /// Splits into rows and cells first, then decodes each non-empty cell. That order keeps
            /// an escaped separator from splitting a cell.
            /// </summary>
            public static string[][] textTOjagarr(string HStext, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
            {
                //strkun[j][k]は、k列表すので、横へ足される

                string[] strs;
                string[][] strss;
                {
                    // A multi-char separator is swapped for one char from notHASstring so that
                    // Split(char) can be used. The split is correct only if that char does not
                    // already occur in the text.
                    char chikangomi = GENERIC.STRING.notHASstring(HStext);
                    strs = HStext.Replace(rowkugiri, chikangomi.ToString()).Split(chikangomi);
                    strss = new string[strs.Length][];
                }

                for (int j = 0; j <= strs.Length - 1; j++)
                {
                    try
                    {
                        //行を列区切りで分ける
                        char ck = GENERIC.STRING.notHASstring(strs[j]);
                        string text = strs[j];

                        {

                            try
                            {
                                text = text.Replace(columnkugiri, ck.ToString());
                                // A row whose split throws stays null in strss, and the catch in
                                // the decoding loop below skips it.
                                strss[j] = text.Split(ck);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }


                //out置換
                for (int j = 0; j <= strss.Length - 1; j++)
                {
                    int k = 0;
                    try
                    {
                        for (; k <= strss[j].Length - 1; k++)
                        {
                            string text = strss[j][k];
                            try
                            {
                                if (text != null && text.Length != 0)
                                {
                                    text = function.intextConvert(false, text, outkugiri, outkugiri2, rowkugiri, columnkugiri);
                                    strss[j][k] = text;
                                }

                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return strss;
            }

            /// <summary>
            /// When arrstringTOcsvstring is true, each separator in HStext becomes OUTKUGIRI + its
            /// hex + OUTKUGIRI; when false, this is reversed. With OUTKUGIRI "$", OUTKUGIRI2 "_"
            /// and column separator ",", "a,b" becomes "a$2c$b" and back again.
            /// </summary>
            public static string intextConvert(bool arrstringTOcsvstring, string HStext, string OUTKUGIRI, string OUTKUGIRI2, string ROWKUGIRI, string COLUMNKUGIRI)
            {

                if (arrstringTOcsvstring)
                {
                    //csv変換

                    //outstring,rowkugiri,columnkugiriをoutstring テキスト置換

                    List<string> l_kugiri = new List<string>();

                    // OUTKUGIRI is escaped first, so the markers added by the later replacements
                    // are not escaped a second time.
                    l_kugiri.Add(OUTKUGIRI);
                    l_kugiri.Add(ROWKUGIRI);
                    l_kugiri.Add(COLUMNKUGIRI);
                    // The "\r\n" pair is replaced before lone "\r" and "\n". A pair becomes
                    // "$OUT1$", while stray chars become "$d$" and "$a$".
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
                            // Lowercase hex without padding, one entry per char. A separator ";;"
                            // gives "3b_3b" when OUTKUGIRI2 is "_".
                            hexs[k] = Convert.ToString(value2, 16);
                        }
                        string kugiri_change;
                        if (l_kugiri[j].Equals("\r\n"))
                        {
                            kugiri_change = "OUT1";
                        }
                        else
                        {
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
                        char outstring_gomi = GENERIC.STRING.notHASstring(HStext);
                        // After the split on OUTKUGIRI, odd indices are escaped pieces between two
                        // markers and even indices are plain text. A piece that does not parse as
                        // hex becomes "〓".
                        before = HStext.Replace(OUTKUGIRI, outstring_gomi.ToString()).Split(outstring_gomi);
                    }
                    for (int j = 0; j <= before.Length - 1; j++)
                    {
                        try
                        {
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
        }
    }
}
