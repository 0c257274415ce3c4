/*
 * Tests the shared connection checker against a local test server that answers and against an
 * address where nothing listens, with both the synchronous and the asynchronous check. It also
 * checks that a subscribed observer receives each reported result in order, and that the file
 * downloader saves a served document to disk but reports an empty response as an error. The
 * constructor sets the proxy helper to no proxy before each test, so requests go straight to the
 * loopback server. The observer is removed in a finally block, so the singleton checker does not
 * keep it after the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using ConfigurableProxy;
using ConfigurableProxy.Entities;
using ConfigurableProxy.Enums;
using Nordazo.InternetConnection;
using Nordazo.InternetConnection.Interfaces;
using Nordazo.InternetConnection.Texts;
using Xunit;

namespace TalviRix.Tests
{
    public class ConnectionCheckerTests : TestySieci
    {
        private class Obserwator : IInternetConnectionStatusObserver
        {
            /// <summary>
            /// Each notification is stored as text with its address, in arrival order, so the whole
            /// sequence can be compared in one assertion.
            /// </summary>
            public readonly List<string> Zdarzenia = new List<string>();
            public void ConnectionErrorHasOccurred(Uri address) => Zdarzenia.Add("błąd " + address);
            public void ConnectionWorksOK(Uri address) => Zdarzenia.Add("ok " + address);
        }

        public ConnectionCheckerTests()
        {
            ProxyHelper.Instance.InitializeProxy(new ProxyConfig { ConfigType = ConfigType.NO_PROXY });
        }

        [Fact]
        public async Task CheckConnection_OnlineDlaOdpowiadajacegoAdresu_OfflineDlaZamknietegoPortu_IMowiObserwatorom()
        {
            var obserwator = new Obserwator();
            ConnectionChecker.Instance.Subscribe(obserwator);
            // No server is started on the port returned by SerwerTestowy.WolnyPort, so checks
            // against this address are expected to fail.
            string zamkniety = "http://127.0.0.1:" + SerwerTestowy.WolnyPort() + "/";
            try
            {
                // The handler only sets a status code: 200 for the root path and 404 for every
                // other path.
                using (var strona = new SerwerTestowy(k => k.Response.StatusCode = k.Request.Url.AbsolutePath == "/" ? 200 : 404))
                {
                    Assert.True(ConnectionChecker.Instance.CheckConnection(strona.Adres).Success);
                    // Każda odpowiedź serwera, także błąd HTTP, znaczy, że adres działa.
                    Assert.True(ConnectionChecker.Instance.CheckConnection(strona.Adres + "brak", false).Success);

                    // The expected list has a single ok entry for the two successful checks, so
                    // the check called with false is not passed on to observers; the failed
                    // synchronous and asynchronous checks each add one error entry.
                    var status = ConnectionChecker.Instance.CheckConnection(zamkniety);
                    Assert.False(status.Success);
                    Assert.False(string.IsNullOrEmpty(status.Message));
                    Assert.False((await ConnectionChecker.Instance.CheckConnectionAsync(zamkniety)).Success);

                    Assert.Equal(new[] { "ok " + strona.Adres, "błąd " + zamkniety, "błąd " + zamkniety }, obserwator.Zdarzenia);
                }
            }
            finally
            {
                ConnectionChecker.Instance.UnSubscribe(obserwator);
            }
        }

        [Fact]
        public async Task FileDownloader_ZapisujeDokument_APustyZglaszaJakoBlad()
        {
            byte[] dokument = Encoding.ASCII.GetBytes("%PDF-1.4 dokument");
            using (var strona = new SerwerTestowy(k =>
            {
                if (k.Request.Url.AbsolutePath == "/dokument.pdf")
                    k.Response.OutputStream.Write(dokument, 0, dokument.Length);
            }))
            {
                var pobieranie = new FileDownloader();

                IDownloadStatus wynik = await pobieranie.DownloadDocumentAsync(strona.Adres + "dokument.pdf", strona.Adres);
                Assert.True(wynik.Success);
                Assert.Equal(dokument, File.ReadAllBytes(wynik.FilePath));
                // The downloaded file is deleted here, so repeated runs do not leave copies
                // behind.
                File.Delete(wynik.FilePath);

                // The handler writes nothing for this path, so the body is empty, and the download
                // is expected to fail with the library's empty-file message.
                IDownloadStatus pusty = await pobieranie.DownloadDocumentAsync(strona.Adres + "pusty.pdf", strona.Adres);
                Assert.False(pusty.Success);
                Assert.Equal(InternetConnectionTexts.ErrorDownloadingFileEmptyFile, pusty.Message);
            }
        }
    }
}
