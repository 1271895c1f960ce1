/*
 * Turns a DataRow into a flat chart item of display strings: a category Text, up to two
 * value/title pairs, a type key and a tooltip. One constructor reads a single value column. The
 * other fills value/title pairs by reflection from a map of column names to titles. Both can
 * shorten the category through GetAbkuerzungFor, which needs a SCHLUESSEL_NR column in the row.
 * MarkerVisibility is worked out from Value on each read.
 */
using System;
using System.Data;
using System.Windows;

namespace WpfControls
{
    public class ChartDataItem
    {
        private string iText, iValue, iTitle, iTyp, iTooltipText;
        private string iValue2, iTitle2;
     
        public ChartDataItem()
        {
            Text = string.Empty;
            Value = string.Empty;
            Title = string.Empty;
            Typ = string.Empty;
            TooltipText = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so fields not set here start as empty strings.
        /// A missing value or type column also gives an empty string.
        /// </summary>
        public ChartDataItem(DataRow aDataRow, string aCategoryColumnName = "text", string aValueColumnName = "value", string aTypColumnName = "typ", bool aUseShortName = false):this()
        {
            if (aUseShortName)
                Text = GetAbkuerzungFor(aDataRow, (aDataRow[aCategoryColumnName] as string) ?? string.Empty);
            else
                Text = (aDataRow[aCategoryColumnName] as string) ?? string.Empty;
            Value = aDataRow.Table.Columns.Contains(aValueColumnName) ? aDataRow[aValueColumnName] as string : string.Empty;
            Typ = aDataRow.Table.Columns.Contains(aTypColumnName) ? aDataRow[aTypColumnName] as string : string.Empty;
            // The tooltip keeps the unshortened category cell, so a shortened Text can still show
            // its full name. It falls back to Text when the cell is not a string.
            TooltipText = (aDataRow[aCategoryColumnName] as string) ?? Text;
        }

        public ChartDataItem(DataRow aDataRow, string aCategoryColumnName, System.Collections.Generic.Dictionary<string, string> aValueColumnNames, bool aUseShortName = false)
        {
            if (aUseShortName)
                Text = GetAbkuerzungFor(aDataRow, (aDataRow[aCategoryColumnName] as string)??string.Empty);
            else
                Text = (aDataRow[aCategoryColumnName] as string) ?? string.Empty;
            int mCounter = 0;
            // Entry 0 targets Value/Title and entry n targets Value{n+1}/Title{n+1}. For example
            // {"A":"Alpha","B":"Beta"} gives Value = row["A"], Title = "Alpha", Value2 = row["B"],
            // Title2 = "Beta". Only those two property pairs exist, so later entries in a larger
            // map have no property to fill.
            foreach (var mItem in aValueColumnNames)
            {
                var mSuffix = mCounter == 0 ? string.Empty : (mCounter + 1).ToString();
               
                var mValueProperty = GetType().GetProperty("Value" + mSuffix);
                var mTitleProperty = GetType().GetProperty("Title" + mSuffix);

                mValueProperty.SetValue(this, (aDataRow[mItem.Key] as string) ?? string.Empty);
                mTitleProperty.SetValue(this, (mItem.Value)??string.Empty);
                mCounter++;

            }
            TooltipText = (aDataRow[aCategoryColumnName] as string) ?? Text;
        }

        /// <summary>
        /// Strips "(key)" only to measure the length; the result is cut from the original string.
        /// With key 42, "Some very long category name (42)" leaves 29 characters and becomes "Some
        /// very long c...(42)". "Short (42)" leaves 6 characters and is returned unchanged.
        /// </summary>
        private string GetAbkuerzungFor(DataRow aDataRow, string aString)
        {
            string mSchluesselNr = aDataRow["SCHLUESSEL_NR"].ToString();
            string mAbkuerzung = aString.Replace("(" + mSchluesselNr + ")", "");
            if (mAbkuerzung.Length > 16)
            {
                mAbkuerzung = aString.Substring(0, 16);
                mAbkuerzung = mAbkuerzung + "...(" + mSchluesselNr + ")";
            }
            else
                mAbkuerzung = aString;
            return mAbkuerzung;
        }
        public string Text { get { return iText; } set { iText = value; } }
        public string Value { get { return iValue; } set { iValue = value; } }
        public string Title { get { return iTitle; } set { iTitle = value; } }
        public string Value2 { get { return iValue2; } set { iValue2 = value; } }
        public string Title2 { get { return iTitle2; } set { iTitle2 = value; } }
        public string Typ { get { return iTyp; } set { iTyp = value; } }
        public string TooltipText { get { return iTooltipText; } set { iTooltipText = value; } }

        public Visibility MarkerVisibility
        {
            get
            {
                // Only the exact string "0" hides the marker; "0.0" or an empty Value still shows
                // it.
                return Value=="0"?Visibility.Collapsed:Visibility.Visible;
            }
        }
    }

    
}
