/*
 * Resolves a text for a stacked bar fragment in a multi-binding. It takes the fragment's
 * ValueMemberPath up to the first underscore, appends the converter parameter, and reads the
 * property of that name from the bound data object as a string. Missing inputs or an unknown
 * property give null.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using Infragistics;
using Infragistics.Controls.Charts;

namespace WpfControls
{
    public class GroupingBaseToValueConverter : IMultiValueConverter
    {
        public object Convert(object[] aValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {

            if (aValues == null || aValues.Length < 2)
                return null;


            var mFragment = aValues[0] as BarFragment;
            var mValue = aValues[1];
            if (mValue == null || mFragment == null)
                return null;
            if (mValue == DependencyProperty.UnsetValue || mFragment == DependencyProperty.UnsetValue)
                return null;


            // For example, path "Value" with parameter "2" gives "Value2", and path "A_Value" with
            // parameter "Text" gives "AText".
            string mPropertyName = GetPropertyNameFrom(mFragment.ValueMemberPath, aParameter.ToString());

            var mType = mValue.GetType();

            PropertyInfo mProperty = mType.GetProperty(mPropertyName);
            if (mProperty == null)
                return null;
            return mProperty.GetValue(mValue, null)?.ToString();

        }

        private string GetPropertyNameFrom(string aPath, string aParameter)
        {
            var mGroupingName = aPath.Split('_').DefaultIfEmpty(string.Empty).FirstOrDefault();
            return mGroupingName + aParameter;
        }

        /// <summary>
        /// Throws on every call, so this converter works only in one-way bindings.
        /// </summary>
        public object[] ConvertBack(object aValues, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
