/*
 * Code-behind for the bar chart user control; it names each created stacked series after its value
 * path.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Charts;

namespace WpfControls
 {
  public partial class WPFBarChartUC : UserControl
  {
    private List<Marker> MarkerSeries;
    public WPFBarChartUC()
    {
      InitializeComponent();
    }

    public void XamStackedBarChartSeries_OnSeriesCreated(object sender, StackedSeriesCreatedEventArgs seriesCreatedEventArgs)
    {
      StackedFragmentSeries series = (StackedFragmentSeries) sender;
      // For example, a ValueMemberPath of "A_Value" gives the series title "A".
      series.Title = series.ValueMemberPath.Replace("_Value", string.Empty);

    }

    private void XamStackedBarChartSeries_OnLoaded(object sender, RoutedEventArgs e)

    {
    }
   
  }
}
