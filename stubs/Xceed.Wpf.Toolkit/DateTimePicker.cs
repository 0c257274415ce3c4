// Zastępnik (stubs/): DateTimePicker z Xceed.Wpf.Toolkit, zbudowany na kalendarzu WPF (DatePicker).
using System;
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Wybór daty z zachowaniem godziny: <see cref="Value"/> to data i godzina, kalendarz zmienia
    /// tylko dzień.
    /// </summary>
    public class DateTimePicker : DatePicker
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, NaZmianeWartosci));

        /// <summary>
        /// Wybrana data z godziną.
        /// </summary>
        public DateTime? Value
        {
            get { return (DateTime?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Zgłaszane po każdej zmianie <see cref="Value"/> (stara i nowa wartość).
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged;

        private static void NaZmianeWartosci(DependencyObject obiekt, DependencyPropertyChangedEventArgs e)
        {
            var wybor = (DateTimePicker)obiekt;
            wybor.SelectedDate = wybor.Value?.Date;
            wybor.ValueChanged?.Invoke(wybor, new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue));
        }

        /// <summary>
        /// Dzień wybrany w kalendarzu przechodzi do <see cref="Value"/> z dotychczasową godziną.
        /// </summary>
        protected override void OnSelectedDateChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectedDateChanged(e);
            if (SelectedDate != Value?.Date)
                Value = SelectedDate?.Add(Value?.TimeOfDay ?? TimeSpan.Zero);
        }
    }
}
