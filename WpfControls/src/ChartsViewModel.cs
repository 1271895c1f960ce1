/*
 * Exposes chart data to WPF bindings in one of two modes chosen by IsStackedBarChart. Plain bars
 * keep DataItems in a private field. Stacked bars keep the same items inside an Infragistics
 * GroupBy, and DataItems reads and writes its ItemsSource instead. The DataTable constructor
 * builds one ChartDataItem per row and stores the collection according to the mode, so
 * IsStackedBarChart must be set before StackedBarData or DataItems are used. MaxValue and Interval
 * derive axis bounds from the item values, and the computed visibility properties are announced
 * whenever the text or mode they depend on changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using Infragistics;
using Infragistics.Controls.Charts;

namespace WpfControls
{
    public class ChartsViewModel : ViewModelBase
    {
        private IEnumerable<ChartDataItem> iDataItems;
        private string iHeaderText;
        private string iFooterText;
        private string iTitle;
        private bool iIsStackedBarChart;
        private double iMaxValue = double.NaN;
        /// <summary>
        /// Used only in stacked mode; while IsStackedBarChart is true it must be non-null before
        /// DataItems is read or written.
        /// </summary>
        private GroupBy iStackedBarData;
        private string iTooltipText;
        private Visibility iLegendVisibility;

     


        public GroupBy StackedBarData
        {
            get { return iStackedBarData; }
            set { iStackedBarData = value; }
        }

        public int ItemsCount
        {
            // Enumerates DataItems again on each read; the count is not cached.
            get { return DataItems.Count(); }
        }
        public IEnumerable ItemsSource
        {
            get { return DataItems; }
        }

        public IEnumerable<ChartDataItem> DataItems
        {
            get
            {
                // Changing IsStackedBarChart after construction changes which store this reads,
                // without moving the items from one store to the other.
                if (IsStackedBarChart)
                    return StackedBarData.ItemsSource.Cast<ChartDataItem>();
                else
                    return iDataItems;
            }

            set
            {
                if (IsStackedBarChart)
                    StackedBarData.ItemsSource = value;
                else
                    iDataItems = value;
                // Raises no change event for ItemsSource, ItemsCount or MaxValue.
                NotifyPropertyChanged("DataItems");
            }
        }

        public string HeaderText
        {
            get
            {
                return iHeaderText;
            }
            set {
                iHeaderText = value;
                NotifyPropertyChanged("HeaderText");
                // HeaderTextVisibility is computed from HeaderText, so it is announced here so
                // that its bindings refresh.
                FirePropertyChanged("HeaderTextVisibility");
            }
        }

        public string FooterText
        {
            get
            {
                return iFooterText;
            }
            set
            {
                iFooterText = value;
                NotifyPropertyChanged("FooterText");
                FirePropertyChanged("FooterTextVisibility");
            }
        }

        public string Title
        {
            get
            {
                return iTitle;
            }
            set
            {
                iTitle = value;
                NotifyPropertyChanged("Title");
            }
        }
        /// <summary>
        /// TooltipText, LegendVisibility and StackedBarData raise no change notification.
        /// </summary>
        public string TooltipText { get { return iTooltipText; } set { iTooltipText = value; } }

        public Visibility FooterTextVisibility
        {
            get
            {
                return string.IsNullOrEmpty(FooterText) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        

        public Visibility HeaderTextVisibility
        {
            get
            {
                return string.IsNullOrEmpty(HeaderText) ? Visibility.Collapsed : Visibility.Visible;
            }
        }


        public Visibility LegendVisibility
        {
            get { return iLegendVisibility; }
            set { iLegendVisibility = value; }
        }

        public Visibility StackedBarChartVisibility
        {
            // Hidden rather than Collapsed keeps the inactive chart's layout space reserved.
            get { return IsStackedBarChart ? Visibility.Visible : Visibility.Hidden; }
        }

        public Visibility BarChartVisibility
        {
            get { return IsStackedBarChart ? Visibility.Hidden : Visibility.Visible; }
        }

        public bool IsStackedBarChart
        {
            get
            {
                return iIsStackedBarChart;
            }
            set
            {
                iIsStackedBarChart = value;
                FirePropertyChanged("StackedBarChartVisibility");
                FirePropertyChanged("BarChartVisibility");
            }
        }


        /// <summary>
        /// The raw maximum is worked out on the first read and cached in iMaxValue. A step is then
        /// added so the longest bar does not touch the edge: 3 gives 8, 42 gives 52, 150 gives 170
        /// and 500 gives 530. Stacked charts use the largest per-Text sum. An empty list gives 0 + 5
        /// = 5.
        /// </summary>
        public double MaxValue {
            get
            {
                double mInc = 30;
                // iMaxValue is set to NaN only by the field initialiser and the DataTable
                // constructor. After the first read, later changes to DataItems leave the cached
                // raw maximum as it is.
                if (double.IsNaN(iMaxValue))
                {
                    if (DataItems.Any())
                    {
                        iMaxValue = IsStackedBarChart
                            ? DataItems.GroupBy(mItem => mItem.Text)
                                .Select(mGroup => mGroup.Sum(mItem => Convert.ToDouble(mItem.Value)))
                                .Max()
                            : DataItems.Select(item => Convert.ToDouble(item.Value)).Max();
                    }
                    else
                        iMaxValue = 0;
                }

                if (iMaxValue < 10)
                    mInc = 5;
                else if (iMaxValue < 50)
                    mInc = 10;
                else if (iMaxValue < 200)
                    mInc = 20;

                return iMaxValue + mInc;
            } }
        /// <summary>
        /// MaxValue is at least the raw maximum plus 5, so a step of 1 is returned only when the
        /// raw maximum is below 5. For example, 3 gives 8 and Interval 1, while 6 gives 11 and NaN.
        /// </summary>
        public double Interval {get { return MaxValue<10? 1: double.NaN; }  }

      

        public ChartsViewModel()
        {
            IsStackedBarChart = false;
            // IsStackedBarChart is set first so this assignment goes to the private field rather
            // than to a null StackedBarData.
            DataItems = new ObservableCollection<ChartDataItem>();
        }

        /// <summary>
        /// DataTableCollection returns null for an unknown table name, and the DataTable
        /// constructor treats a null table as having no rows.
        /// </summary>
        public ChartsViewModel(DataSet aDataSet, string aTableNameDataItems,
          bool aStackedChart = false, string aCategoryColumnName= "text", string aValuesColumnName= "value",
          string aTypeColumnName= "typ", bool aUseShortName=false):this(aDataSet.Tables[aTableNameDataItems],aStackedChart,aCategoryColumnName,aValuesColumnName,aTypeColumnName,aUseShortName)
             {
                             
              }
      
        public ChartsViewModel(DataTable aDataTable, bool aStackedChart = false,
            string aCategoryColumnName = "text", string aValuesColumnName = "value", string aTypeColumnName = "typ", bool aUseShortName = false)
        {
            iMaxValue = double.NaN;
            IsStackedBarChart = aStackedChart;
            // Items are grouped by Text, keyed by Typ and valued by Value; these strings must stay
            // equal to the ChartDataItem property names.
            var mGroupBy = new GroupBy
            {
                KeyMemberPath = "Typ",
                ValueMemberPath = "Value",
                GroupMemberPath = "Text"
            };
            var mDataItems = new ObservableCollection<ChartDataItem>();
            
            // A null table leaves the empty collection in place, so DataItems is empty rather than
            // null.
            if (aDataTable!=null)
            { mDataItems =
                     new ObservableCollection<ChartDataItem>(
                         aDataTable.AsEnumerable().Select(mRow => new ChartDataItem(mRow, aCategoryColumnName, aValuesColumnName, aTypeColumnName, aUseShortName))
                             .ToList());
               
            }

            // In stacked mode the items go only into the GroupBy and iDataItems stays null;
            // DataItems then reads them back through StackedBarData.
            if (IsStackedBarChart)
            {
                mGroupBy.ItemsSource = mDataItems;
                StackedBarData = mGroupBy;
            }
            else
            {
                DataItems = mDataItems;
            }
        }

       
        
    }
}
