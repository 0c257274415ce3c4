using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AsystentBazaDanych;
using AsystentBazaDanych.Entities.Imieniny;
using AsystentBazaDanych.Entities.PoGodzinach;
using AsystentBazaDanych.Entities.Sentencje;
using AsystentBazaDanych.Entities.Swieta;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Helpers;
using AsystentBazaDanych.Interfaces;
using AsystentBazaDanych.Validation;
using ASYSTENTUstawienia;
using NHibernate;
using StatusOperacji;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// All tests in the "Baza" collection run one after another and share one database file through
    /// BazaTestowa. Rows from one test stay visible to the others, which is why each test uses its
    /// own years, dates and ids.
    /// </summary>
    [Collection("Baza")]
    public class BazaDanychTests
    {
        private readonly BazaTestowa baza;

        public BazaDanychTests(BazaTestowa baza)
        {
            this.baza = baza;
        }

        private static ISession Sesja()
        {
            return NHibernateSessionManager.Instance.GetSession();
        }

        private class ObserwatorImienin : INamedayObserver
        {
            public List<Imieniny> Imieniny = new List<Imieniny>();

            public void NamedayLoad(IEnumerable<Imieniny> namedays)
            {
                Imieniny = namedays.ToList();
            }
        }

        [Fact]
        public void PierwszyStartTworzyBaze_DrugiStartZachowujeDane()
        {
            // This holds only if the fixture started against no existing file. A leftover file
            // from an earlier run makes this test fail.
            Assert.False(baza.PlikIstnialPrzedStartem);
            Assert.True(File.Exists(Ustawienia.PlikBazaAsystentPelnaSciezka));
            BazaTestowa.Zapisz(new Swieto { Nazwa = "Start", Rok = 1999, Miesiac = 1, Dzien = 2 });

            // Drugi start programu: nowy menedżer nad istniejącym plikiem.
            var drugiStart = (NHibernateSessionManager)Activator.CreateInstance(typeof(NHibernateSessionManager), true);
            // The second manager finds the row saved through the first one, which shows that the
            // file is reused rather than recreated.
            using (ISession sesja = drugiStart.GetSession())
                Assert.Equal("Start", Assert.Single(Swieto.Get(new DateTime(1999, 1, 2), sesja)).Nazwa);
        }

        [Fact]
        public void DodajImie_ZapisujeImieninyIPowiadamiaObserwatora()
        {
            var obserwator = new ObserwatorImienin();
            // Subscribe before the add so the notification it sends is caught. NamedayLoad
            // replaces the list, so only the latest load is checked.
            NamedaySupplier.Instance.Subscribe(obserwator);
            int idImie;

            // The constructor order is month, day, flag, as the check on Miesiac == 3 and Dzien ==
            // 14 shows. The flag is part of the lookup: 3/14 with false is not found.
            Status status = Imiona.DodajImie("Bogumil", true, new Imieniny(3, 14, true), out idImie);

            Assert.True(status.Success, status.Message);
            using (ISession sesja = Sesja())
            {
                Assert.True(Imieniny.SaImieniny(3, 14, true, sesja));
                Assert.False(Imieniny.SaImieniny(3, 14, false, sesja));
                Assert.Equal("Bogumil", Imiona.Pobierz(idImie, sesja).Imie);
            }
            Assert.Contains(obserwator.Imieniny, i => i.Imie.Imie == "Bogumil" && i.Miesiac == 3 && i.Dzien == 14);
            NamedaySupplier.Instance.Unsubscribe(obserwator);
        }

        [Fact]
        public void DodajImie_TegoSamegoImieniaIDniaNieZapisujeDrugiRaz()
        {
            int pierwsze, drugie;
            Assert.True(Imiona.DodajImie("Celina", true, new Imieniny(4, 15, true), out pierwsze).Success);
            // The name differs only in letter case and has the same day. It gives back the first
            // id and adds no second nameday.
            Assert.True(Imiona.DodajImie("celina", true, new Imieniny(4, 15, true), out drugie).Success);

            Assert.Equal(pierwsze, drugie);
            using (ISession sesja = Sesja())
                Assert.Single(Imiona.Pobierz(pierwsze, sesja).Imieniny);
        }

        [Fact]
        public void EdytujImie_PrzenosiImieniny_UsunImie_UsuwaIZglaszaBrakImienia()
        {
            var dzien = new DateTime(2020, 5, 20);
            int idStare, idNowe;
            Imiona.DodajImie("Dawid", true, new Imieniny(5, 20, true), out idStare);

            // The edit replaces the name record instead of renaming it. The old id disappears and
            // the nameday moves to the new record.
            Assert.True(Imiona.EdytujImie(idStare, "Edward", dzien).Success);
            using (ISession sesja = Sesja())
            {
                Assert.Null(Imiona.Pobierz(idStare, sesja));
                Imiona nowe = Imiona.Pobierz("Edward", sesja);
                Assert.Single(nowe.Imieniny, i => i.Dzien == 20 && i.Miesiac == 5);
                idNowe = nowe.Id;
            }

            Assert.True(Imiona.UsunImie(idNowe, dzien).Success);
            using (ISession sesja = Sesja())
                Assert.Null(Imiona.Pobierz(idNowe, sesja));

            Status brak = Imiona.UsunImie(idNowe, dzien);
            Assert.False(brak.Success);
            // The message is compared word for word, so changing its text breaks this test.
            Assert.Equal("Brak imienia o identyfikatorze " + idNowe + ".", brak.Message);
        }

        [Fact]
        public void Swieto_CoroczneWKazdymRoku_ZRokiemTylkoWTymRoku()
        {
            // Rok = 0 marks a holiday repeated every year. A non-zero year limits the holiday to
            // that year.
            BazaTestowa.Zapisz(new Swieto { Nazwa = "Coroczne", Rok = 0, Miesiac = 11, Dzien = 11 },
                   new Swieto { Nazwa = "Jednorazowe", Rok = 2021, Miesiac = 11, Dzien = 11 });

            using (ISession sesja = Sesja())
            {
                // The 15:00 time is ignored, because holidays are matched on the date alone.
                Assert.Equal(new[] { "Coroczne", "Jednorazowe" }, Swieto.Get(new DateTime(2021, 11, 11, 15, 0, 0), sesja).Select(s => s.Nazwa).OrderBy(n => n));
                Assert.Equal("Coroczne", Assert.Single(Swieto.Get(new DateTime(2035, 11, 11), sesja)).Nazwa);
                Assert.Contains(Swieto.GetAll(sesja), s => s.Nazwa == "Jednorazowe");
            }
        }

        [Fact]
        public void Sentencja_PobieranaNaDzienBezWzgleduNaGodzine()
        {
            BazaTestowa.Zapisz(new Sentencje { Tresc = "Festina lente", Autor = "August", DataSentencji = new DateTime(2022, 2, 3, 10, 0, 0), DataEdycji = DateTime.Now });

            Assert.Equal("Festina lente", Sentencje.PobierzSentencjeZBazy(new DateTime(2022, 2, 3, 18, 30, 0)).Tresc);
            // A sentence is matched by calendar day, so the next day gives null even though only
            // hours separate them.
            Assert.Null(Sentencje.PobierzSentencjeZBazy(new DateTime(2022, 2, 4)));
        }

        [Fact]
        public void Zdarzenia_WedlugIdRokuIRodzaju_ZewnetrzneTylkoOgolneIBudzetowe()
        {
            var uzytkownika = new Event { Date = new DateTime(2030, 6, 1, 8, 0, 0), Description = "Dentysta", EventKind = EventKind.USER };
            var ogolne = new Event { Date = new DateTime(2030, 6, 2), Description = "Termin ogólny", EventKind = EventKind.EXTERNAL_GENERAL, Link = new Uri("http://localhost/termin") };
            var budzetowe = new Event { Date = new DateTime(2030, 6, 3), Description = "Termin budżetowy", EventKind = EventKind.EXTERNAL_BUDGET };
            BazaTestowa.Zapisz(uzytkownika, ogolne, budzetowe);

            using (ISession sesja = Sesja())
            {
                Event wczytane = Event.Get(ogolne.Id, sesja);
                Assert.Equal(EventKind.EXTERNAL_GENERAL, wczytane.EventKind);
                Assert.Equal(new Uri("http://localhost/termin"), wczytane.Link);
                Assert.Equal(new[] { "Dentysta" }, Event.GetList(2030, new[] { EventKind.USER }, sesja).Select(e => e.Description));
                // The database is shared, so the count is limited to 2030 rather than taken over
                // all rows.
                Assert.Equal(3, Event.GetList(sesja).Count(e => e.Date.Year == 2030));
                var zewnetrzne = Event.GetExternalList(sesja).Where(e => e.Date.Year == 2030).Select(e => e.Description).OrderBy(d => d);
                // The external list holds both EXTERNAL kinds and never USER.
                Assert.Equal(new[] { "Termin budżetowy", "Termin ogólny" }, zewnetrzne);
            }
        }

        [Fact]
        public void NajblizszaDataZeZdarzeniami_LiczyPowtorzenieCotygodniowe()
        {
            // 2031-01-06 to poniedziałek; najbliższe powtórzenie po 10 stycznia to 13 stycznia.
            BazaTestowa.Zapisz(new Event { Date = new DateTime(2031, 1, 6, 7, 0, 0), Description = "Przegląd", EventKind = EventKind.EXTERNAL_GENERAL, RepeatKind = EventRepeatKind.EVERY_WEEK },
                   new Event { Date = new DateTime(2031, 3, 1), Description = "Później", EventKind = EventKind.EXTERNAL_GENERAL });

            using (ISession sesja = Sesja())
            {
                // The weekly repeat on 13 January comes before the one-off event on 1 March, so
                // the repeat wins. Only the date is compared, because the copy keeps the 07:00
                // time.
                DateTime? najblizsza = Event.GetNearestDateWithEvents(new DateTime(2031, 1, 10), new[] { EventKind.EXTERNAL_GENERAL }, sesja);
                Assert.Equal(new DateTime(2031, 1, 13), najblizsza.Value.Date);
            }
        }

        [Fact]
        public void EventsSupplier_PowtarzaCotygodnioweWPozniejszymZakresiePoZmianie()
        {
            // The base event (2 Feb 2032) lies before this range, so all five March copies come
            // from repetition. 2032 is a leap year, so 2 Feb + 28 days = 1 Mar.
            var obserwator = new ObserwatorZdarzen(new DateTime(2032, 3, 1), new DateTime(2032, 3, 31));
            EventsSupplier.Instance.Subscribe(obserwator);
            var cotygodniowe = new Event { Date = new DateTime(2032, 2, 2, 9, 30, 0), Description = "Cotygodniowe", EventKind = EventKind.USER, RepeatKind = EventRepeatKind.EVERY_WEEK };
            BazaTestowa.Zapisz(cotygodniowe);

            // This is called explicitly after the save so the observer receives a list that
            // includes the new event.
            EventsSupplier.Instance.EventsHasChanged();

            // Poniedziałki marca 2032, o godzinie zdarzenia bazowego.
            var kopie = obserwator.Zdarzenia.Where(e => e.Description == "Cotygodniowe").OrderBy(e => e.Date).ToList();
            Assert.Equal(new[] { 1, 8, 15, 22, 29 }, kopie.Select(e => e.Date.Day));
            Assert.All(kopie, e => Assert.Equal(new TimeSpan(9, 30, 0), e.Date.TimeOfDay));
            // Copies point back to the saved event through IdRepeatBase, which needs the Id
            // assigned by the save.
            Assert.All(kopie, e => Assert.Equal(cotygodniowe.Id, e.IdRepeatBase));
            EventsSupplier.Instance.Unsubscribe(obserwator);
        }

        [Fact]
        public void Walidacja_PustyOpisZdarzeniaOdrzucony_TakzePrzyZapisie()
        {
            Assert.Equal(new[] { "Pole \"Opis\" jest wymagane" }, Validator.Validate<Event>(new ValidationParameter("Description", "")));
            Assert.Empty(Validator.Validate<Event>(new ValidationParameter("Description", "Spotkanie")));

            // An empty description is also rejected when the row is saved, not only by Validator.
            Assert.ThrowsAny<HibernateException>(() => BazaTestowa.Zapisz(new Event { Date = new DateTime(2033, 1, 1), Description = "" }));
        }

        [Fact]
        public void KsiazkaKucharska_ZapisujePrzepisZTypemIKanalem_ListujeIUsuwa()
        {
            // Jak przy pobieraniu przepisu: typ i kanał zapisane we własnych sesjach, przepis w kolejnej.
            var typ = new RSS_Typy_Przepisow { RTP_Id = 7, RTP_Nazwa = "Zupy", RTP_Nazwa_LPoj = "Zupa", RTP_DataModyfikacji = DateTime.Now };
            using (ISession sesja = Sesja())
            {
                // The type is saved and refreshed in its own session before the item is linked to
                // it.
                sesja.SaveOrUpdate(typ);
                sesja.Refresh(typ);
            }
            BazaTestowa.Zapisz(new RSS_Kanaly { RK_Id = 3, RK_Nazwa = "Kuchnia", RK_Url = "http://localhost/rss" });
            RSS_Kanaly kanal = RSS_Kanaly.PobierzKanalPrzepisuZBazy(3);
            var przepis = new RSS_Pozycje { RP_Id = 501, RP_Tytul = "Żurek", RP_DataDodaniaDoKsiazki = DateTime.Now };

            using (ISession sesja = Sesja())
            using (ITransaction transakcja = sesja.BeginTransaction())
            {
                // The item goes into both the type's and the channel's collections inside one
                // transaction, and is then saved once.
                typ.RSS_Pozycje.Add(przepis);
                kanal.RSS_Pozycje.Add(przepis);
                sesja.SaveOrUpdate(przepis);
                transakcja.Commit();
            }

            Assert.Equal("Zupy", RSS_Typy_Przepisow.PobierzTypPrzepisuZBazy(7).RTP_Nazwa);
            Assert.Equal("Żurek", RSS_Pozycje.PobierzPozycjeZBazy(501).RP_Tytul);
            Assert.Single(RSS_Pozycje.PobierzWszystkiePozycjeZBazy(7, 0), p => p.RP_Id == 501);
            Assert.Contains(RSS_Pozycje.PobierzWszystkiePozycjeZBazy(0, 1), p => p.RP_Id == 501);
            // Type 8 has no items, so the type filter excludes 501.
            Assert.Empty(RSS_Pozycje.PobierzWszystkiePozycjeZBazy(8, 0));
            Assert.Single(RSS_Kanaly.PobierzKanalPrzepisuZBazy(3).RSS_Pozycje);

            // Removal takes the entity's Id as read back from the database, not RP_Id 501.
            RSS_Pozycje.UsunPozycjeZBazy(RSS_Pozycje.PobierzPozycjeZBazy(501).Id);
            Assert.Null(RSS_Pozycje.PobierzPozycjeZBazy(501));
        }
    }
}
