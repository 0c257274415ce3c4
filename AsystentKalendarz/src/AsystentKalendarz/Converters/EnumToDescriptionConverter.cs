/*
 * Turns an enum value into display text for WPF bindings: Convert finds the enum member's field by
 * name and reads its DescriptionAttribute through GetDescription, falling back to the member name
 * when none is set. Non-enum input gives an empty string.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace AsystentKalendarz.Converters
{
    public class EnumToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string description = string.Empty;
            if (value is Enum)
            {
                // A value that isn't a single named member, such as a combined flags value or an
                // undefined number, has no matching field, so GetField returns null and the
                // ToString text is used.
                description = GetDescription(value.GetType().GetField(value.ToString()));
                if (string.IsNullOrEmpty(description))
                    description = value.ToString();
            }
            
            return description;
        }

        private static string GetDescription(MemberInfo member)
        {
            // Only attributes declared directly on the field are read (inherit false), and only
            // the first one counts.
            DescriptionAttribute[] attributes = member == null ? new DescriptionAttribute[0] : (DescriptionAttribute[])member.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length == 0 || string.IsNullOrEmpty(attributes[0].Description))
                return string.Empty;

            return attributes[0].Description;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
