/*
 * Tests the scheduler logic without WPF views, against the shared test database of the "Baza"
 * collection. Events are saved through Zapisz, which then tells EventsSupplier that events
 * changed, so day objects from ScheduleFactory see the new rows. The tests cover ISO week numbers,
 * the month model, changing a day's date, the nearest day holding an accepted event kind, the
 * user-event reminder timer, and deleting a repeated event through the non-public event service
 * after confirming its dialog. Each test uses its own year, so events saved by one test do not
 * land on days checked by another.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Threading;
using AsystentBazaDanych;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Helpers;
using AsystentKalendarz;
using AsystentKalendarz.Entities;
using AsystentKalendarz.Helpers;
using NHibernate;
using StatusOperacji;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Terminarz (004) bez widoków WPF: tygodnie, modele dnia, tygodnia i miesiąca z bazy,
    /// najbliższy dzień ze zdarzeniami, przypomnienie i usuwanie zdarzenia.
    /// </summary>
    [Collection("Baza")]
    public class KalendarzTests
    {
        /// <summary>
        /// The parameter makes xUnit supply the shared database fixture of the Baza collection; the
        /// body needs nothing more.
        /// </summary>
        public KalendarzTests(BazaTestowa baza)
        {
        }

        private static void Zapisz(params Event[] zdarzenia)
        {
            BazaTestowa.Zapisz(zdarzenia);
            // Tak jak po zapisie w programie: dostawca wczytuje zdarzenia na nowo i powiadamia dni.
            EventsSupplier.Instance.EventsHasChanged();
        }

        [Fact]
        public void Tydzien_NumerIsoIPierwszyDzienNaPrzelomieLat()
        {
            // 31 December 2007 is a Monday, and the ISO week holding it contains 3 January 2008,
            // so it counts as week 1 of 2008.
            Assert.Equal(1, Tools.WeekNumber(new DateTime(2007, 12, 31)));

            int numer, rok;
            // 1 January 2021 is a Friday, so it falls in week 53 of 2020, and the year comes back
            // as 2020, not 2021.
            Tools.WeekNumberAndYear(new DateTime(2021, 1, 1), out numer, out rok);
            Assert.Equal(53, numer);
            Assert.Equal(2020, rok);

            // 1 January 2009 is a Thursday, so week 1 of 2009 begins on Monday 29 December 2008.
            Assert.Equal(new DateTime(2008, 12, 29), Tools.FirstDateOfWeek(2009, 1));
            Assert.Equal(new DateTime(2020, 12, 28), Tools.FirstDateOfWeek(2020, 53));
        }

        [Fact]
        public void Miesiac_TygodnieOdPoniedzialku_DniZeZdarzeniamiZBazy()
        {
            // The first event has a 10:00 time yet appears on 29 February, so days collect events
            // by date alone.
            Zapisz(new Event { Date = new DateTime(2040, 2, 29, 10, 0, 0), Description = "Przestępny", EventKind = EventKind.USER },
                   new Event { Date = new DateTime(2040, 3, 1), Description = "Marcowe", EventKind = EventKind.EXTERNAL_GENERAL });

            MonthInfo luty = ScheduleFactory.Instance.GetMonthInfo(2040, 2);

            // 1 lutego 2040 to środa: pięć tygodni od 30 stycznia do 4 marca.
            Assert.Equal(5, luty.WeeksInfo.Count);
            Assert.Equal(new DateTime(2040, 1, 30), luty.WeeksInfo.First().DaysInfo.First().Date);
            Assert.Equal(new DateTime(2040, 3, 4), luty.WeeksInfo.Last().DaysInfo.Last().Date);
            // Every week holds all seven days, including days from the neighbouring months.
            Assert.All(luty.WeeksInfo, t => Assert.Equal(7, t.DaysInfo.Count));
            DayInfo dwudziestyDziewiaty = luty.WeeksInfo.SelectMany(t => t.DaysInfo).Single(d => d.Date == new DateTime(2040, 2, 29));
            Assert.Equal("Przestępny", Assert.Single(dwudziestyDziewiaty.Events).Description);
            Assert.Equal("Środa", dwudziestyDziewiaty.DayName);

            // Dzień w tygodniu i w miesiącu to ten sam obiekt z pamięci fabryki.
            DayInfo pierwszyMarca = ScheduleFactory.Instance.GetDayInfo(new DateTime(2040, 3, 1, 15, 0, 0));
            Assert.Same(pierwszyMarca, luty.WeeksInfo.Last().DaysInfo.Single(d => d.Date.Day == 1));
            Assert.Equal("Marcowe", Assert.Single(pierwszyMarca.Events).Description);
        }

        [Fact]
        public void Dzien_ZmianaDatyWczytujeZdarzeniaNowegoDnia()
        {
            Zapisz(new Event { Date = new DateTime(2042, 4, 1, 9, 0, 0), Description = "Pierwszy", EventKind = EventKind.USER },
                   new Event { Date = new DateTime(2042, 4, 2, 9, 0, 0), Description = "Drugi", EventKind = EventKind.USER });
            var dzien = new DayInfo(new DateTime(2042, 4, 1));
            // Registering with the supplier is what lets the day load events again when its Date
            // changes below.
            dzien.RegisterSupplier(EventsSupplier.Instance);

            dzien.Date = new DateTime(2042, 4, 2);

            Assert.Equal("Drugi", Assert.Single(dzien.Events).Description);
            // Unsubscribing keeps the singleton supplier from holding and notifying this day in
            // later tests.
            EventsSupplier.Instance.Unsubscribe(dzien);
        }

        [Fact]
        public void NajblizszyDzien_TenSamGdyMaZdarzenie_InaczejKolejnyZBazy()
        {
            Zapisz(new Event { Date = new DateTime(2041, 5, 10), Description = "Budżet maj", EventKind = EventKind.EXTERNAL_BUDGET },
                   new Event { Date = new DateTime(2041, 5, 6), Description = "Ogólne", EventKind = EventKind.EXTERNAL_GENERAL });
            var lista = new EventsListInfo();
            // Only EXTERNAL_BUDGET is accepted, so from 4 May the general event on 6 May is
            // skipped and the nearest day is 10 May.
            lista.AcceptableEventKinds.Add(EventKind.EXTERNAL_BUDGET);

            lista.DaySetUp(ScheduleFactory.Instance.GetDayInfo(new DateTime(2041, 5, 4)));
            Assert.Equal(new DateTime(2041, 5, 10), lista.NearestDayInfo.Date);
            Assert.Equal("Budżet maj", Assert.Single(lista.NearestDayInfo.Events).Description);

            lista.DaySetUp(ScheduleFactory.Instance.GetDayInfo(new DateTime(2041, 5, 10)));
            // When the selected day itself has an accepted event, the nearest day is that same
            // object.
            Assert.Same(lista.SelectedDayInfo, lista.NearestDayInfo);
        }

        [Fact]
        public void Przypomnienie_ZdarzenieUzytkownikaWBiezacejMinucie()
        {
            // Na przełomie minuty zdarzenie mogłoby minąć, zanim zegar tyknie.
            if (DateTime.Now.Second > 50)
                System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            DateTime teraz = DateTime.Now;
            // The event is set to the current minute with zero seconds, which is the minute the
            // reminder is expected to match.
            Zapisz(new Event { Date = new DateTime(teraz.Year, teraz.Month, teraz.Day, teraz.Hour, teraz.Minute, 0), Description = "Teraz", EventKind = EventKind.USER });

            // Jak program: zegar z odstępem w sekundach, obsługa zdarzenia, start.
            var zegar = new UserEventsTimer(1);
            // The frame runs the dispatcher loop on this thread, so timer ticks can be handled;
            // either the reminder handler or the 5-second limit ends it, and without the limit a
            // missing reminder would hang the test.
            var ramka = new DispatcherFrame();
            bool przypomnial = false;
            zegar.ThereIsUserEventEvent += (s, e) => { przypomnial = true; ramka.Continue = false; };
            var limit = new DispatcherTimer { Interval = TimeSpan.FromSeconds(5) };
            limit.Tick += (s, e) => ramka.Continue = false;
            zegar.TimerStart();
            limit.Start();
            Dispatcher.PushFrame(ramka);
            zegar.TimerStop();
            limit.Stop();

            Assert.True(przypomnial);
        }

        [Fact]
        public void UsuwaniePowtorzenia_PoPotwierdzeniuUsuwaZdarzenieBazowe()
        {
            var bazowe = new Event { Date = new DateTime(2043, 1, 5, 8, 0, 0), Description = "Co tydzień", EventKind = EventKind.USER, RepeatKind = EventRepeatKind.EVERY_WEEK };
            Zapisz(bazowe);
            // Na liście dnia stoi kopia z powtórzenia, tak jak ją daje dostawca zdarzeń.
            Event kopia = Event.CreateRepeatedEvent(bazowe, new DateTime(2043, 1, 12));

            // EventService is not public, so its type is taken from the assembly that holds
            // Language, and its instance comes from the non-public static GetInstance.
            Type typUslugi = typeof(Language).Assembly.GetType("EventOperations.EventService");
            object usluga = typUslugi.GetMethod("GetInstance", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Status status = default(Status);
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                // DeleteEvent opens a confirmation dialog, which Odpowiedz answers by setting
                // DialogResult.Yes; the status is captured inside the callback.
                MyInfoDialogTests.Odpowiedz(() =>
                {
                    status = (Status)typUslugi.GetMethod("DeleteEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(usluga, new object[] { kopia, sesja });
                    return DialogResult.Yes;
                }, okno => okno.DialogResult = DialogResult.Yes);
            }

            // Deleting the repeated copy removes the base event, which is checked in a fresh
            // session.
            Assert.True(status.Success);
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                Assert.Null(Event.Get(bazowe.Id, sesja));
        }
    }
}
