namespace XamChartExample
{
    #region

    using System.Data;

    #endregion

    /// <summary>
    ///     The data set that Window1 reads Data.xml into: table Ausgabe1 with the string columns
    ///     text, value and typ.
    /// </summary>
    public class UKBarChartAusgabeDataSet : DataSet
    {
        public UKBarChartAusgabeDataSet()
        {
            this.DataSetName = "UKBarChartAusgabeDataSet";
            this.Ausgabe1 = this.Tables.Add("Ausgabe1");
            this.Ausgabe1.Columns.Add("text", typeof(string));
            this.Ausgabe1.Columns.Add("value", typeof(string));
            this.Ausgabe1.Columns.Add("typ", typeof(string));
        }

        public DataTable Ausgabe1 { get; private set; }
    }
}
