/*
 * Checks that a calendar card takes the name days for its own date from NamedaySupplier, that a
 * date without names leaves Imieniny null rather than empty, and that a name added to the database
 * afterwards reaches an existing card.
 */
using System;
using System.Linq;
using AsystentBazaDanych.Entities.Imieniny;
using AsystentBazaDanych.Helpers;
using TalviRix.Klasy;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Kartka kalendarza okna powitalnego: imieniny jej dnia od dostawcy imienin z bazy.
    /// </summary>
    [Collection("Baza")]
    public class KartkaKalendarzaTests
    {
        public KartkaKalendarzaTests(BazaTestowa baza)
        {
        }

        [Fact]
        public void ImieninyDniaOdDostawcy_ZmianaWBazieDochodzi()
        {
            int id;
            // Adds a name whose name day is 19 June; the returned id is not used.
            Imiona.DodajImie("Gerwazy", true, new Imieniny(6, 19, true), out id);
            var kartka = new KartkaKalendarza(new DateTime(2030, 6, 19), NamedaySupplier.Instance);
            var pusta = new KartkaKalendarza(new DateTime(2030, 6, 18), NamedaySupplier.Instance);

            Assert.Equal(new[] { "Gerwazy" }, kartka.Imieniny.Select(i => i.Imie.Imie));
            Assert.Null(pusta.Imieniny);

            Imiona.DodajImie("Protazy", true, new Imieniny(6, 19, true), out id);
            // The names are sorted before comparing, because the test does not rely on the order
            // the supplier gives.
            Assert.Equal(new[] { "Gerwazy", "Protazy" }, kartka.Imieniny.Select(i => i.Imie.Imie).OrderBy(i => i));
            // Both cards are unsubscribed, so the singleton supplier does not keep them after the
            // test.
            NamedaySupplier.Instance.Unsubscribe(kartka);
            NamedaySupplier.Instance.Unsubscribe(pusta);
        }
    }
}
