using System;
using System.Collections.Generic;
using System.Linq;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Interfaces;
using NHibernate;
using System.IO;
using System.Runtime.CompilerServices;
using AsystentBazaDanych;
using ASYSTENTUstawienia;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Baza programu w pustym katalogu tymczasowym: %APPDATA% (pod Mono XDG_CONFIG_HOME) wskazuje
    /// ten katalog, tak jak program czyta ścieżkę z <see cref="Ustawienia"/>. Pierwszy start
    /// menedżera sesji tworzy katalog i plik bazy.
    /// </summary>
    public class BazaTestowa : IDisposable
    {
        public BazaTestowa()
        {
            katalog = Path.Combine(Path.GetTempPath(), "TalviRixTesty-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", katalog);
            PlikIstnialPrzedStartem = File.Exists(Ustawienia.PlikBazaAsystentPelnaSciezka);
            Start();
        }

        /// <summary>
        /// Osobna metoda: Mono może zainicjować typ menedżera już przy kompilacji metody, która go
        /// używa, a ścieżka bazy musi być ustawiona wcześniej.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Start()
        {
            NHibernateSessionManager.Instance.Initialize();
        }

        private readonly string katalog;

        public bool PlikIstnialPrzedStartem { get; private set; }

        public void Dispose()
        {
            Directory.Delete(katalog, true);
        }

        /// <summary>
        /// Zapisuje encje w jednej transakcji.
        /// </summary>
        public static void Zapisz(params object[] encje)
        {
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            using (ITransaction transakcja = sesja.BeginTransaction())
            {
                foreach (object encja in encje)
                    sesja.Save(encja);
                transakcja.Commit();
            }
        }
    }

    /// <summary>
    /// Obserwator dostawcy zdarzeń z zakresem dat; trzyma ostatnio wczytane zdarzenia.
    /// </summary>
    public class ObserwatorZdarzen : IEventsObserver
    {
        public ObserwatorZdarzen(DateTime od, DateTime @do)
        {
            EventsDateFrom = od;
            EventsDateTo = @do;
        }

        public DateTime EventsDateFrom { get; private set; }
        public DateTime EventsDateTo { get; private set; }
        public List<Event> Zdarzenia = new List<Event>();

        public void EventsLoad(IEnumerable<Event> events)
        {
            Zdarzenia = events.ToList();
        }

        public void RegisterSupplier(IEventsSupplier eventsSupplier)
        {
        }
    }

    [CollectionDefinition("Baza")]
    public class BazaKolekcja : ICollectionFixture<BazaTestowa>
    {
    }
}
