// Zastępnik: usługa HTTPS zastępnika pod jedną ścieżką adresu bazowego (stubs/Services, README).
using System;
using System.Net;
using System.Text;
using System.Threading;

namespace Services
{
    /// <summary>
    /// Nasłuchuje pod "&lt;adres&gt;&lt;ścieżka&gt;" (jednym albo kilkoma adresami) na osobnym wątku i
    /// oddaje każde zapytanie <see cref="Obsluz"/>.
    /// </summary>
    public abstract class UslugaHttp : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private Thread watek;

        protected void Start(string sciezka, params Uri[] adresy)
        {
            // Na wszystkich adresach komputera ("*"), jak usługi SOAP w WCF na tym samym porcie.
            foreach (Uri adres in adresy)
                listener.Prefixes.Add(adres.Scheme + "://*:" + adres.Port + "/" + sciezka);
            listener.Start();
            watek = new Thread(Obsluguj) { IsBackground = true };
            watek.Start();
        }

        /// <summary>
        /// Odpowiada na jedno zapytanie; odpowiedź zamyka wołający.
        /// </summary>
        protected abstract void Obsluz(HttpListenerContext kontekst);

        /// <summary>
        /// Zapisuje tekst odpowiedzi w UTF-8.
        /// </summary>
        public static void Odpowiedz(HttpListenerContext kontekst, string tekst)
        {
            byte[] dane = Encoding.UTF8.GetBytes(tekst);
            kontekst.Response.OutputStream.Write(dane, 0, dane.Length);
        }

        private void Obsluguj()
        {
            while (true)
            {
                HttpListenerContext kontekst;
                try
                {
                    kontekst = listener.GetContext();
                }
                catch (Exception)
                {
                    // Zamknięty.
                    return;
                }
                try
                {
                    Obsluz(kontekst);
                    kontekst.Response.Close();
                }
                catch (Exception)
                {
                    // Klient się rozłączył.
                }
            }
        }

        public void Dispose()
        {
            if (watek == null)
                return;
            listener.Close();
            watek.Join();
            watek = null;
        }
    }
}
