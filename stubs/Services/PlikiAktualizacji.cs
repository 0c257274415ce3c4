// Zastępnik: pliki aktualizacji programu (informacja o wersji, plik modułów, instalator) i listy
// serwerów stacji radiowych, podawane przez HTTPS z plików zastępnika Pliki/ (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Services
{
    /// <summary>
    /// Podaje pliki pod adresem "&lt;adres&gt;pliki/&lt;nazwa&gt;" (HTTPS i HTTP); nieznana nazwa daje 404.
    /// </summary>
    public class PlikiAktualizacji : UslugaHttp
    {
        /// <summary>
        /// Pliki według nazwy; na starcie te z folderu Pliki/ zastępnika.
        /// </summary>
        public IDictionary<string, byte[]> Pliki { get; } = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public void Start(Uri adres, Uri adresHttp)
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
            Start("pliki/", adres, adresHttp);
        }

        protected override void Obsluz(HttpListenerContext kontekst)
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
        }
    }
}
