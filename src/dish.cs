/*
 * Holds one dish: text fields for name, short name, recipe, ingredients and note, plus a list of
 * contained items, each with an isdish flag, a code and min and max amounts. The items live in
 * four parallel lists indexed together. Every add, overwrite and remove touches all four, and the
 * index-based getters assume they stay aligned. The text getters never return null, and name and
 * ryaku return a placeholder when empty.
 */
using System.Collections.Generic;

namespace JalreZa
{
    public class dish
    {
        private string p_name;
        private string p_ryaku;
        private string p_recipe;
        private string p_zairyou;
        private string p_bikou;
        /// <summary>
        /// Entry i of each of these four lists describes the same contained item.
        /// </summary>
        private List<bool> p_infdsh_isdish;
        private List<int> p_infdsh_code;
        private List<double> p_infdsh_min;
        private List<double> p_infdsh_max;

        public dish()
        {
            p_infdsh_code = new List<int>();
            p_infdsh_isdish = new List<bool>();
            p_infdsh_max = new List<double>();
            p_infdsh_min = new List<double>();
        }

        public string zairyou
        {
            get
            {
                if (p_zairyou == null) return "";
                return p_zairyou;
            }
            set
            {
                p_zairyou = value;
            }
        }

        public string recipe
        {
            get
            {
                if (p_recipe == null) return "";
                return p_recipe;
            }
            set
            {
                p_recipe = value;
            }
        }

        public string bikou
        {
            get
            {
                if (p_bikou == null) return "";
                return p_bikou;
            }
            set
            {
                p_bikou = value;
            }
        }

        /// <summary>
        /// A null or empty name reads as the placeholder "（データなし）", and assigning that placeholder
        /// stores an empty string. So reading a name and writing it back never turns the
        /// placeholder into stored data.
        /// </summary>
        public string name
        {
            get
            {
                if ((p_name == null) || (p_name.Equals("")))
                {
                    return "（データなし）";
                }
                return p_name;
            }
            set
            {
                if ((value != null) && value.Equals("（データなし）"))
                {
                    value = "";
                }
                p_name = value;
            }
        }

        /// <summary>
        /// Follows the same placeholder rule as name, for the short name.
        /// </summary>
        public string ryaku
        {
            get
            {
                if ((p_ryaku == null) || (p_ryaku.Equals("")))
                {
                    return "（データなし）";
                }
                return p_ryaku;
            }
            set
            {
                if ((value != null) && value.Equals("（データなし）"))
                {
                    value = "";
                }
                p_ryaku = value;
            }
        }

        /// <summary>
        /// Removes entry index from all four lists so they stay aligned. An index outside
        /// 0..infoodCount()-1 throws ArgumentOutOfRangeException at the first RemoveAt, before any
        /// list has changed.
        /// </summary>
        public void remove_infood(int index)
        {
            p_infdsh_code.RemoveAt(index);
            p_infdsh_isdish.RemoveAt(index);
            p_infdsh_max.RemoveAt(index);
            p_infdsh_min.RemoveAt(index);
        }

        /// <summary>
        /// Appends one contained item to the end of all four lists. The null checks recreate any
        /// list that is null.
        /// </summary>
        public void add_infood(bool isdish, int code, double min, double max)
        {
            if (p_infdsh_isdish == null) p_infdsh_isdish = new List<bool>();
            if (p_infdsh_code == null) p_infdsh_code = new List<int>();
            if (p_infdsh_max == null) p_infdsh_max = new List<double>();
            if (p_infdsh_min == null) p_infdsh_min = new List<double>();

            p_infdsh_min.Add(min);
            p_infdsh_max.Add(max);
            p_infdsh_isdish.Add(isdish);
            p_infdsh_code.Add(code);
        }

        /// <summary>
        /// Overwrites the entry at index in all four lists rather than inserting, so index must
        /// already exist. An out-of-range index throws on the min list, before any list has
        /// changed.
        /// </summary>
        public void addindex_infood(bool isdish, int index, int code, double min, double max)
        {
            if (p_infdsh_isdish == null) p_infdsh_isdish = new List<bool>();
            if (p_infdsh_code == null) p_infdsh_code = new List<int>();
            if (p_infdsh_max == null) p_infdsh_max = new List<double>();
            if (p_infdsh_min == null) p_infdsh_min = new List<double>();

            p_infdsh_min[index] = min;
            p_infdsh_max[index] = max;
            p_infdsh_isdish[index] = isdish;
            p_infdsh_code[index] = code;
        }

        /// <summary>
        /// The count comes from the code list, which matches the other three while they stay
        /// aligned.
        /// </summary>
        public int infoodCount()
        {
            return p_infdsh_code.Count;
        }

        public bool indexTOisdish(int index)
        {
            return p_infdsh_isdish[index];
        }

        public int indexTOcode(int index)
        {
            return p_infdsh_code[index];
        }

        public double indexTOminmax(int index, bool minTRUEmaxFALSE)
        {
            if (minTRUEmaxFALSE)
            {
                return p_infdsh_min[index];
            }
            return p_infdsh_max[index];
        }

        /// <summary>
        /// ToArray returns a new array, so changing the result leaves the dish unchanged; the same
        /// holds for infood_minmax and infood_isdish.
        /// </summary>
        public int[] infood_code()
        {
            return p_infdsh_code.ToArray();
        }

        public double[] infood_minmax(bool minTRUEmaxFALSE)
        {
            if (minTRUEmaxFALSE)
            {
                return p_infdsh_min.ToArray();
            }
            else
            {
                return p_infdsh_max.ToArray();
            }
        }

        public bool[] infood_isdish()
        {
            return p_infdsh_isdish.ToArray();
        }
    }
}
