using System;
using System.Net;
using System.Net.Sockets;
using Xunit;

// Ustawienia proxy działają na cały proces (WebRequest.DefaultWebProxy), więc testy idą po kolei.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalviRix.Tests
{
    /// <summary>
    /// Testy zmieniające proxy całego procesu; po każdym teście wraca poprzednie.
    /// </summary>
    public abstract class TestySieci : IDisposable
    {
        private readonly IWebProxy poprzednieProxy = WebRequest.DefaultWebProxy;

        public void Dispose()
        {
            WebRequest.DefaultWebProxy = poprzednieProxy;
        }
    }

    /// <summary>
    /// Mały serwer HTTP na 127.0.0.1 dla testów: każde żądanie obsługuje podana funkcja.
    /// </summary>
    public sealed class SerwerTestowy : Services.UslugaHttp
    {
        private readonly Action<HttpListenerContext> obsluga;

        public SerwerTestowy(Action<HttpListenerContext> obsluga, int port = 0)
        {
            this.obsluga = obsluga;
            Port = port != 0 ? port : WolnyPort();
            Start(string.Empty, new Uri(Adres));
        }

        protected override void Obsluz(HttpListenerContext kontekst)
        {
            obsluga(kontekst);
        }

        public int Port { get; }

        public string Adres => "http://127.0.0.1:" + Port + "/";

        /// <summary>
        /// Numer portu, na którym nikt nie słucha.
        /// </summary>
        public static int WolnyPort()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            return port;
        }
    }
}
