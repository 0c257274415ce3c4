using System;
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
    /// menedżera sesji tworzy plik bazy.
    /// </summary>
    public class BazaTestowa : IDisposable
    {
        public BazaTestowa()
        {
            katalog = Path.Combine(Path.GetTempPath(), "TalviRixTesty-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", katalog);
            // Katalog ustawień zakłada program (konfiguracja użytkownika) przed bazą.
            Directory.CreateDirectory(Ustawienia.KatalogUstawieniaUzytkownika);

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
    }

    [CollectionDefinition("Baza")]
    public class BazaKolekcja : ICollectionFixture<BazaTestowa>
    {
    }
}
