namespace AsystentTabControl.Converters
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Is an IMultiValueConverter used to style TabItem (1st and last tab)
    /// </summary>
    public class TabItemMarginConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // values[0] must be the owning TabControl; any other value leaves tc null and the next
            // line throws.
            TabControl tc = values[0] as TabControl;
            int tabCount = tc.Items.Count;
            if (tabCount > 1)
            {
                // Every item is cast to TabItem, so items that are not TabItem containers throw
                // here.
                foreach (object obj in tc.Items)
                {
                    TabItem tbItem = (TabItem)obj;
                    // Collapsed and Hidden tabs both count as not visible. Example: 4 items, 1
                    // collapsed, leaves a count of 3.
                    if (tbItem.Visibility != Visibility.Visible)//but if the tab is gone
                    {
                        tabCount -= 1;//the count also diminishes
                    }
                }
            }
            TabItem tabItemControl = values[1] as TabItem;
            //The index of the TabItem being styled
            int tabIndex = ItemsControl.ItemsControlFromItemContainer(tabItemControl).ItemContainerGenerator.IndexFromContainer(tabItemControl);
            bool isGeneralTab = false;
            // Parsing the string form accepts both a bool and the text "True"/"False"; anything
            // else means false.
            if (!bool.TryParse(values[2].ToString(), out isGeneralTab))
                isGeneralTab = false;

            Thickness tabMargin = new Thickness(0, 0, 3, 3); //the thickness a standard tab

            if (tc.TabStripPlacement == System.Windows.Controls.Dock.Left)//if it's placed on the left side
            {
                // On the left, tabs stack vertically, so every side gets an equal gap of 3.
                tabMargin = new Thickness(3, 3, 3, 3);
            }

            if (isGeneralTab)//if the flag is set we make the Bottom 0
            {
                tabMargin.Bottom = 0;
            }

            if (tabIndex == (tabCount - 1))//if the tab is the last one
            {
                // Example: 3 visible tabs give the tab at index 2 a right margin of 0.
                tabMargin.Right = 0;
            }
            return tabMargin;//and return the styled margin
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
