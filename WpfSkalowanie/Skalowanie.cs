using System.Windows;
using System.Windows.Media;

namespace WpfSkalowanie
{
    /// <summary>
    /// Skala DPI monitora, na którym leży element, i jej odwracanie.
    /// </summary>
    public static class Skalowanie
    {
        /// <summary>
        /// Zwraca skalę monitora elementu: [0] w poziomie, [1] w pionie (np. 1.25 przy 120 DPI).
        /// Element jeszcze niewyświetlony daje skalę 1.
        /// </summary>
        public static double[] PrzeliczSkale(Visual element)
        {
            PresentationSource zrodlo = PresentationSource.FromVisual(element);
            if (zrodlo == null || zrodlo.CompositionTarget == null)
                return new double[] { 1.0, 1.0 };
            Matrix macierz = zrodlo.CompositionTarget.TransformToDevice;
            return new double[] { macierz.M11, macierz.M22 };
        }

        /// <summary>
        /// Odwraca skalowanie DPI elementu, tak że jego zawartość ma na ekranie rozmiar w pikselach
        /// niezależny od ustawień Windows.
        /// </summary>
        public static void OdwrocDpi(FrameworkElement element)
        {
            double[] skala = PrzeliczSkale(element);
            element.LayoutTransform = new ScaleTransform(1.0 / skala[0], 1.0 / skala[1]);
        }
    }
}
