using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using AsystentBazaDanych;
using AsystentBazaDanych.Entities.Swieta;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Helpers;
using AsystentBazaDanych.Interfaces;
using HolidayAssistant;
using NHibernate;
using Services;
using Shell;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Synchronizacja świąt i terminów przy starcie programu: usługi SOAP zastępnika (adresy z App.config
    /// programu) do bazy, odczyt zapytaniami 002.
    /// </summary>
    [Collection("Baza")]
    public class SynchronizacjaTests
    {
        /// <summary>
        /// The BazaTestowa parameter is only there so xUnit supplies the collection's database
        /// fixture; the body does nothing with it.
        /// </summary>
        public SynchronizacjaTests(BazaTestowa baza)
        {
        }

        [Fact]
        public void SynchronizeHolidays_ZastepujeSwietaSwietamiSerwisu()
        {
            // This row falls on the same 11 November as a holiday from the service, so it must be
            // gone after the sync.
            BazaTestowa.Zapisz(new Swieto { Nazwa = "Dawne święto", Dzien = 11, Miesiac = 11, Rok = 0 });

            using (ZastepnikUslug.StartUslugProgramu())
                InstanceHolder.GetInstance().SynchronizeHolidays();

            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                Assert.Equal(9, Swieto.GetAll(sesja).Count());
                // Single proves the old entry for that day was removed, not merged: exactly one
                // holiday remains, and its name and type come from the service.
                var swieto = Assert.Single(Swieto.Get(new DateTime(2031, 11, 11), sesja));
                Assert.Equal("Narodowe Święto Niepodległości", swieto.Nazwa);
                Assert.Equal(1, swieto.IdTypSwieta);
            }

            // Pusta lista świąt z serwisu nie zastępuje zapisanych.
            using (Serwer serwer = ZastepnikUslug.StartUslugProgramu())
            {
                ((XElement)typeof(NordazoAsystent).GetField("tresci", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serwer.NordazoAsystent)).Elements("swieto").Remove();
                InstanceHolder.GetInstance().SynchronizeHolidays();
            }

            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                Assert.Equal(9, Swieto.GetAll(sesja).Count());
        }

        [Fact]
        public void SyncCalendarEvents_ZastepujeTerminyZewnetrzne_ZostawiaWlasneIPowiadamia()
        {
            int rok = DateTime.Today.Year;
            // One row is external and one is the user's own, so the sync can be seen to replace
            // only external events.
            BazaTestowa.Zapisz(new Event { Date = new DateTime(rok, 2, 2), Description = "Dawny termin", EventKind = EventKind.EXTERNAL_GENERAL },
                   new Event { Date = new DateTime(rok, 2, 3), Description = "Moje spotkanie", EventKind = EventKind.USER });
            var obserwator = new ObserwatorZdarzen(new DateTime(DateTime.Today.Year, 1, 1), new DateTime(DateTime.Today.Year, 12, 31));
            // The observer is subscribed before the sync so it catches the notifications for the
            // whole current year.
            EventsSupplier.Instance.Subscribe(obserwator);

            using (ZastepnikUslug.StartUslugProgramu())
                CalendarSyncer.GetInstance().SyncCalendarEvents();
            // The observer is unsubscribed right away so it collects nothing outside this sync.
            EventsSupplier.Instance.Unsubscribe(obserwator);

            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                var zewnetrzne = Event.GetExternalList(sesja).ToList();
                Assert.Equal(6, zewnetrzne.Count);
                Assert.DoesNotContain(zewnetrzne, e => e.Description == "Dawny termin");
                var vat = Assert.Single(zewnetrzne, e => e.Date == new DateTime(rok, 1, 25));
                Assert.Equal(EventKind.EXTERNAL_GENERAL, vat.EventKind);
                Assert.Equal(2, zewnetrzne.Count(e => e.EventKind == EventKind.EXTERNAL_BUDGET));
                Assert.Contains(Event.GetList(rok, new[] { EventKind.USER }, sesja), e => e.Description == "Moje spotkanie");
            }
            // The observer received the new 25 January event, so the sync notified EventsSupplier
            // subscribers.
            Assert.Contains(obserwator.Zdarzenia, e => e.Date == new DateTime(rok, 1, 25));
        }

        [Fact]
        public void SyncCalendarEvents_TerminZeZlymLinkiem_ZostawiaDawneTerminy()
        {
            int rok = DateTime.Today.Year;
            BazaTestowa.Zapisz(new Event { Date = new DateTime(rok, 2, 5), Description = "Termin sprzed złej odpowiedzi", EventKind = EventKind.EXTERNAL_GENERAL });

            using (Serwer serwer = ZastepnikUslug.StartUslugProgramu())
            {
                var tresci = (XElement)typeof(Terminarz).GetField("tresci", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serwer.Terminarz);
                // This entry's link attribute is not an address, which makes the whole service
                // reply unusable.
                tresci.Add(new XElement("termin", new XAttribute("dzien", 6), new XAttribute("miesiac", 2), new XAttribute("rodzaj", 2),
                    new XAttribute("tytul", "Termin ze złym linkiem"), new XAttribute("link", "to nie adres")));
                CalendarSyncer.GetInstance().SyncCalendarEvents();
            }

            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                Assert.Contains(Event.GetExternalList(sesja), e => e.Description == "Termin sprzed złej odpowiedzi");
        }

        [Fact]
        public void BezSerwisu_SwietaITerminyZostajaBezZmian()
        {
            int rok = DateTime.Today.Year;
            BazaTestowa.Zapisz(new Swieto { Nazwa = "Święto bez serwisu", Dzien = 2, Miesiac = 2, Rok = rok },
                   new Event { Date = new DateTime(rok, 2, 4), Description = "Termin bez serwisu", EventKind = EventKind.EXTERNAL_BUDGET });

            // Zastępnik nie działa: usługi są nieosiągalne.
            InstanceHolder.GetInstance().SynchronizeHolidays();
            CalendarSyncer.GetInstance().SyncCalendarEvents();

            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                Assert.Contains(Swieto.GetAll(sesja), s => s.Nazwa == "Święto bez serwisu");
                Assert.Contains(Event.GetExternalList(sesja), e => e.Description == "Termin bez serwisu");
            }
        }
    }
}
