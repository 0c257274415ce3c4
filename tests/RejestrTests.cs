using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using TalviRix.Aktywacja;
using TalviRix.Enums;
using TalviRix.Rejestr;
using TalviRix.Rejestr.Klucze;
using TalviRix.Secure;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Magazyn w rejestrze (HKCU; pod Mono rejestr w ~/.mono/registry). Zapis programu nadaje kluczowi
    /// prawa konta Windows (WindowsIdentity.User), czego Mono nie ma, więc wartości zapisuje tu test, tak
    /// jak zapisuje je program: DPAPI dla liczb, tekst dla kluczy i rodzaju aktywacji.
    /// </summary>
    public class RejestrTests
    {
        /// <summary>
        /// Profil bez klucza programu, z kluczem nadrzędnym, który Windows ma w każdym profilu.
        /// </summary>
        internal static void UsunKluczProgramu()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Sciezki.SecurePath.Sciezka, false);
            Registry.CurrentUser.CreateSubKey("software").Close();
        }

        [Fact]
        public void OdczytZapisanychWartosci_PodmienionaWartoscNieJestPrzyjeta()
        {
            UsunKluczProgramu();
            try
            {
                Assert.Equal(0, ObslugaRejestru.PlatneIdUser);
                Assert.Equal(RodzajRejestracji.BRAK_DANYCH, ObslugaRejestru.RodzajAktywacji);

                using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(Sciezki.SecurePath.Sciezka))
                {
                    klucz.SetValue(Machine.PlatneIdUser.Klucz, new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes("42"), DataProtectionScope.CurrentUser));
                    klucz.SetValue(Machine.PlatneKlucz.Klucz, "klucz-platny");
                    klucz.SetValue(User.SecureUserLocation.Klucz, "1");
                }

                Assert.Equal(42, ObslugaRejestru.PlatneIdUser);
                Assert.Equal("klucz-platny", ObslugaRejestru.PlatneKlucz);
                Assert.Equal(RodzajRejestracji.DARMOWA_Z_REJESTRACJA, ObslugaRejestru.RodzajAktywacji);

                // Wartość podmieniona poza programem: nie odszyfrowuje się, a rodzaj 2 nie istnieje.
                using (RegistryKey klucz = Registry.CurrentUser.CreateSubKey(Sciezki.SecurePath.Sciezka))
                {
                    klucz.SetValue(Machine.PlatneIdUser.Klucz, Encoding.UTF8.GetBytes("43"));
                    klucz.SetValue(User.SecureUserLocation.Klucz, "2");
                }

                Assert.Equal(0, ObslugaRejestru.PlatneIdUser);
                Assert.Equal(RodzajRejestracji.BRAK_DANYCH, ObslugaRejestru.RodzajAktywacji);
            }
            finally
            {
                UsunKluczProgramu();
            }
        }

        [Fact]
        public void PierwszyStart_BezKluczaProgramu_MoznaGoZalozyc()
        {
            UsunKluczProgramu();

            Assert.True(AktywacjaAplikacji.HasRegistryAccess());
            Assert.True(Logowanie.Logowanie.CanAccessRegistry());
            Assert.True(ObslugaRejestru.EnsureWritableKey());
        }

        /// <summary>
        /// Wpis zapisuje program ścieżką swojego exe (Assembly.GetEntryAssembly), której w domenie
        /// testów xunit nie ma, więc wpis stawia test, tak jak zapisuje go WriteStartupEntry.
        /// </summary>
        [Fact]
        public void Autostart_WpisWKluczuRunWlaczony_WylaczenieGoUsuwa()
        {
            // Klucz Run, który Windows ma w każdym profilu.
            using (RegistryKey run = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                run.SetValue(ASYSTENTUstawienia.Ustawienia.NazwaProgramu, typeof(ObslugaRejestru).Assembly.Location);
            Assert.True(ObslugaRejestru.ReadStartupFlag());

            ObslugaRejestru.WriteStartupFlag(false);
            Assert.False(ObslugaRejestru.ReadStartupFlag());
        }
    }
}
