/*
 * Reads the shipped Data.xml into UKBarChartAusgabeDataSet and builds ChartDataItems from its
 * Ausgabe1 rows. It then checks, row by row and in order, that their text, value and typ match the
 * file's Ausgabe1 elements read directly with LINQ to XML.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using XamChartExample;
using Xunit;

namespace WpfControls.Tests
{
    public class ExampleDataTests
    {
        [Fact]
        public void ShippedDataBecomesChartItemsOfTheFile()
        {
            // Data.xml has to be copied beside the test assembly.
            var mFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.xml");
            var ds = new UKBarChartAusgabeDataSet();
            ds.ReadXml(mFile);
            ds.AcceptChanges();

            // As ChartsViewModel(ds.Ausgabe1, true, "text", "value", "typ", false) builds its items.
            var mItems = ds.Ausgabe1.AsEnumerable().Select(mRow => new ChartDataItem(mRow, "text", "value", "typ", false))
                .Select(mItem => new[] { mItem.Text, mItem.Value, mItem.Typ });
            var mRows = XDocument.Load(mFile).Root.Elements("Ausgabe1")
                .Select(mRow => new[] { (string)mRow.Element("text"), (string)mRow.Element("value"), (string)mRow.Element("typ") });

            // Without this check, an empty file would give two empty sequences and pass.
            Assert.NotEmpty(mRows);
            Assert.Equal(mRows, mItems);
        }
    }
}
