// Zastępnik: usługi sieciowe programu uruchomione na tym komputerze (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml.Linq;
using TalreTra.LogowanieWebService;
using TalviRix.AktywacjaWebService;
using TalviRix.NordazoAsystentSerwisReference;
using TalviRix.TerminarzWebService;

namespace Services
{
    /// <summary>
    /// Hostuje usługi zastępcze pod jednym adresem bazowym HTTPS, każdą pod własną ścieżką.
    /// </summary>
    public class Serwer : IDisposable
    {
        private readonly List<ServiceHost> hosty = new List<ServiceHost>();

        public Serwer(Uri adres, Uri adresHttp)
        {
            Adres = adres;
            AdresHttp = adresHttp;
            XElement tresci;
            using (var plik = typeof(Serwer).Assembly.GetManifestResourceStream("Services.Tresci.xml"))
                tresci = XElement.Load(plik);
            NordazoAsystent = new NordazoAsystent(tresci);
            Terminarz = new Terminarz(tresci);
            using (var plik = new StreamReader(typeof(Serwer).Assembly.GetManifestResourceStream("Services.Api.json")))
                JsonApi = new JsonApi(plik.ReadToEnd());
        }

        /// <summary>
        /// Adres bazowy, np. https://localhost:44380/.
        /// </summary>
        public Uri Adres { get; }

        /// <summary>
        /// Adres bazowy HTTP JSON API i plików, np. http://localhost:44381/ (HttpClient Mono nie pyta
        /// ServicePointManager o certyfikat, a program woła nim część API).
        /// </summary>
        public Uri AdresHttp { get; }

        /// <summary>
        /// Certyfikat serwera, zrobiony przy pierwszym starcie.
        /// </summary>
        public X509Certificate2 Certyfikat { get; private set; }

        /// <summary>
        /// Usługa logowania (SOAP), pod ścieżką "logowanie".
        /// </summary>
        public Logowanie Logowanie { get; } = new Logowanie();

        /// <summary>
        /// Serwer licencji (SOAP), pod ścieżką "AppReg".
        /// </summary>
        public AppReg AppReg { get; } = new AppReg();

        /// <summary>
        /// Usługa treści (SOAP), pod ścieżką "NordazoAsystent".
        /// </summary>
        public NordazoAsystent NordazoAsystent { get; }

        /// <summary>
        /// Usługa terminów (SOAP), pod ścieżką "Terminarz".
        /// </summary>
        public Terminarz Terminarz { get; }

        /// <summary>
        /// Pliki aktualizacji i listy stacji radiowych, pod ścieżką "pliki/".
        /// </summary>
        public PlikiAktualizacji PlikiAktualizacji { get; } = new PlikiAktualizacji();

        /// <summary>
        /// JSON API programu, pod ścieżką "api/" adresu HTTP.
        /// </summary>
        public JsonApi JsonApi { get; }

        public void Start()
        {
            Certyfikat = CertyfikatSerwera.Przygotuj(Adres.Port);
            Hostuj(typeof(logowaniePortType), Logowanie, "logowanie");
            Hostuj(typeof(AppRegPortType), AppReg, "AppReg");
            Hostuj(typeof(NordazoAsystentPortType), NordazoAsystent, "NordazoAsystent");
            Hostuj(typeof(TerminarzPortType), Terminarz, "Terminarz");
            PlikiAktualizacji.Start(Adres, AdresHttp);
            JsonApi.Start(AdresHttp);
        }

        private void Hostuj(Type kontrakt, object usluga, string sciezka)
        {
            var host = new ServiceHost(usluga);
            host.AddServiceEndpoint(kontrakt, new BasicHttpBinding(BasicHttpSecurityMode.Transport), new Uri(Adres, sciezka))
                .Behaviors.Add(new WyborOperacjiPoNazwie());
            host.Open();
            hosty.Add(host);
        }

        public void Dispose()
        {
            foreach (var host in hosty)
                host.Close();
            hosty.Clear();
            PlikiAktualizacji.Dispose();
            JsonApi.Dispose();
        }
    }
}
