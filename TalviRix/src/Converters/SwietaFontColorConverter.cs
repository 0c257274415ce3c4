/*
 * Picks a font brush for a multi-binding from two brushes and a collection of Swieto entries. It
 * returns the second brush only when the collection is non-empty and its first entry has
 * IdTypSwieta 1, and the first brush otherwise.
 */
using System;
using System.Linq;
using System.Windows.Data;
using System.Collections.ObjectModel;
using AsystentBazaDanych.Entities.Swieta;
using System.Windows.Media;

namespace TalviRix.Converters
{
    public class SwietaFontColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Inputs that are not brushes become null through as, so the result can be null; fewer
            // than three values throws.
            Brush nie = values[0] as Brush;
            Brush tak = values[1] as Brush;
            ObservableCollection<Swieto> swieta = values[2] as ObservableCollection<Swieto>;
            if(swieta != null)
            if (swieta.Any())
            {
                // Only the first entry is checked, so entries typed 2 then 1 yield nie.
                if (swieta[0].IdTypSwieta == 1)
                    return tak;
            }
            return nie;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
