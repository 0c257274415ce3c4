using Services;
using TalreTra;
using TalreTra.Enums;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Logowanie przez AccountManager (tak jak woła je StrefaUzytkownika) do zastępnika usługi logowanie.
    /// </summary>
    public class AccountManagerTests
    {
        /// <summary>
        /// Startuje zastępnik pod adresem klienta, którego używa AccountManager.
        /// </summary>
        private static Serwer StartSerwera()
        {
            // The server is started at the address the singleton proxy already holds, so the code
            // under test runs unchanged.
            return ZastepnikUslug.Start(LogowanieWebServiceConnectionProxy.Instance.GetClient().Endpoint.Address.Uri);
        }

        [Fact]
        public void Login_DomyslnieOdmowaZKomunikatemUslugi()
        {
            // The using block disposes the server, so each test starts its own server with default
            // settings.
            using (StartSerwera())
            {
                var wynik = new AccountManager(ApplicationKind.ASYSTENT_NORDAZO).Login("jan", "haslo");

                Assert.False(wynik.Status.Success);
                Assert.Contains("odmowa", wynik.Status.Message);
            }
        }

        /// <summary>
        /// Each row maps a response code and login code to flags: 200 means success, 403 with 63
        /// means several accounts, and 403 with 81 means the account needs completing. Every row
        /// expects exactly one account, named "jan".
        /// </summary>
        [Theory]
        [InlineData(200, 0, true, false, false)]
        [InlineData(403, 63, false, true, false)]
        [InlineData(403, 81, false, false, true)]
        public void Login_KodOdpowiedziCzytanyDoLoginStatus(int kodOdpowiedzi, int kodLogowania, bool sukces, bool wieleKont, bool doUzupelnienia)
        {
            using (var serwer = StartSerwera())
            {
                serwer.Logowanie.KodOdpowiedzi = kodOdpowiedzi;
                serwer.Logowanie.KodLogowania = kodLogowania;

                var wynik = new AccountManager(ApplicationKind.ASYSTENT_NORDAZO).Login("jan", "haslo");

                Assert.Equal(sukces, wynik.Status.Success);
                Assert.Equal(wieleKont, wynik.MultipleAccounts);
                Assert.Equal(doUzupelnienia, wynik.AccountNeddsToBeUpdated);
                Assert.Equal("jan", Assert.Single(wynik.Accounts).username);
            }
        }

        [Fact]
        public void DataCompletion_UdaneUzupelnienieZwracaWpisaneDane()
        {
            using (var serwer = StartSerwera())
            {
                serwer.Logowanie.KodOdpowiedzi = 200;

                var wynik = new AccountManager(ApplicationKind.ASYSTENT_NORDAZO).DataCompletion(7, "jan@example.invalid", "noweHaslo");

                Assert.True(wynik.Status.Success);
                Assert.Equal("jan@example.invalid", wynik.AccountCompletion.email);
                Assert.Equal("noweHaslo", wynik.AccountCompletion.password);
            }
        }
    }
}
