using System.Windows;
using System.Windows.Controls;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Przycisk opcji z właściwością IsCheckedReal do wiązania dwukierunkowego: idzie razem z
    /// IsChecked, także gdy przycisk odznacza wybór innego przycisku grupy.
    /// </summary>
    public class RadioButtonExtended : RadioButton
    {
        public static readonly DependencyProperty IsCheckedRealProperty = DependencyProperty.Register("IsCheckedReal", typeof(bool?), typeof(RadioButtonExtended),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadioButtonExtended)d).IsChecked = (bool?)e.NewValue));

        public RadioButtonExtended()
        {
            Checked += (nadawca, e) => IsCheckedReal = true;
            Unchecked += (nadawca, e) => IsCheckedReal = false;
        }

        /// <summary>
        /// Zaznaczenie przycisku, do wiązania.
        /// </summary>
        public bool? IsCheckedReal
        {
            get { return (bool?)GetValue(IsCheckedRealProperty); }
            set { SetValue(IsCheckedRealProperty, value); }
        }
    }
}
