/*
 * Reads food rows out of a textbag keyed by integer food codes and turns them into lookups: a
 * food's Japanese or English name, a food record, maps between names, codes and food-group names,
 * and a nutrient's lower or upper bound as text. The title constants, POINT, MINMAXKUGIRI and
 * GRAMME_ATARI are declared in the rest of the partial FOOD class. The jpTRUEenFALSE flag picks
 * the name column wherever it is taken. kindTOcode and eiyoTOminmax_Item catch exceptions,
 * skipping the row or returning err.
 */
namespace JalreZa
{
    public static partial class FOOD
    {

        /// <summary>
        /// Reads the Japanese or English name column for key, passing err to HSbag.item as its
        /// fallback value.
        /// </summary>
        public static string name(textbag HSbag, int key, bool jpTRUEenFALSE, string err)
        {
            if (jpTRUEenFALSE)
            {
                return HSbag.item(key, TITLE_NAME, err);
            }
            else
            {
                return HSbag.item(key, TITLE_NAMEenglish, err);
            }
        }

        /// <summary>
        /// Fills a food with note, group and name from the row, plus the GRAMME_ATARI and
        /// MINMAXKUGIRI constants. The group is read as a decimal with POINT as the decimal mark
        /// and cast to int, so "3.0" becomes 3, "3.7" truncates to 3, and an unreadable cell
        /// becomes int.MinValue.
        /// </summary>
        public static food item_food(textbag HSbag, int key, bool jpTRUEenFALSE)
        {
            food newdat = new food();
            newdat.bikou = HSbag.item(key, TITLE_BIKOU, "");
            newdat.foodgroup = (int)HSbag.item_decimal(key, TITLE_GROUP, POINT, int.MinValue);
            newdat.name = name(HSbag, key, jpTRUEenFALSE, "");
            newdat.grammeatari = GRAMME_ATARI;

            newdat.minmaxkugiri = MINMAXKUGIRI;

            string[] titles = HSbag.titles();

            return newdat;
        }

        // public 食品群 foodgroup foodgrouppをkeyで指定した際の材料群を示す名称の取得
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> kindTOcode(textbag HSbag, System.Collections.Generic.Dictionary<int, string> dic_foodkindintTOfoodkind)
        {
            // Groups row keys by food-group name: each row's group cell is parsed to an int and
            // looked up in dic_foodkindintTOfoodkind, and the key is appended to that name's list.
            // With rows 101 and 102 both in group "1" and a map {1: "A"}, the result is {"A":
            // [101, 102]}.
            System.Collections.Generic.Dictionary<int, string> dicINTEGERTOSTRING = HSbag.dic_keyTOstring(TITLE_GROUP);
            System.Collections.Generic.List<int> lis_keys = GENERIC.INTEGER.dickeyTOlist(dicINTEGERTOSTRING);
            System.Collections.Generic.Dictionary<int, string> dic_intindexTOfoodgroupname = dic_foodkindintTOfoodkind;

            System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> newdata = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>>();

            for (int i = 0; i <= lis_keys.Count - 1; i++)
            {
                try
                {
                    // A group cell that fails to parse becomes int.MinValue, and a number absent
                    // from the map throws on the lookup below. The empty catch then drops that
                    // row, so such rows appear in no list.
                    int index = GENERIC.INTEGER.strTOint(dicINTEGERTOSTRING[lis_keys[i]], int.MinValue);
                    string text = dic_intindexTOfoodgroupname[index];

                    // The list already stored for a name is reused, so later keys of the same
                    // group append to it, in lis_keys order.
                    System.Collections.Generic.List<int> lis_keyss = new System.Collections.Generic.List<int>();
                    if (newdata.ContainsKey(text))
                    {
                        lis_keyss = newdata[text];
                    }

                    lis_keyss.Add(lis_keys[i]);
                    newdata[text] = lis_keyss;
                }
                catch
                {
                }
            }

            return newdata;
        }

        /// <summary>
        /// Maps each name to its key by walking keys() in order. When two rows share a name,
        /// including rows whose name is empty, the later key overwrites the earlier one.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, int> nameTOcode(textbag HSbag, bool jpTRUEenFALSE)
        {
            System.Collections.Generic.Dictionary<string, int> dis = new System.Collections.Generic.Dictionary<string, int>();
            int[] keys = HSbag.keys();
            for (int i = 0; i <= keys.Length - 1; i++)
            {
                string foodname = name(HSbag, keys[i], jpTRUEenFALSE, "");
                dis[foodname] = keys[i];
            }

            return dis;
        }

        /// <summary>
        /// Returns HSbag's key-to-string map for the chosen name column.
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, string> codeTOname(textbag HSbag, bool jpTRUEenFALSE)
        {
            System.Collections.Generic.Dictionary<int, string> dis = new System.Collections.Generic.Dictionary<int, string>();

            if (jpTRUEenFALSE)
            {
                dis = HSbag.dic_keyTOstring(TITLE_NAME);
            }
            else
            {
                dis = HSbag.dic_keyTOstring(TITLE_NAMEenglish);
            }

            return dis;
        }

        /// <summary>
        /// Returns the lower or upper bound of one nutrient for a food as text. The column is found
        /// by the title name|unit, so a nutrient X with unit g reads column "X|g". The part before
        /// the first MINMAXKUGIRI is the min and the part after it is the max. Any exception
        /// returns err.
        /// </summary>
        public static string eiyoTOminmax_Item(textbag HSbag, int key, eiyo HSeiyo, bool minTRUEmaxFALSE, string err)
        {
            try
            {
                string HStitle = HSeiyo.name + "|" + HSeiyo.tani;
                string item = HSbag.item(key, HStitle, err);
                // A cell without the separator is repeated on both sides, so min and max come out
                // equal. The fallback err also passes through this path, so an err without the
                // separator comes back unchanged for both.
                if (item.IndexOf(MINMAXKUGIRI) == -1)
                {
                    item = item + MINMAXKUGIRI + item;
                }

                if (minTRUEmaxFALSE)
                {
                    item = item.Substring(0, item.IndexOf(MINMAXKUGIRI));
                }
                else
                {
                    item = item.Substring(item.IndexOf(MINMAXKUGIRI) + MINMAXKUGIRI.Length);
                }

                // 小数点位置を数値と同じ設定にする
                string LocalePoint = 3.141592653589793.ToString();
                // Formatting pi with the current culture puts the decimal mark right after the
                // leading 3, so this takes that single character, such as '.' or ','. Every POINT
                // in the item is then replaced with it.
                LocalePoint = LocalePoint.Substring(LocalePoint.IndexOf("3") + 1, 1);
                item = item.Replace(POINT, LocalePoint);

                return item;
            }
            catch
            {
            }
            return err;
        }

    }
}
