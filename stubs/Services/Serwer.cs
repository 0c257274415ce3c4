// Zastępnik: usługi sieciowe programu uruchomione na tym komputerze (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using TalreTra.LogowanieWebService;

namespace Services
{
    /// <summary>
    /// Hostuje usługi zastępcze pod jednym adresem bazowym HTTPS, każdą pod własną ścieżką.
    /// </summary>
    public class Serwer : IDisposable
    {
        private readonly List<ServiceHost> hosty = new List<ServiceHost>();

        public Serwer(Uri adres)
        {
            Adres = adres;
        }

        /// <summary>
        /// Adres bazowy, np. https://localhost:44380/.
        /// </summary>
        public Uri Adres { get; }

        /// <summary>
        /// Certyfikat serwera, zrobiony przy pierwszym starcie.
        /// </summary>
        public X509Certificate2 Certyfikat { get; private set; }

        /// <summary>
        /// Usługa logowania (SOAP), pod ścieżką "logowanie".
        /// </summary>
        public Logowanie Logowanie { get; } = new Logowanie();

        public void Start()
        {
            Certyfikat = CertyfikatSerwera.Przygotuj(Adres.Port);
            Hostuj(typeof(logowaniePortType), Logowanie, "logowanie");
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
        }
    }
}
