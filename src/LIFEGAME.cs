/*
 * Builds and reads a small comma-separated table of Game of Life starting shapes. DEFAULT produces
 * the table's text: one row per shape, with a two-digit key, a Japanese name, an English name and
 * a pattern cell. NameArr and NameToPattern read such a table back through a textbag, looking up
 * cells by row key and by the header text of the title row. Patterns store grid rows as strings of
 * 0 and 1 joined by the letter a, and NameToPattern turns the chosen pattern into a jagged bool
 * grid.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class LIFEGAME
    {
        public const string FOLDER = "LIFEGAME";
        public const string FILE = "LIFEGAME.csv";
        public const string BACKUP_FOLDER = "Backup";
        public const string BACKUP_FILE = "LIFEGAME.csv";

        /// <summary>
        /// Table layout: row 0 holds the column titles, data starts at row 1, and column 0 holds
        /// the numeric key; rows are split by CRLF and cells by commas.
        /// </summary>
        public const int TITLEROW = 0;
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";

        public const string OUTKUGIRI = "=";

        public const string OUTKUGIRI2 = "-";




        /// <summary>
        /// These header texts are passed as the column argument when reading cells, so they must
        /// match the title row that DEFAULT writes.
        /// </summary>
        private const string TITLE_NAME= "物体名";
        private const string TITLE_NAME_en = "物体名（英字）";
        private const string TITLE_PATTERN = "パターン";
        /// <summary>
        /// Pattern characters: 1 is a live cell, 0 a dead one, and a ends a grid row, so
        /// "010a001a111" is a three-by-three grid.
        /// </summary>
        private const string PATTERN_TRUE = "1";
        private const string PATTERN_FALSE = "0";
        private const string PATTERN_RETURN = "a";






        public static string DEFAULT()
        {
            List<string> a = new List<string>();
            // The title row starts with an empty cell so that its three titles sit over columns 1
            // to 3, leaving column 0 for the key.
            a.Add(COLUMNKUGIRI + TITLE_NAME + COLUMNKUGIRI + TITLE_NAME_en + COLUMNKUGIRI + TITLE_PATTERN);
            a.Add("01" + COLUMNKUGIRI + "ブロック" + COLUMNKUGIRI + "block" + COLUMNKUGIRI + "11" + PATTERN_RETURN + "11");
            a.Add("02" + COLUMNKUGIRI + "タブ（桶）" + COLUMNKUGIRI + "tub" + COLUMNKUGIRI + "010" + PATTERN_RETURN + "101" + PATTERN_RETURN + "010");
            a.Add("03" + COLUMNKUGIRI + "ボート" + COLUMNKUGIRI + "boat" + COLUMNKUGIRI + "110" + PATTERN_RETURN + "101" + PATTERN_RETURN + "010");
            a.Add("04" + COLUMNKUGIRI + "ブリンカー" + COLUMNKUGIRI + "blinker" + COLUMNKUGIRI + "111");
            a.Add("05" + COLUMNKUGIRI + "信号灯" + COLUMNKUGIRI + "traffic light" + COLUMNKUGIRI + "0011100" + PATTERN_RETURN + "0000000" + PATTERN_RETURN + "1000001" + PATTERN_RETURN + "1000001" + PATTERN_RETURN + "1000001" + PATTERN_RETURN + "0000000" + PATTERN_RETURN + "0011100");
            a.Add("06" + COLUMNKUGIRI + "ヒキガエル" + COLUMNKUGIRI + "toad" + COLUMNKUGIRI + "001110" + PATTERN_RETURN + "011100");
            a.Add("07" + COLUMNKUGIRI + "グライダー" + COLUMNKUGIRI + "glider" + COLUMNKUGIRI + "010" + PATTERN_RETURN + "001" + PATTERN_RETURN + "111");
            a.Add("08" + COLUMNKUGIRI + "どんぐり" + COLUMNKUGIRI + "acorn" + COLUMNKUGIRI + "001000000" + PATTERN_RETURN + "000010000" + PATTERN_RETURN + "011001110");
            // Rows are joined with CRLF, with no trailing separator after the last row.
            return string.Join(ROWKUGIRI, a.ToArray());
        }

        /// <summary>
        /// Returns one name per key, in the order keys() gives them: Japanese when jaTRUEenFALSE is
        /// true, English otherwise. Any exception makes the whole call return err rather than a
        /// partial array.
        /// </summary>
        public static string[] NameArr(textbag HSobj, bool jaTRUEenFALSE, string[] err)
        {
            try
            {
                int[] keys = HSobj.keys();
                string[] names = new string[keys.Length];
                for (int q1 = 0; q1 <= keys.Length - 1; q1 = q1 + 1)
                {
                    names[q1] = HSobj.item(keys[q1], LIFEGAME.TITLE_NAME, "");
                    if (jaTRUEenFALSE == false)
                    {
                        // English mode reads the Japanese name first and then overwrites it here.
                        names[q1] = HSobj.item(keys[q1], LIFEGAME.TITLE_NAME_en, "");
                    }
                }
                return names;
            }
            catch
            {
                return err;
            }
        }
        /// <summary>
        /// Finds the first row whose name in the chosen language equals HSname exactly, then parses
        /// that row's pattern; if no row matches, err is returned.
        /// </summary>
        public static bool[][] NameToPattern(textbag HSobj, string HSname, bool jaTRUEenFALSE, bool[][] err)
        {
            int key = int.MinValue;
            int[] keys = HSobj.keys();
            for (int q1 = 0; q1 <= keys.Length - 1; q1 = q1 + 1)
            {
                // A row whose lookup throws is skipped, so one bad row does not stop the search.
                try
                {
                    string name = HSobj.item(keys[q1], LIFEGAME.TITLE_NAME, "");
                    if (jaTRUEenFALSE == false)
                    {
                        name = HSobj.item(keys[q1], LIFEGAME.TITLE_NAME_en, "");
                    }
                    if (name.Equals(HSname))
                    {
                        key = keys[q1];
                        break;
                    }
                }
                catch
                {
                }
            }
            // int.MinValue is the marker for no matching row.
            if (key == int.MinValue) { return err; }
            string pattern = HSobj.item(key, LIFEGAME.TITLE_PATTERN, "");
            // For example, "11a11" splits into "11" and "11", giving a two-by-two grid of true; an
            // empty pattern splits into one empty string and yields a single empty row.
            string[] pattern_rows = pattern.Split(LIFEGAME.PATTERN_RETURN.ToCharArray());
            bool[][] result = new bool[pattern_rows.Length][];
            for (int q1 = 0; q1 <= pattern_rows.Length - 1; q1 = q1 + 1)
            {
                try
                {
                    List<bool> cells = new List<bool>();
                    for (int q2 = 0; q2 <= pattern_rows[q1].Length - 1; q2 = q2 + 1)
                    {
                        try
                        {
                            string cell = pattern_rows[q1].Substring(q2, 1);
                            // Characters other than 0 and 1 are dropped with no placeholder, so
                            // some rows can come out shorter than others.
                            if (cell.Equals(LIFEGAME.PATTERN_FALSE))
                            {
                                cells.Add(false);
                            }
                            else if (cell.Equals(LIFEGAME.PATTERN_TRUE))
                            {
                                cells.Add(true);
                            }
                        }
                        catch
                        {
                        }
                    }
                    result[q1] = cells.ToArray();
                }
                catch
                {
                }
            }
            return result;
        }
    }
}
