using System.Globalization;
using JalreZa;
using Xunit;

// GENERIC.LANGUAGE.クMASTER is one static for the whole library: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalreZa.Tests
{
    /// <summary>Pins the culture (ja-JP: decimal point ".", "∞", language Japanese) before each test.</summary>
    public abstract class Pinned
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor resets all three culture
        /// settings before each one and undoes whatever an earlier test changed.
        /// </summary>
        protected Pinned()
        {
            CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
            CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
            GENERIC.LANGUAGE.クMASTER = new CultureInfo("ja-JP");
        }

        protected static textbag Bag(string text, int titlerow, int startrow, int keycolumn, string rowkugiri, string columnkugiri, string outkugiri, string outkugiri2)
        {
            var bag = new textbag();
            bag.set(text, titlerow, startrow, keycolumn, rowkugiri, columnkugiri, outkugiri, outkugiri2);
            return bag;
        }
    }
}
