namespace AsystentTabControl.Converters
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Is an IMultiValue used in styling the control template of a Tab Item
    /// </summary>
    public class TabItemTemplateConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // values[0] must be the TabControl, values[1] the single-header template and values[2]
            // the standard template.
            TabControl tc = values[0] as TabControl;
            ControlTemplate itc = values[1] as ControlTemplate;
            ControlTemplate ntc = values[2] as ControlTemplate;
            int tabCount = tc.Items.Count;
            if (tabCount > 1)
            {
                foreach (object obj in tc.Items)
                {
                    TabItem tbItem = (TabItem)obj;
                    // A tab that is Hidden or Collapsed is left out of the count used to pick the
                    // template.
                    if (tbItem.Visibility != Visibility.Visible)//and any of those is hidden
                    {
                        tabCount -= 1;//decrease the count
                    }
                }
            }
            // The single-header template is picked when one visible tab remains or the control is
            // empty; one visible out of 3 items still counts as single.
            if (tabCount <= 1)
            {
                return itc;//controlTemplated used for single header tabs
            }
            else
            {
                return ntc;//standard control template
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
