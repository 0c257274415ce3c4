// Zastępnik (stubs/): IntegerUpDown i WatermarkTextBox z Xceed.Wpf.Toolkit, zbudowane na polu tekstowym WPF.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Pole tekstowe, z którego korzystają kontrolki liczbowe.
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
    }

    /// <summary>
    /// Pole liczby całkowitej: wpisany tekst daje <see cref="Value"/> (null, gdy nie jest liczbą),
    /// a ustawiona wartość pokazuje się jako tekst.
    /// </summary>
    public class IntegerUpDown : WatermarkTextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int?), typeof(IntegerUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, NaZmianeWartosci));

        /// <summary>
        /// Wartość pola.
        /// </summary>
        public int? Value
        {
            get { return (int?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Najmniejsza dopuszczalna wartość; null bez ograniczenia.
        /// </summary>
        public int? Minimum { get; set; }

        /// <summary>
        /// Największa dopuszczalna wartość; null bez ograniczenia.
        /// </summary>
        public int? Maximum { get; set; }

        /// <summary>
        /// Zgłaszane po każdej zmianie <see cref="Value"/> (stara i nowa wartość).
        /// </summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged;

        private static void NaZmianeWartosci(DependencyObject obiekt, DependencyPropertyChangedEventArgs e)
        {
            var pole = (IntegerUpDown)obiekt;
            string tekst = e.NewValue == null ? string.Empty : e.NewValue.ToString();
            if (pole.Text != tekst)
                pole.Text = tekst;
            pole.ValueChanged?.Invoke(pole, new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            int liczba;
            Value = int.TryParse(Text, out liczba) ? liczba : (int?)null;
        }
    }
}
