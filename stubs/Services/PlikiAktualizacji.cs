// Zastępnik: pliki aktualizacji programu (informacja o wersji, plik modułów, instalator) podawane
// przez HTTPS z plików zastępnika Pliki/ (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace Services
{
    /// <summary>
    /// Podaje pliki pod adresem "&lt;adres&gt;pliki/&lt;nazwa&gt;"; nieznana nazwa daje 404.
    /// </summary>
    public class PlikiAktualizacji : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private Thread watek;

        /// <summary>
        /// Pliki według nazwy; na starcie te z folderu Pliki/ zastępnika.
        /// </summary>
        public IDictionary<string, byte[]> Pliki { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public void Start(Uri adres)
        {
            var zestaw = typeof(PlikiAktualizacji).Assembly;
            const string przedrostek = "Services.Pliki.";
            foreach (string zasob in zestaw.GetManifestResourceNames())
            {
                if (!zasob.StartsWith(przedrostek))
                    continue;
                using (var strumien = zestaw.GetManifestResourceStream(zasob))
                using (var pamiec = new MemoryStream())
                {
                    strumien.CopyTo(pamiec);
                    Pliki[zasob.Substring(przedrostek.Length)] = pamiec.ToArray();
                }
            }
            // Ten sam port co usługi SOAP, które WCF nasłuchuje na wszystkich adresach ("*").
            listener.Prefixes.Add(adres.Scheme + "://*:" + adres.Port + "/pliki/");
            listener.Start();
            watek = new Thread(Obsluguj) { IsBackground = true };
            watek.Start();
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
                    byte[] dane;
                    if (Pliki.TryGetValue(Path.GetFileName(kontekst.Request.Url.AbsolutePath), out dane))
                    {
                        kontekst.Response.ContentLength64 = dane.Length;
                        kontekst.Response.OutputStream.Write(dane, 0, dane.Length);
                    }
                    else
                    {
                        kontekst.Response.StatusCode = 404;
                    }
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
