// Stand-in for the Infragistics chart controls, which no package registry here serves. It draws
// nothing: it holds what the chart's XAML sets and creates the fragment series of a stacked bar
// series.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]

namespace Infragistics.Controls.Charts
{
    public class XamDataChart : Control
    {
        private readonly ObservableCollection<FrameworkElement> iAxes = new ObservableCollection<FrameworkElement>();
        private readonly ObservableCollection<FrameworkElement> iSeries = new ObservableCollection<FrameworkElement>();

        public XamDataChart()
        {
            iAxes.CollectionChanged += OnPartsChanged;
            iSeries.CollectionChanged += OnPartsChanged;
        }

        public ObservableCollection<FrameworkElement> Axes { get { return iAxes; } }
        public ObservableCollection<FrameworkElement> Series { get { return iSeries; } }

        // Axes and series become logical children, so they inherit the DataContext and find
        // elements by name.
        private void OnPartsChanged(object aSender, NotifyCollectionChangedEventArgs aArgs)
        {
            foreach (var mPart in aArgs.NewItems)
                AddLogicalChild(mPart);
        }
    }

    public class CategoryYAxis : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(CategoryYAxis));

        public object ItemsSource { get { return GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public string Label { get; set; }
    }

    public class NumericXAxis : FrameworkElement
    {
        public static readonly DependencyProperty MaximumValueProperty =
            DependencyProperty.Register("MaximumValue", typeof(double), typeof(NumericXAxis), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty IntervalProperty =
            DependencyProperty.Register("Interval", typeof(double), typeof(NumericXAxis), new PropertyMetadata(double.NaN));

        public double MinimumValue { get; set; }
        public double MaximumValue { get { return (double)GetValue(MaximumValueProperty); } set { SetValue(MaximumValueProperty, value); } }
        public double Interval { get { return (double)GetValue(IntervalProperty); } set { SetValue(IntervalProperty, value); } }
    }

    /// <summary>
    /// What bar series and stacked bar series share: their items and their two axes.
    /// </summary>
    public abstract class ChartSeries : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(object), typeof(ChartSeries),
                new PropertyMetadata(null, (aSeries, aArgs) => ((ChartSeries)aSeries).OnItemsSourceChanged()));
        public static readonly DependencyProperty XAxisProperty =
            DependencyProperty.Register("XAxis", typeof(NumericXAxis), typeof(ChartSeries));
        public static readonly DependencyProperty YAxisProperty =
            DependencyProperty.Register("YAxis", typeof(CategoryYAxis), typeof(ChartSeries));

        public object ItemsSource { get { return GetValue(ItemsSourceProperty); } set { SetValue(ItemsSourceProperty, value); } }
        public NumericXAxis XAxis { get { return (NumericXAxis)GetValue(XAxisProperty); } set { SetValue(XAxisProperty, value); } }
        public CategoryYAxis YAxis { get { return (CategoryYAxis)GetValue(YAxisProperty); } set { SetValue(YAxisProperty, value); } }

        protected virtual void OnItemsSourceChanged()
        {
        }
    }

    public class BarSeries : ChartSeries
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(BarSeries));

        public string ValueMemberPath { get; set; }
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
    }

    public class StackedBarSeries : ChartSeries
    {
        public static readonly DependencyProperty LegendProperty =
            DependencyProperty.Register("Legend", typeof(Legend), typeof(StackedBarSeries));

        public bool AutoGenerateSeries { get; set; }
        public Legend Legend { get { return (Legend)GetValue(LegendProperty); } set { SetValue(LegendProperty, value); } }

        /// <summary>
        /// Raised with the new fragment series as sender.
        /// </summary>
        public event EventHandler<StackedSeriesCreatedEventArgs> SeriesCreated;

        /// <summary>
        /// With AutoGenerateSeries, each key of a GroupBy's items gets one fragment series, whose
        /// value member path is the key, "_" and the GroupBy's ValueMemberPath, e.g. "Sales_Value".
        /// </summary>
        protected override void OnItemsSourceChanged()
        {
            var mGroupBy = ItemsSource as GroupBy;
            if (!AutoGenerateSeries || mGroupBy == null || mGroupBy.ItemsSource == null || SeriesCreated == null)
                return;
            var mKeys = mGroupBy.ItemsSource.Cast<object>()
                .Select(mItem => mItem.GetType().GetProperty(mGroupBy.KeyMemberPath).GetValue(mItem, null))
                .Distinct();
            foreach (var mKey in mKeys)
                SeriesCreated(new BarFragment { ValueMemberPath = mKey + "_" + mGroupBy.ValueMemberPath }, new StackedSeriesCreatedEventArgs());
        }
    }

    public class StackedFragmentSeries
    {
        public string Title { get; set; }
        public string ValueMemberPath { get; set; }
    }

    public class BarFragment : StackedFragmentSeries
    {
    }

    public class StackedSeriesCreatedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Legend is an empty control in this stub, so it lists no series, unlike the Infragistics
    /// legend, which shows an entry for each series that names it.
    /// </summary>
    public class Legend : Control
    {
    }

    public class Marker : Control
    {
    }
}
