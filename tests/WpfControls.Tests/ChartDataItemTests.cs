/*
 * Tests ChartDataItem on single DataRows. They check which named columns feed Text, Value, Typ and
 * TooltipText, that absent columns give empty strings, how long category names are shortened, and
 * how two value columns fill two value and title pairs. Each row comes from the Row helper.
 */
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace WpfControls.Tests
{
    public class ChartDataItemTests
    {
        /// <summary>
        /// Arguments alternate column name and value, so their count must be even. Each pair adds
        /// one string column to a fresh table and fills it in a row that is never added to the
        /// table.
        /// </summary>
        private static DataRow Row(params string[] aColumnsAndValues)
        {
            var mTable = new DataTable();
            var mRow = mTable.NewRow();
            for (int i = 0; i < aColumnsAndValues.Length; i += 2)
            {
                mTable.Columns.Add(aColumnsAndValues[i], typeof(string));
                mRow[aColumnsAndValues[i]] = aColumnsAndValues[i + 1];
            }
            return mRow;
        }

        [Fact]
        public void TakesTextValueTypAndTooltipFromTheNamedColumns()
        {
            // TooltipText is expected to repeat the text column's value, here "Nord".
            var mItem = new ChartDataItem(Row("name", "Nord", "menge", "12", "art", "Gas"), "name", "menge", "art");

            Assert.Equal(new[] { "Nord", "12", "Gas", "Nord" }, new[] { mItem.Text, mItem.Value, mItem.Typ, mItem.TooltipText });
        }

        [Fact]
        public void MissingValueAndTypColumnsGiveEmptyStrings()
        {
            var mItem = new ChartDataItem(Row("text", "Nord"));

            Assert.Equal(string.Empty, mItem.Value);
            Assert.Equal(string.Empty, mItem.Typ);
        }

        [Theory]
        [InlineData("A very long category name (7)", "A very long cate...(7)")]
        [InlineData("Short name (7)", "Short name (7)")]
        public void ShortNameCutsOnlyLongCategoriesAndTooltipKeepsFullText(string aText, string aExpected)
        {
            // The long text is expected as its first 16 characters, "A very long cate", then "..."
            // and "(7)". "Short name (7)" is expected unchanged, and TooltipText keeps the full
            // text in both cases.
            var mItem = new ChartDataItem(Row("text", aText, "value", "3", "typ", "Gas", "SCHLUESSEL_NR", "7"), aUseShortName: true);

            Assert.Equal(aExpected, mItem.Text);
            Assert.Equal(aText, mItem.TooltipText);
        }

        [Fact]
        public void TwoValueColumnsFillValueTitleAndValue2Title2()
        {
            var mColumns = new Dictionary<string, string> { { "plan", "Plan" }, { "ist", "Ist" } };

            // The first dictionary entry is expected in Value and Title, and the second in Value2
            // and Title2.
            var mItem = new ChartDataItem(Row("text", "Nord", "plan", "10", "ist", "8"), "text", mColumns);

            Assert.Equal(new[] { "10", "Plan", "8", "Ist" }, new[] { mItem.Value, mItem.Title, mItem.Value2, mItem.Title2 });
        }
    }
}
