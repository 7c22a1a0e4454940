/*
 * Supplies a built-in sample table of seventeen dishes as CSV text, and helpers that read one
 * column of a loaded table back as arrays. DEFAULT builds a title row and one row per dish, with
 * commas between cells and CRLF between rows; FILENAME and FOLDERNAME name where that text is
 * kept. junban_arr walks the rows of a textbag in the order its keys() returns and collects one
 * column. junban_arrarr builds on it, splitting each ingredient cell into a string array.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    public static class DISH_SAMPLE
    {
        /// <summary>
        /// DEFAULT writes its title row from six of these titles, after an empty first cell that
        /// heads the row-number column.
        /// </summary>
        private const string T_DISHNAME = "料理名";
        /// <summary>
        /// An ingredients cell ends with its own delimiter character, and junban_arrarr splits the
        /// cell on that character; every sample row ends its list with a semicolon.
        /// </summary>
        private const string T_ZAIRYOU = "材料（末尾絵を区切り文字として配列変換）";
        private const string T_SOURCE = "出典";
        private const string T_KCAL = "エネルギー(kcal)";
        private const string T_PROTEIN = "たんぱく質(g)";
        private const string T_FAT = "脂質(g)";
        private const string T_CARBOHYDRATE = "炭水化物(g)";
        private const int TITLEROW = 0;
        private const int STARTROW = 1;
        private const int TITLECOLUMN = 0;
        /// <summary>
        /// Rows are separated by CRLF and cells by a comma, so a comma inside a value would shift
        /// every later cell of that row one column to the right.
        /// </summary>
        private const string ROWKUGIRI = "\r\n";
        private const string COLUMNKUGIRI = ",";

        public const string FILENAME = "DISH_SAMPLE.csv";
        public const string FOLDERNAME = "DISH_SAMPLE";

        /// <summary>
        /// The backup file name matches the main one, so the two are told apart only by their
        /// folders.
        /// </summary>
        public const string BACKUPFOLDERNAME = "BackUp";
        public const string BACKUPFILENAME = "DISH_SAMPLE.csv";
        /// <summary>
        /// Builds the sample CSV: the title row first, then each dish row with row number, name,
        /// semicolon-terminated ingredient list, energy, protein, fat and source, in the same order
        /// as the title row.
        /// </summary>
        public static string DEFAULT()
        {
            List<string> arr = new List<string>();
            string title = String.Join(COLUMNKUGIRI, new string[] { "", T_DISHNAME, T_ZAIRYOU, T_KCAL, T_PROTEIN, T_FAT, T_SOURCE });
            arr.Add(title);
            arr.Add("1"+COLUMNKUGIRI+"ごはん"+ COLUMNKUGIRI+"米;"+ COLUMNKUGIRI+"168"+ COLUMNKUGIRI+"2.5"+ COLUMNKUGIRI+"0.3"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("2"+COLUMNKUGIRI+"エビピラフ"+ COLUMNKUGIRI+"米;玉ねぎ;マッシュルーム;えび;"+ COLUMNKUGIRI+"475"+ COLUMNKUGIRI+"13.1"+ COLUMNKUGIRI+"9.2"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("3"+COLUMNKUGIRI+"親子丼"+ COLUMNKUGIRI+"ごはん;玉ねぎ;皮なし鶏むね肉;卵;"+ COLUMNKUGIRI+"511"+ COLUMNKUGIRI+"20.3"+ COLUMNKUGIRI+"6.4"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("4"+COLUMNKUGIRI+"天丼"+ COLUMNKUGIRI+"ごはん;えび;"+ COLUMNKUGIRI+"555"+ COLUMNKUGIRI+"16.1"+ COLUMNKUGIRI+"8.0"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("5"+COLUMNKUGIRI+"ビビンバ"+ COLUMNKUGIRI+"ごはん;ほうれん草;大根;ぜんまい;牛かた肉;卵;"+ COLUMNKUGIRI+"623"+ COLUMNKUGIRI+"22.3"+ COLUMNKUGIRI+"19.6"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("6"+COLUMNKUGIRI+"うな重"+ COLUMNKUGIRI+"ごはん;うなぎかば焼き;"+ COLUMNKUGIRI+"633"+ COLUMNKUGIRI+"24.6"+ COLUMNKUGIRI+"17.4"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("7"+COLUMNKUGIRI+"チキンライス"+ COLUMNKUGIRI+"ごはん;皮つき鶏もも肉;"+ COLUMNKUGIRI+"652"+ COLUMNKUGIRI+"14.1"+ COLUMNKUGIRI+"24.5"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("8"+COLUMNKUGIRI+"野菜スープ"+ COLUMNKUGIRI+"キャベツ;玉ねぎ;にんじん;さやえんどう;セロリ;"+ COLUMNKUGIRI+"24"+ COLUMNKUGIRI+"1.3"+ COLUMNKUGIRI+"0.1"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("9"+COLUMNKUGIRI+"切り干し大根の煮物"+ COLUMNKUGIRI+"切り干し大根;しいたけ;にんじん;"+ COLUMNKUGIRI+"115"+ COLUMNKUGIRI+"4.2"+ COLUMNKUGIRI+"2.0"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("10"+COLUMNKUGIRI+"キャベツの炒め物"+ COLUMNKUGIRI+"キャベツ;玉ねぎ;しいたけ;にんじん;ピーマン;"+ COLUMNKUGIRI+"213"+ COLUMNKUGIRI+"5.2"+ COLUMNKUGIRI+"17.3"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("11"+COLUMNKUGIRI+"きのこのバター炒め"+ COLUMNKUGIRI+"えのきだけ;しいたけ;しめじ;"+ COLUMNKUGIRI+"73"+ COLUMNKUGIRI+"2.0"+ COLUMNKUGIRI+"6.7"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("12"+COLUMNKUGIRI+"ロールキャベツ"+ COLUMNKUGIRI+"豚ひき肉;ベーコン;キャベツ;玉ねぎ;"+ COLUMNKUGIRI+"239"+ COLUMNKUGIRI+"15.8"+ COLUMNKUGIRI+"9.9"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("13"+COLUMNKUGIRI+"ギョーザ"+ COLUMNKUGIRI+"豚ひき肉;キャベツ;"+ COLUMNKUGIRI+"345"+ COLUMNKUGIRI+"14.7"+ COLUMNKUGIRI+"15.9"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("14"+COLUMNKUGIRI+"肉じゃが"+ COLUMNKUGIRI+"牛かた肉;じゃが芋;しらたき;玉ねぎ;"+ COLUMNKUGIRI+"352"+ COLUMNKUGIRI+"12.2"+ COLUMNKUGIRI+"18.3"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("15"+COLUMNKUGIRI+"ハンバーグ"+ COLUMNKUGIRI+"牛ひき肉;豚ひき肉;玉ねぎ;レタス;"+ COLUMNKUGIRI+"405"+ COLUMNKUGIRI+"23.1"+ COLUMNKUGIRI+"25.7"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("16"+COLUMNKUGIRI+"茶碗蒸し"+ COLUMNKUGIRI+"卵;鶏ささみ肉;かまぼこ;"+ COLUMNKUGIRI+"69"+ COLUMNKUGIRI+"7.3"+ COLUMNKUGIRI+"2.9"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            arr.Add("17"+COLUMNKUGIRI+"がんもどきの煮物"+ COLUMNKUGIRI+"がんもどき;大根;にんじん;春菊;"+ COLUMNKUGIRI+"176"+ COLUMNKUGIRI+"10.4"+ COLUMNKUGIRI+"10.8"+ COLUMNKUGIRI+"第１出版『「食事バランスガイド」を活用した栄養教育、食育実践マニュアル」石川秀次2006 p136-143");
            // Joining with CRLF leaves no line break after the last row.
            return String.Join(ROWKUGIRI, arr.ToArray());
        }


        /// <summary>
        /// Returns one cell per row for the column named title, in the order obj.keys() gives the
        /// row keys. The result always has one entry per key, and each cell is requested with an
        /// empty-string fallback.
        /// </summary>
        public static string[] junban_arr(textbag obj, string title)
        {
            int[] keys = obj.keys();
            string[] retsu = new string[keys.Length];
            for (int i = 0; i <= retsu.Length - 1; i++)
            {
                retsu[i] = obj.item(keys[i], title, "");
            }

            return retsu;
        }

        /// <summary>
        /// Splits each cell of the column into items, using the cell's last character as the
        /// delimiter. For "a;b;", the last ';' is cut off, leaving "a;b", which splits into ["a",
        /// "b"]; "a;" gives ["a"].
        /// </summary>
        public static string[][] junban_arrarr(textbag obj, string title)
        {
            string[] arr = junban_arr(obj, title);
            string[][] arrarr = new string[arr.Length][];
            for (int i = 0; i <= arr.Length - 1; i++)
            {
                // An empty cell has no last character, so it maps to an empty array instead of
                // reaching Substring with a length of -1.
                if (arr[i].Length == 0) { arrarr[i] = new string[0]; continue; }
                string removeendtext = arr[i].Substring(0, arr[i].Length - 1);
                string endkugiri = arr[i].Substring(arr[i].Length - 1);
                // A cell without a trailing delimiter has its own last character used as the
                // separator, so "ab" splits to ["a"]; a lone ";" gives one empty item.
                string[] temparr2 = removeendtext.Split(endkugiri.ToCharArray());
                arrarr[i] = temparr2;
            }
            return arrarr;
        }
    }
}
