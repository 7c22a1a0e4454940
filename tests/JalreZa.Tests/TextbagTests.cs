/*
 * Pins textbag, the table store behind every lookup. set parses text into keyed rows using a title
 * row, start row, key column and separators, and item reads a cell by key and column title, with a
 * fallback. add and delete edit rows in memory, and save writes the current rows into the text it
 * is given, so edits survive a reload. Separator characters inside cells are stored in escaped
 * form and read back intact. textbag_20201011 is checked for the same edit, save and reload cycle
 * with a two-character column separator.
 */
using System.Collections.Generic;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class TextbagTests : Pinned
    {
        /// <summary>
        /// The third row stores a comma inside its name between "=" signs, and holds a two-value
        /// cell split by "_".
        /// </summary>
        const string CSV = "code,name,val\r\n1,apple,1.5\r\n2,banana,2\r\n3,a=2c=b,2.5_3.5";

        /// <summary>
        /// The title row is 0, data starts at row 1 and the key is column 0; rows are split by
        /// "\r\n", columns by ",", and "=" and "-" are the outer separators.
        /// </summary>
        static textbag Fruit() => Bag(CSV, 0, 1, 0, "\r\n", ",", "=", "-");

        [Fact]
        public void T1_load_and_read_cells()
        {
            var bag = Fruit();
            Assert.Equal("banana", bag.item(2, "name", "ERR"));
            // The escaped form reads back as ",".
            Assert.Equal("a,b", bag.item(3, "name", "ERR"));
            Assert.Equal("ERR", bag.item(9, "name", "ERR"));
            Assert.Equal("ERR", bag.item(1, "colour", "ERR"));
            // The "." argument is the decimal point used for parsing; a text cell gives the
            // fallback.
            Assert.Equal(1.5, bag.item_double(1, "val", ".", -1));
            Assert.Equal(-1, bag.item_double(1, "name", ".", -1));
            // The minmax readers split on "_": true takes the first value and false the second,
            // and a single value serves both sides.
            Assert.Equal(2.5, bag.item_double_minmax(3, "val", ".", "_", true, -1));
            Assert.Equal(3.5, bag.item_double_minmax(3, "val", ".", "_", false, -1));
            Assert.Equal(2, bag.item_double_minmax(2, "val", ".", "_", false, -1));
            Assert.Equal(1.5m, bag.item_decimal(1, "val", ".", -1m));
            Assert.Equal(3.5m, bag.item_decimal_minmax(3, "val", ".", "_", false, -1m));
            Assert.Equal(new[] { 1, 2, 3 }, bag.keys());
            // titles leaves out the key column.
            Assert.Equal(new[] { "name", "val" }, bag.titles());
            Assert.Equal(new Dictionary<int, string> { [1] = "apple", [2] = "banana", [3] = "a,b" }, bag.dic_keyTOstring("name"));
            // Row 3 is skipped because its cell is not a single number.
            Assert.Equal(new Dictionary<int, double> { [1] = 1.5, [2] = 2 }, bag.dic_keyTOdouble("val", ".", null));
        }

        [Fact]
        public void T2_edit_in_memory()
        {
            var bag = Fruit();
            // Repeated add on the same key and column overwrites the cell, so it ends up holding
            // the last write.
            for (int i = 0; i < 200; i++)
            {
                bag.add(4, "name", "v" + i);
                Assert.Equal("v" + i, bag.item(4, "name", "ERR"));
            }
            bag.add(1, "name", "over");
            // Adding an unknown column appends its title at the end, and an unknown key adds a
            // row.
            bag.add(1, "colour", "red");
            bag.add(5, "colour", "green");
            Assert.Equal("over", bag.item(1, "name", "ERR"));
            Assert.Equal("1.5", bag.item(1, "val", "ERR"));
            Assert.Equal(new[] { "name", "val", "colour" }, bag.titles());
            Assert.Equal("v199", bag.dic_keyTOstring("name")[4]);

            // Delete removes the row from keys and lookups but keeps every column title, even one
            // that only the deleted row used.
            bag.delete(2);
            bag.delete(5);
            Assert.Equal(new[] { 1, 3, 4 }, bag.keys());
            Assert.Equal("ERR", bag.item(2, "name", "ERR"));
            Assert.False(bag.dic_keyTOstring("name").ContainsKey(2));
            Assert.Equal(new[] { "name", "val", "colour" }, bag.titles());

            // A deleted key can be added again.
            bag.add(2, "name", "back");
            Assert.Equal("back", bag.item(2, "name", "ERR"));
        }

        [Fact]
        public void T3_save_and_load_again()
        {
            var bag = Fruit();
            bag.add(4, "name", "x,=y\r\nz");
            bag.add(6, "name", "six");
            bag.delete(6);
            bag.add(1, "val", "9");
            bag.delete(1);
            // Deleted rows are left out of the saved text, even rows that were added or edited
            // before being deleted.
            string text = bag.save(CSV, "ERR");
            Assert.DoesNotContain("six", text);
            Assert.DoesNotContain("apple", text);

            var again = Fruit();
            // set on an existing bag replaces its content.
            again.set(text, 0, 1, 0, "\r\n", ",", "=", "-");
            Assert.Equal(new[] { 2, 3, 4 }, again.keys());
            // A comma, "=" and a line break inside a cell all survive save and load.
            Assert.Equal("x,=y\r\nz", again.item(4, "name", "ERR"));
            Assert.Equal("a,b", again.item(3, "name", "ERR"));
            Assert.Equal("2", again.item(2, "val", "ERR"));

            // key in the second column, text ending with a row separator
            const string KEYSECOND = "name,code\r\napple,1\r\n";
            // Key column 1: here the key sits in the second column.
            var second = Bag(KEYSECOND, 0, 1, 1, "\r\n", ",", "=", "-");
            second.add(2, "name", "pear");
            // Saving into text that ends with a row separator still yields a loadable table with
            // both rows.
            var back = Bag(second.save(KEYSECOND, "ERR"), 0, 1, 1, "\r\n", ",", "=", "-");
            Assert.Equal("pear", back.item(2, "name", "ERR"));
            Assert.Equal("apple", back.item(1, "name", "ERR"));
        }

        [Fact]
        public void T3_older_copy_saves_and_loads_again()
        {
            const string OLD = "name||code\r\napple||1\r\nbanana||2\r\n";
            var old = new textbag_20201011();
            old.set(OLD, 0, 1, 1, "\r\n", "||", "=", "-");
            // A cell containing the column separator, and a new column on a new key.
            old.add(3, "name", "a||b");
            old.add(4, "colour", "red");
            old.delete(2);
            string text = old.save(OLD, "ERR");
            Assert.DoesNotContain("banana", text);

            var again = new textbag_20201011();
            again.set(text, 0, 1, 1, "\r\n", "||", "=", "-");
            // After deleting 2 the keys are 1, 3 and 4, and both the cell with "||" and the new
            // column come back.
            Assert.Equal(new[] { 1, 3, 4 }, again.keys());
            Assert.Equal("apple", again.item(1, "name", "ERR"));
            Assert.Equal("a||b", again.item(3, "name", "ERR"));
            Assert.Equal("red", again.item(4, "colour", "ERR"));
        }
    }
}
