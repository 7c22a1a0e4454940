/*
 * Tests the food, food-group, nutrient-symbol, dish and sample-dish tables by loading each one
 * through the Pinned base's Bag helper and checking exact lookups against the default data. Food()
 * reads its table from a file under the test output folder, and the other tables come from in-code
 * DEFAULT text. The dish tests use WithSets, which appends dishes 207 and 208 through
 * DISH.add_dish on a ref textbag. All then turns every key of a bag into a dish, so that
 * fdshlistTOfoodlist can expand a dish into food amounts. Each fact builds its own bags, so the
 * facts share no table state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class FoodTests : Pinned
    {
        /// <summary>
        /// Reads FOOD.FILENAME from FOOD.FOLDERNAME under AppContext.BaseDirectory, so the data
        /// file has to be present in the test output folder or File.ReadAllText throws before any
        /// assertion runs.
        /// </summary>
        static textbag Food() => Bag(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, FOOD.FOLDERNAME, FOOD.FILENAME)), FOOD.TITLEROW, FOOD.STARTROW, FOOD.KEYCOLUMN, FOOD.ROWKUGIRI, FOOD.COLUMNKUGIRI, FOOD.OUTKUGIRI, FOOD.OUTKUGIRI2);
        static textbag Kind() => Bag(KINDofFOOD.DEFAULT, KINDofFOOD.TITLEROW, KINDofFOOD.STARTROW, KINDofFOOD.KEYCOLUMN, KINDofFOOD.ROWKUGIRI, KINDofFOOD.COLUMNKUGIRI, KINDofFOOD.OUTKUGIRI, KINDofFOOD.OUTKUGIRI2);
        static textbag Dishes() => Bag(DISH.DEFAULT(), DISH.TITLEROW, DISH.STARTROW, DISH.KEYCOLUMN, DISH.ROWKUGIRI, DISH.COLUMNKUGIRI, DISH.OUTKUGIRI, DISH.OUTKUGIRI2);
        /// <summary>
        /// Builds the name-and-unit pair used as a nutrient key; F8 shows that eiyo equality needs
        /// both fields, so a wrong unit here makes a lookup miss.
        /// </summary>
        static eiyo E(string name, string tani) => new eiyo { name = name, tani = tani };

        /// <summary>
        /// Builds an unsaved dish named セット from (isdish, code, min, max) tuples, kept in the given
        /// order; isdish true makes the code refer to another dish and false to a food, with min
        /// and max as the amount range.
        /// </summary>
        static dish Made(params (bool isdish, int code, double min, double max)[] parts)
        {
            var d = new dish { name = "セット" };
            foreach (var p in parts) d.add_infood(p.isdish, p.code, p.min, p.max);
            return d;
        }

        // adds dish 207 = {DISH102 x1, DISH142 x1..2, FOOD13025 50 g} and 208 = {DISH207 x2}
        static textbag WithSets()
        {
            var bag = Dishes();
            // int.MinValue makes add_dish assign a new code; the default dishes end at 206 (see
            // F6), so this one becomes 207. The next line and F5 depend on that number.
            Assert.True(DISH.add_dish(ref bag, int.MinValue, Made((true, 102, 1, 1), (true, 142, 1, 2), (false, 13025, 50, 50))));
            // Refers to the 207 created just above, so these two calls must stay in this order;
            // 208 then holds exactly two of 207.
            Assert.True(DISH.add_dish(ref bag, int.MinValue, Made((true, 207, 2, 2))));
            return bag;
        }

        /// <summary>
        /// Maps each key of the bag to its parsed dish so fdshlistTOfoodlist can look up nested
        /// dishes by code; the map is a snapshot and has to be rebuilt after the bag changes, as F7
        /// does.
        /// </summary>
        static Dictionary<int, dish> All(textbag bag) => bag.keys().ToDictionary(k => k, k => DISH.item_dish(bag, k, null));

        [Fact]
        public void F1_food_groups()
        {
            var kinds = Kind();
            // The default group table has 18 entries keyed by number, 6 being 野菜類, and kindTOint
            // maps 肉類 back to 11.
            Assert.Equal(18, KINDofFOOD.intTOkind(kinds).Count);
            Assert.Equal("野菜類", KINDofFOOD.intTOkind(kinds)[6]);
            Assert.Equal(11, KINDofFOOD.kindTOint(kinds, "肉類", -1));
            // A group name not in the table returns the caller's fallback, -1 here, rather than
            // throwing.
            Assert.Equal(-1, KINDofFOOD.kindTOint(kinds, "虫類", -1));
        }

        [Fact]
        public void F2_food_table()
        {
            var bag = Food();
            // true selects the Japanese name and false the English one, as the codeTOname(bag,
            // false) call on the next line shows for the same food 13025.
            Assert.Equal("ヨーグルト 全脂無糖", FOOD.name(bag, 13025, true, "ERR"));
            Assert.Equal("Yogurt whole plain", FOOD.codeTOname(bag, false)[13025]);
            Assert.Equal(6264, FOOD.nameTOcode(bag, true)["ブロッコリー 花序 ゆで"]);
            food broccoli = FOOD.item_food(bag, 6264, true);
            Assert.Equal(6, broccoli.foodgroup);
            Assert.Equal("茹でブロッコリー", broccoli.bikou);
            Assert.Equal(100, broccoli.grammeatari);
            // kindTOcode groups food codes under group names; in the test file only 6049 and 6264
            // fall under 野菜類, in that order.
            Assert.Equal(new List<int> { 6049, 6264 }, FOOD.kindTOcode(bag, KINDofFOOD.intTOkind(Kind()))["野菜類"]);
            // Nutrient cells are keyed by a column title written name|unit; a single stored value
            // such as 319 comes back as text for the min side.
            Assert.Equal("319", FOOD.eiyoTOminmax_Item(bag, 11186, E("エネルギー", "kcal"), true, "ERR"));
            // A cell written min_max is split at the underscore: true returns the part before it
            // (3.5) and false the part after it (4.2).
            bag.add(1088, "脂質|g", "3.5_4.2");
            Assert.Equal("3.5", FOOD.eiyoTOminmax_Item(bag, 1088, E("脂質", "g"), true, "ERR"));
            Assert.Equal("4.2", FOOD.eiyoTOminmax_Item(bag, 1088, E("脂質", "g"), false, "ERR"));
            // unknown food, nutrient or group
            Assert.Equal(int.MinValue, FOOD.item_food(bag, 99999, true).foodgroup);
            Assert.Equal("ERR", FOOD.eiyoTOminmax_Item(bag, 99999, E("エネルギー", "kcal"), true, "ERR"));
            // A nutrient column the food has no cell for also returns the caller's fallback.
            Assert.Equal("ERR", FOOD.eiyoTOminmax_Item(bag, 1088, E("糖質", "g"), true, "ERR"));
            // Group 19 is beyond the 18 known groups, so once 1088 is moved there it appears under
            // no group at all.
            bag.add(1088, "食品群", "19");
            Assert.DoesNotContain(1088, FOOD.kindTOcode(bag, KINDofFOOD.intTOkind(Kind())).SelectMany(k => k.Value));
        }

        [Fact]
        public void F3_food_table_symbols()
        {
            var bag = Bag(FOODSYMBOLCONVATION.DEFAULT, FOODSYMBOLCONVATION.TITLEROW, FOODSYMBOLCONVATION.STARTROW, FOODSYMBOLCONVATION.KEYCOLUMN, FOODSYMBOLCONVATION.ROWKUGIRI, FOODSYMBOLCONVATION.COLUMNKUGIRI, FOODSYMBOLCONVATION.OUTKUGIRI, FOODSYMBOLCONVATION.OUTKUGIRI2);
            var a = E("ビタミンＡ（レチノール当量）", "μg");
            // The value substituted for a symbol depends on the nutrient row: Tr for vitamin A
            // reads as 1, <0> as 0.1, and a plain 0 for vitamin B12 as 0.01.
            Assert.Equal(1, FOODSYMBOLCONVATION.stringTOdouble(bag, a, "Tr", -1));
            Assert.Equal(0.1, FOODSYMBOLCONVATION.stringTOdouble(bag, a, "<0>", -1));
            Assert.Equal(0.01, FOODSYMBOLCONVATION.stringTOdouble(bag, E("ビタミンＢ１２", "μg"), "0", -1));
            // A plain number passes through unchanged.
            Assert.Equal(12.5, FOODSYMBOLCONVATION.stringTOdouble(bag, a, "12.5", -1));
            // タンニン has a row (key 60, per the next assertion) but gives no value for Tr, so the
            // fallback -1 comes back.
            Assert.Equal(-1, FOODSYMBOLCONVATION.stringTOdouble(bag, E("タンニン", "g"), "Tr", -1));
            Assert.Equal("タンニン", bag.dic_keyTOstring(FOODSYMBOLCONVATION.T_EIYONAME)[60]);

            // The instance form loads the same default text through add; item takes an extra bool,
            // and with true the bracketed <Tr> yields 0.
            var symbols = new foodsymbolconvation();
            symbols.add(FOODSYMBOLCONVATION.DEFAULT);
            Assert.Equal(1, symbols.item(a, "Tr", false, -1));
            Assert.Equal(0, symbols.item(a, "<Tr>", true, -1));
            // A plain 0 for エネルギー becomes 0.1, and a plain 7 for vitamin A stays 7.
            Assert.Equal(0.1, symbols.item(E("エネルギー", "kcal"), "0", false, -1));
            Assert.Equal(7, symbols.item(a, "7", false, -1));
            // 鉛 has no row in the symbol table, so the fallback is returned.
            Assert.Equal(-1, symbols.item(E("鉛", "mg"), "Tr", false, -1));
        }

        [Fact]
        public void F4_read_dishes()
        {
            var bag = Dishes();
            // item_dish parses one row into a dish whose parallel lists hold the codes, the
            // dish-or-food flags and the amounts; rice 102 is the single food 1088 at 100.
            dish rice = DISH.item_dish(bag, 102, null);
            Assert.Equal("ご飯Ｓ", rice.name);
            Assert.Equal(new[] { 1088 }, rice.infood_code());
            Assert.Equal(new[] { false }, rice.infood_isdish());
            Assert.Equal(new[] { 100d }, rice.infood_minmax(true));
            Assert.Equal("ヨーグルト", DISH.codeTOname(bag)[206]);
            Assert.Equal(180, DISH.nameTOcode(bag)["トンカツ"]);
            // An unknown dish code yields an empty dish, not null.
            Assert.Equal(0, DISH.item_dish(bag, 999, null).infoodCount());

            // the older one-column form: a code among the dishes is a dish, any other a food
            bag.add(300, "食品成分", ";,102,1,1;,6264,80,80");
            // Each entry after a ; is an empty field, then the code, min and max separated by
            // commas; infood_code keeps the entries in the order they are written.
            dish old = DISH.item_dish(bag, 300, null);
            Assert.Equal(new[] { 102, 6264 }, old.infood_code());
            Assert.Equal(new[] { true, false }, old.infood_isdish());
        }

        [Fact]
        public void F5_add_overwrite_and_delete_a_dish()
        {
            var bag = Dishes();
            // With int.MinValue the next free code, 207, is taken.
            Assert.True(DISH.add_dish(ref bag, int.MinValue, Made((true, 102, 1, 1), (false, 13025, 50, 50))));
            dish added = DISH.item_dish(bag, 207, null);
            Assert.Equal("セット", added.name);
            Assert.Equal(new[] { 102, 13025 }, added.infood_code());
            Assert.Equal(new[] { true, false }, added.infood_isdish());

            // Adding under an existing code replaces the whole ingredient list: only 6049 is left,
            // and false reads its max of 60.
            Assert.True(DISH.add_dish(ref bag, 207, Made((false, 6049, 30, 60))));
            Assert.Equal(new[] { 6049 }, DISH.item_dish(bag, 207, null).infood_code());
            Assert.Equal(new[] { 60d }, DISH.item_dish(bag, 207, null).infood_minmax(false));

            // delete removes the row from keys() and from the name map alike.
            Assert.True(DISH.delete(ref bag, 207));
            Assert.DoesNotContain(207, bag.keys());
            Assert.False(DISH.codeTOname(bag).ContainsKey(207));
        }

        [Fact]
        public void F6_nested_dishes_and_levels()
        {
            var bag = WithSets();
            // dishINdish walks down from 208 one level per list: 208, then 207, then the dishes
            // 102 and 142 (food 13025 is not listed), and a final empty list because nothing below
            // them is a dish.
            List<List<int>> nest = DISH.dishINdish(bag, 208);
            Assert.Equal(new[] { new List<int> { 208 }, new List<int> { 207 }, new List<int> { 102, 142 }, new List<int>() }, nest);
            // dishLevel groups dish codes by nesting depth: the default dishes at level 0, 207 at
            // level 1 because it holds level-0 dishes, and 208 at level 2 because it holds 207.
            int[][] levels = DISH.dishLevel(bag);
            Assert.Equal(3, levels.Length);
            Assert.Equal(new[] { 102, 104, 105, 142, 144, 173, 174, 180, 206 }, levels[0]);
            Assert.Equal(new[] { 207 }, levels[1]);
            Assert.Equal(new[] { 208 }, levels[2]);

            // 207 and 208 inside each other: both end above every other dish
            Assert.True(DISH.add_dish(ref bag, 207, Made((true, 208, 1, 1))));
            // add_dish with 207 replaces its contents with 208 alone; OrderBy is used because the
            // order of the two codes in the last level is not fixed by the test.
            Assert.Equal(new[] { 207, 208 }, DISH.dishLevel(bag).Last().OrderBy(c => c));
        }

        [Fact]
        public void F7_dish_to_food_amounts()
        {
            var bag = WithSets();
            Dictionary<int, dish> all = All(bag);
            // Expanding 207: rice 102 brings 1088 at 100..100, dish 142 taken 1 to 2 times brings
            // 6264 at 80 each so 80..160, and 13025 is added directly at 50..50.
            var set = DISH.fdshlistTOfoodlist(all, all[207], null).ToDictionary(f => f.code);
            Assert.Equal(new[] { 1088, 6264, 13025 }, set.Keys.OrderBy(k => k));
            Assert.Equal((100d, 100d), (set[1088].min, set[1088].max));
            Assert.Equal((80d, 160d), (set[6264].min, set[6264].max));
            Assert.Equal((50d, 50d), (set[13025].min, set[13025].max));

            // 208 holds 207 twice, so every bound doubles: 6264 goes from 80..160 to 160..320, and
            // 13025 from 50 to 100.
            var twice = DISH.fdshlistTOfoodlist(all, all[208], null).ToDictionary(f => f.code);
            Assert.Equal((160d, 320d), (twice[6264].min, twice[6264].max));
            Assert.Equal((100d, 100d), (twice[13025].min, twice[13025].max));

            // a dish that holds itself through another
            bag.add(209, "食品成分（FDSH分類）", "Trueb");
            bag.add(209, "食品成分（番号）", "210b");
            bag.add(209, "食品成分（MIN）", "1b");
            bag.add(209, "食品成分（MAX）", "1b");
            bag.add(210, "食品成分（FDSH分類）", "Trueb");
            bag.add(210, "食品成分（番号）", "209b");
            bag.add(210, "食品成分（MIN）", "1b");
            bag.add(210, "食品成分（MAX）", "1b");
            // The map is rebuilt because All read the bag before 209 and 210 were added.
            all = All(bag);
            // The cycle makes fdshlistTOfoodlist return null instead of a list.
            Assert.Null(DISH.fdshlistTOfoodlist(all, all[209], null));

            // AinB works by name: add_teigi sets how much of a part one unit of a whole holds, and
            // add_calc asks for 1 to 2 units of イ. Since イ holds 2..3 of ア and ア holds 10..20 of
            // a, a runs from 1×2×10 = 20 to 2×3×20 = 120, and b at 1 per イ gives 1..2.
            var ab = new AinB();
            ab.add_teigi("ア", "a", 10, 20);
            ab.add_teigi("イ", "ア", 2, 3);
            ab.add_teigi("イ", "b", 1, 1);
            ab.add_calc("イ", 1, 2);
            var result = ab.calc(null).ToDictionary(n => n.name);
            Assert.Equal((20d, 120d), (result["a"].min, result["a"].max));
            Assert.Equal((1d, 2d), (result["b"].min, result["b"].max));
        }

        [Fact]
        public void F8_records_to_text_and_back()
        {
            // ToText and FromText round-trip a code/min/max record, and equality compares every
            // field, since changing only max from 160 to 161 breaks it.
            var record = new codeminmaxdbl { code = 6264, min = 80.5, max = 160 };
            var back = new codeminmaxdbl();
            back.FromText(record.ToText());
            Assert.Equal(record, back);
            Assert.NotEqual(record, new codeminmaxdbl { code = 6264, min = 80.5, max = 161 });

            var salt = new eiyo();
            // eiyo round-trips through its own text form; a name without its unit does not equal
            // the pair, while two blank eiyo are equal.
            salt.TextConvert_fromtext(E("食塩相当量", "g").TextConvert_totext());
            Assert.Equal(E("食塩相当量", "g"), salt);
            Assert.Equal("食塩相当量(g)", salt.nametani);
            Assert.False(new eiyo { name = "食塩相当量" }.Equals(salt));
            Assert.True(new eiyo().Equals(new eiyo()));

            // decimalstring keeps str and dec in step: reading dec parses str, setting dec to 3m
            // rewrites str as "3", and text that is not a number reads as 0.
            var money = new decimalstring { str = "12.50" };
            Assert.Equal(12.5m, money.dec);
            money.dec = 3m;
            Assert.Equal("3", money.str);
            Assert.Equal(0m, new decimalstring { str = "x" }.dec);
        }

        [Fact]
        public void F9_sample_dishes()
        {
            // The sample table is loaded with literal layout values in the same parameter order as
            // the other Bag calls: title row 0, data from row 1, key column 0, CRLF between rows
            // and commas between columns.
            var bag = Bag(DISH_SAMPLE.DEFAULT(), 0, 1, 0, "\r\n", ",", "=", "-");
            // junban_arr returns one column as an array in row order; there are 17 sample dishes,
            // so index 12 is the thirteenth row.
            string[] names = DISH_SAMPLE.junban_arr(bag, "料理名");
            Assert.Equal(17, names.Length);
            Assert.Equal("ギョーザ", names[12]);
            // junban_arrarr splits each cell into an array on its last character, as the column
            // title describes, giving one array per dish.
            Assert.Equal(new[] { "豚ひき肉", "キャベツ" }, DISH_SAMPLE.junban_arrarr(bag, "材料（末尾絵を区切り文字として配列変換）")[12]);
            Assert.Equal(new[] { "米" }, DISH_SAMPLE.junban_arrarr(bag, "材料（末尾絵を区切り文字として配列変換）")[0]);
            Assert.Equal("0.3", DISH_SAMPLE.junban_arr(bag, "脂質(g)")[0]);
            Assert.StartsWith("第１出版", DISH_SAMPLE.junban_arr(bag, "出典")[16]);
            // Adding row 18 with only a name creates index 17; its missing ingredient cell gives
            // an empty array rather than null or an exception.
            bag.add(18, "料理名", "白湯");
            Assert.Empty(DISH_SAMPLE.junban_arrarr(bag, "材料（末尾絵を区切り文字として配列変換）")[17]);
        }
    }
}
