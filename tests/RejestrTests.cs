using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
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
        private static void UsunKluczProgramu()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Sciezki.SecurePath.Sciezka, false);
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
    }
}
