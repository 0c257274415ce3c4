/*
 * Tests ProxyHelper against small loopback HTTP servers from SerwerTestowy, on ports taken from
 * WolnyPort. Each test configures a manual proxy through ProxyHelper.Instance.InitializeProxy,
 * which replaces the process-wide WebRequest.DefaultWebProxy. The tests check four things: routing
 * through the proxy, exclusions, credentials surviving XML serialization, and the remembered
 * failure of an unreachable proxy. A fourth test reads WCF client addresses from a temporary
 * config file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml.Serialization;
using ConfigurableProxy;
using ConfigurableProxy.Entities;
using ConfigurableProxy.Enums;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Inheriting TestySieci makes each test restore the default proxy that was in place before it
    /// ran.
    /// </summary>
    public class ProxyHelperTests : TestySieci
    {
        /// <summary>
        /// HTTP proxy on loopback at the given port, either a running test server or a free port
        /// with no listener.
        /// </summary>
        internal static ProxyConfig ProxyReczne(int port)
        {
            var konfiguracja = new ProxyConfig { ConfigType = ConfigType.MANUAL };
            konfiguracja.HTTPAddress.Address = "127.0.0.1";
            konfiguracja.HTTPAddress.Port = port;
            return konfiguracja;
        }

        /// <summary>
        /// WebClient uses the process default proxy, so the returned text shows which server
        /// actually answered.
        /// </summary>
        private static string Pobierz(string adres)
        {
            using (var klient = new WebClient())
                return klient.DownloadString(adres);
        }

        [Fact]
        public void TrybReczny_ZadaniaIdaPrzezProxy_AWykluczonyAdresBezposrednio()
        {
            // The proxy server echoes RawUrl, which for a proxied request is the absolute target
            // URL.
            using (var strona = new SerwerTestowy(k => SerwerTestowy.Odpowiedz(k, "strona")))
            using (var proxy = new SerwerTestowy(k => SerwerTestowy.Odpowiedz(k, "proxy " + k.Request.RawUrl)))
            {
                var konfiguracja = ProxyReczne(proxy.Port);
                // Pusty wpis na liście wykluczeń nie może wyłączać proxy dla wszystkich adresów.
                konfiguracja.ExcludePatterns = "inny.example,";
                ProxyHelper.Instance.InitializeProxy(konfiguracja);

                Assert.Equal("proxy " + strona.Adres + "a", Pobierz(strona.Adres + "a"));
                // Zmiana portu w adresie proxy nie zostawia w pamięci dawnego proxy.
                konfiguracja.HTTPAddress.Port = strona.Port;
                // There is no new InitializeProxy call here: the default proxy must already report
                // the port just set on the same config object.
                Assert.Equal(strona.Port, WebRequest.DefaultWebProxy.GetProxy(new Uri(strona.Adres + "a")).Port);
                // The port is restored so the second InitializeProxy again points at the echo
                // server.
                konfiguracja.HTTPAddress.Port = proxy.Port;

                // This exclusion names the page server's host and port, so the next download must
                // bypass the proxy and return "strona".
                konfiguracja.ExcludePatterns = "inny.example, 127.0.0.1:" + strona.Port;
                ProxyHelper.Instance.InitializeProxy(konfiguracja);

                Assert.Equal("strona", Pobierz(strona.Adres + "b"));
            }
        }

        [Fact]
        public void DaneLogowaniaDoProxy_WracajaZGetCredentialPoZapisieXml()
        {
            // Any free port will do, since only stored credentials are checked and no request is
            // sent.
            var adresProxy = new Uri("http://127.0.0.1:" + SerwerTestowy.WolnyPort() + "/");
            var konfiguracja = ProxyReczne(adresProxy.Port);
            konfiguracja.ProxyCredentials.Add(adresProxy, "jan", "tajne hasło");

            var serializator = new XmlSerializer(typeof(ProxyConfig));
            var xml = new StringWriter();
            serializator.Serialize(xml, konfiguracja);
            // The config is read back through XmlSerializer, the same way a saved configuration is
            // loaded.
            var odczytana = (ProxyConfig)serializator.Deserialize(new StringReader(xml.ToString()));
            ProxyHelper.Instance.InitializeProxy(odczytana);

            // The XML must not contain the password as readable text, yet the deserialized config
            // still returns it.
            Assert.DoesNotContain("tajne", xml.ToString());
            // Tak pyta stos HTTP po odpowiedzi 407 z tego proxy.
            NetworkCredential dane = WebRequest.DefaultWebProxy.Credentials.GetCredential(adresProxy, "Basic");
            Assert.Equal("jan", dane.UserName);
            Assert.Equal("tajne hasło", dane.Password);
        }

        [Fact]
        public void NieosiagalneProxy_JestPamietaneMinute()
        {
            int portProxy = SerwerTestowy.WolnyPort();
            var cel = new Uri("http://127.0.0.1:" + SerwerTestowy.WolnyPort() + "/");
            ProxyHelper.Instance.InitializeProxy(ProxyReczne(portProxy));

            // No server listens on the proxy port yet, so this check fails and the failure is
            // remembered.
            Assert.False(ProxyHelper.Instance.CheckConnectionThroughProxy(cel));

            using (new SerwerTestowy(k => SerwerTestowy.Odpowiedz(k, "proxy"), portProxy))
            {
                // The proxy now answers, but the remembered failure still makes the check return
                // false.
                Assert.False(ProxyHelper.Instance.CheckConnectionThroughProxy(cel));
                // Sixty-one seconds is just past the one minute the failure is kept.
                Thread.Sleep(TimeSpan.FromSeconds(61));
                Assert.True(ProxyHelper.Instance.CheckConnectionThroughProxy(cel));
            }
        }

        [Fact]
        public void GetWebServicesAddresses_CzytaAdresyKlientowWcfZKonfiguracji()
        {
            string plik = Path.GetTempFileName();
            // The file defines two client endpoints, and the expected result lists their addresses
            // in file order.
            File.WriteAllText(plik, @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <system.serviceModel>
    <client>
      <endpoint name=""a"" address=""https://uslugi.example/a"" binding=""basicHttpBinding"" contract=""A"" />
      <endpoint name=""b"" address=""https://uslugi.example/b"" binding=""basicHttpBinding"" contract=""B"" />
    </client>
  </system.serviceModel>
</configuration>");
            try
            {
                Configuration konfiguracja = ConfigurationManager.OpenMappedExeConfiguration(
                    new ExeConfigurationFileMap { ExeConfigFilename = plik }, ConfigurationUserLevel.None);

                Assert.Equal(new[] { new Uri("https://uslugi.example/a"), new Uri("https://uslugi.example/b") },
                    ProxyHelper.GetWebServicesAddresses(konfiguracja));
            }
            finally
            {
                // The temporary file is deleted even when the assertion fails.
                File.Delete(plik);
            }
        }
    }
}
