/*
 * Computes the width left for a tree view item's content in a WPF MultiBinding. It subtracts a
 * border thickness and the horizontal offset of one element inside another from the available
 * width. Any missing, unparsable or wrongly typed input gives 0.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace AsystentKalendarz.Converters
{
    public class TreeViewItemWidthConverter : System.Windows.Data.IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double widthRID = 0;

            if (values != null)
            {
                // Expected order: [0] width, [1] border thickness, [2] inner element, [3] its
                // ancestor; both numbers are parsed from their ToString text.
                if (values.Count() == 4)
                {
                    if (values[0] != null && values[1] != null && values[2] != null && values[3] != null)
                    {
                        if (!double.TryParse(values[0].ToString(), out double actualWidth))
                            return widthRID;

                        if (!double.TryParse(values[1].ToString(), out double borderThickness))
                            return widthRID;

                        if (values[2] is UIElement uiElement1)
                        {
                            if (values[3] is UIElement uiElement2)
                            {
                                // Mapping the origin of values[2] into the coordinates of
                                // values[3] gives its horizontal indent; TransformToAncestor
                                // throws if values[3] is not an ancestor. Example: width 300,
                                // border 2 and offset 40 give 258.
                                var point = uiElement1.TransformToAncestor(uiElement2).Transform(new Point(0, 0));
                                widthRID = actualWidth - borderThickness - point.X;
                            }
                        }
                    }
                }
            }

            return widthRID;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
