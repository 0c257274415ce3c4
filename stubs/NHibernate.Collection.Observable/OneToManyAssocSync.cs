// Zastępnik (stubs/): synchronizacja obu stron powiązania jeden-do-wielu, wołana przez encje
// AsystentBazaDanych. Kod własny, napisany na podstawie wywołań.
using System.Collections.Generic;
using System.Collections.Specialized;
using NHibernate;

namespace HappyNomad.BidirectionalAssociations
{
    /// <summary>
    /// Utrzymuje zgodność kolekcji strony "jeden" z odwołaniami elementów (strona "wiele").
    /// </summary>
    public class OneToManyAssocSync
    {
        private readonly object stronaJeden;
        private readonly string nazwaOdwolania;

        /// <param name="oneSide">Właściciel kolekcji.</param>
        /// <param name="manyToOnePropName">Nazwa właściwości elementu, która wskazuje właściciela.</param>
        public OneToManyAssocSync(object oneSide, string manyToOnePropName)
        {
            stronaJeden = oneSide;
            nazwaOdwolania = manyToOnePropName;
        }

        /// <summary>
        /// Obsługa <see cref="INotifyCollectionChanged.CollectionChanged"/> kolekcji właściciela:
        /// dodany element wskazuje właściciela, usunięty przestaje go wskazywać.
        /// </summary>
        public void UpdateManySide(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (object element in e.OldItems)
                {
                    var odwolanie = element.GetType().GetProperty(nazwaOdwolania);
                    if (ReferenceEquals(odwolanie.GetValue(element, null), stronaJeden))
                        odwolanie.SetValue(element, null, null);
                }
            }

            if (e.NewItems != null)
            {
                foreach (object element in e.NewItems)
                    element.GetType().GetProperty(nazwaOdwolania).SetValue(element, stronaJeden, null);
            }
        }

        /// <summary>
        /// Wołana przez element, gdy zmienia właściciela: usuwa go z kolekcji starego i dodaje do
        /// kolekcji nowego. Kolekcje jeszcze niewczytane przez NHibernate są pomijane (wczytają element z bazy).
        /// </summary>
        public static void UpdateOneSide<T>(T manySide, object oldOne, object newOne, string oneToManyPropName)
        {
            if (ReferenceEquals(oldOne, newOne))
                return;

            ICollection<T> kolekcja = Kolekcja<T>(oldOne, oneToManyPropName);
            if (kolekcja != null)
                kolekcja.Remove(manySide);

            kolekcja = Kolekcja<T>(newOne, oneToManyPropName);
            if (kolekcja != null && !kolekcja.Contains(manySide))
                kolekcja.Add(manySide);
        }

        private static ICollection<T> Kolekcja<T>(object wlasciciel, string nazwa)
        {
            if (wlasciciel == null)
                return null;
            var kolekcja = wlasciciel.GetType().GetProperty(nazwa).GetValue(wlasciciel, null) as ICollection<T>;
            return kolekcja != null && NHibernateUtil.IsInitialized(kolekcja) ? kolekcja : null;
        }
    }
}
