namespace XamChartExample
{
    #region

    using System.Windows;

    using WpfControls;

    #endregion

    /// <summary>
    ///     Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1
    {
        /// <summary>
        /// Builds the chart data at construction: loads Data.xml into the typed dataset and hands
        /// table Ausgabe1 to the bar chart, taking label, value and category from columns text,
        /// value and typ.
        /// </summary>
        public Window1()
        {
            this.InitializeComponent();

            var ds = new UKBarChartAusgabeDataSet();
            ds.ReadXml("Data.xml");
            // Marks the loaded rows as unchanged so they hold no pending edits.
            ds.AcceptChanges();

            var viewmodel = new ChartsViewModel(ds.Ausgabe1, true, "text", "value", "typ", false);
            this.myBarChart.DataContext = viewmodel;
        }

        private void Window1_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.InitializeCharts();
        }

        /// <summary>
        ///     Passes the window's data context on to the bar chart
        /// </summary>
        private void InitializeCharts()
        {
            // Replaces the view model set in the constructor with the window's own data context.
            this.myBarChart.DataContext = this.DataContext;
        }
    }
}
