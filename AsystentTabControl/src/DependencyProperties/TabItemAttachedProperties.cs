/*
 * Declares seven attached brush properties that XAML can set on individual TabItem elements to
 * control header background, text and border colours, plus a separate background used for a single
 * header. Each property has three parts that go together: a registered DependencyProperty field, a
 * static Set method that stores a brush on the TabItem, and a static Get method that reads it
 * back. The Get and Set names match the registered names, which is what lets XAML find them as
 * attached properties. Each getter substitutes a fresh brush when the stored value is null.
 */
namespace AsystentTabControl.DependencyProperties
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// A dependency property is a property what will operate in XAML files.
    /// </summary>
    public class TabItemAttachedProperties : DependencyObject
    {
        /// <summary>
        /// Methods named Get/Set followed by the property name make the attached property usable from XAML.
        /// The Set method stores the value on the target TabItem.
        /// </summary>
        /// <param name="tabItem">Target variable on where we will implement changes</param>
        /// <param name="brush">Changing a single header background</param>
        public static void SetSingleHeaderNormalBackground(TabItem tabItem, SolidColorBrush brush)
        {
            // Stores the new background brush on the tabItem
            tabItem.SetValue(SingleHeaderNormalBackgroundProperty, brush);
        }

        /// <summary>
        /// Reads the value stored on the target TabItem, falling back to a transparent brush.
        /// </summary>
        /// <param name="tabItem">Target variable on where we will take the value</param>
        /// <returns></returns>
        public static SolidColorBrush GetSingleHeaderNormalBackground(TabItem tabItem)
        {
            // GetValue returns the registered default when nothing was set on this TabItem, so
            // value is null only when a null brush was explicitly stored through the setter.
            object value = tabItem.GetValue(SingleHeaderNormalBackgroundProperty);
            if (value == null)
                return new SolidColorBrush(Colors.Transparent);
            // A non-null value can always be cast because the property is registered with type
            // SolidColorBrush, and WPF rejects values of any other type at SetValue.
            return (SolidColorBrush)value;
        }

        /// <summary>
        /// The attached property backing <see cref="SetSingleHeaderNormalBackground"/> and
        /// <see cref="GetSingleHeaderNormalBackground"/>.
        /// </summary>
        public static readonly DependencyProperty SingleHeaderNormalBackgroundProperty =
            DependencyProperty.RegisterAttached("SingleHeaderNormalBackground", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        /// <summary>
        /// This is the same method and property as SingleHeaderNormalBackground ones. But for TabItem.
        /// </summary>
        /// <param name="tabItem"></param>
        /// <param name="brush"></param>
        public static void SetHeaderNormalBackground(TabItem tabItem, SolidColorBrush brush)
        {
            // SetValue stores a local value on this TabItem only, and a local value takes
            // precedence over style setters for the same property.
            tabItem.SetValue(HeaderNormalBackgroundProperty, brush);
        }
        public static SolidColorBrush GetHeaderNormalBackground(TabItem tabItem)
        {
            // Follows the same pattern: an unset tab reads the White registered default, and an
            // explicit null also yields White.
            object value = tabItem.GetValue(HeaderNormalBackgroundProperty);
            if (value == null)
                return new SolidColorBrush(Colors.White);
            return (SolidColorBrush)value;
        }
        /// <summary>
        /// Static field initializers run during type initialization, before any of these static
        /// methods can run, so placing the fields after their accessors is harmless.
        /// </summary>
        public static readonly DependencyProperty HeaderNormalBackgroundProperty =
            DependencyProperty.RegisterAttached("HeaderNormalBackground", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static void SetHeaderActiveBackground(TabItem tabItem, SolidColorBrush brush)
        {
            tabItem.SetValue(HeaderActiveBackgroundProperty, brush);
        }
        public static SolidColorBrush GetHeaderActiveBackground(TabItem tabItem)
        {
            // Both an unset value and a stored null end up as a White brush for the active header
            // background.
            object value = tabItem.GetValue(HeaderActiveBackgroundProperty);
            if (value == null)
                return new SolidColorBrush(Colors.White);
            return (SolidColorBrush)value;
        }
        public static readonly DependencyProperty HeaderActiveBackgroundProperty =
            DependencyProperty.RegisterAttached("HeaderActiveBackground", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static void SetHeaderNormalTextColor(TabItem tabItem, SolidColorBrush brush)
        {
            // Only the text brush changes here, and only on the TabItem that is passed in.
            tabItem.SetValue(HeaderNormalTextColorProperty, brush);
        }
        public static SolidColorBrush GetHeaderNormalTextColor(TabItem tabItem)
        {
            // For example, a tab that never had this property set receives the White brush from
            // the registration metadata.
            object value = tabItem.GetValue(HeaderNormalTextColorProperty);
            if (value == null)
                return new SolidColorBrush(Colors.White);
            return (SolidColorBrush)value;
        }
        public static readonly DependencyProperty HeaderNormalTextColorProperty =
            DependencyProperty.RegisterAttached("HeaderNormalTextColor", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static void SetHeaderActiveTextColor(TabItem tabItem, SolidColorBrush brush)
        {
            // This stores the text brush for the active state; the normal-state text brush is a
            // separate property and keeps its own value.
            tabItem.SetValue(HeaderActiveTextColorProperty, brush);
        }
        public static SolidColorBrush GetHeaderActiveTextColor(TabItem tabItem)
        {
            // Unset and null both resolve to White here.
            object value = tabItem.GetValue(HeaderActiveTextColorProperty);
            if (value == null)
                return new SolidColorBrush(Colors.White);
            return (SolidColorBrush)value;
        }
        public static readonly DependencyProperty HeaderActiveTextColorProperty =
            DependencyProperty.RegisterAttached("HeaderActiveTextColor", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.White)));

        public static void SetHeaderNormalBorderBrushColor(TabItem tabItem, SolidColorBrush brush)
        {
            // The normal border brush is stored independently of the active border brush, so
            // setting one leaves the other unchanged.
            tabItem.SetValue(HeaderNormalBorderBrushColorProperty, brush);
        }
        public static SolidColorBrush GetHeaderNormalBorderBrushColor(TabItem tabItem)
        {
            // Here both an unset value and a stored null resolve to Transparent.
            object value = tabItem.GetValue(HeaderNormalBorderBrushColorProperty);
            if (value == null)
                return new SolidColorBrush(Colors.Transparent);
            return (SolidColorBrush)value;
        }
        public static readonly DependencyProperty HeaderNormalBorderBrushColorProperty =
            DependencyProperty.RegisterAttached("HeaderNormalBorderBrushColor", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));

        public static void SetHeaderActiveBorderBrushColor(TabItem tabItem, SolidColorBrush brush)
        {
            // This stores the border brush for the active header state on the given TabItem.
            tabItem.SetValue(HeaderActiveBorderBrushColorProperty, brush);
        }
        public static SolidColorBrush GetHeaderActiveBorderBrushColor(TabItem tabItem)
        {
            // An unset tab reads the Transparent registered default, while an explicitly stored
            // null is replaced by a White brush.
            object value = tabItem.GetValue(HeaderActiveBorderBrushColorProperty);
            if (value == null)
                return new SolidColorBrush(Colors.White);
            return (SolidColorBrush)value;
        }
        /// <summary>
        /// The registration metadata gives Transparent as the default for the active border.
        /// </summary>
        public static readonly DependencyProperty HeaderActiveBorderBrushColorProperty =
            DependencyProperty.RegisterAttached("HeaderActiveBorderBrushColor", typeof(SolidColorBrush),
            typeof(TabItemAttachedProperties), new PropertyMetadata(new SolidColorBrush(Colors.Transparent)));
    }
}
