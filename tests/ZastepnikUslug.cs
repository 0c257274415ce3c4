using System;
using System.Net;
using System.Reflection;
using Services;
using TalviRix.AktywacjaWebService;
using TalviRix.NordazoAsystentSerwisReference;
using TalviRix.TerminarzWebService;

namespace TalviRix.Tests
{
    /// <summary>
    /// Start zastępnika usług (stubs/Services) pod adresem, którego używa klient; klienci ufają tylko
    /// certyfikatowi, który zrobił zastępnik.
    /// </summary>
    internal static class ZastepnikUslug
    {
        private static string zaufanyCertyfikat;

        static ZastepnikUslug()
        {
            ServicePointManager.ServerCertificateValidationCallback =
                (nadawca, certyfikat, lancuch, bledy) => certyfikat != null && certyfikat.GetCertHashString() == zaufanyCertyfikat;
        }

        /// <summary>
        /// Startuje zastępnik na komputerze i porcie adresu usługi <paramref name="adresUslugi"/>.
        /// </summary>
        public static Serwer Start(Uri adresUslugi)
        {
            var serwer = new Serwer(new Uri(adresUslugi, "/"));
            serwer.Start();
            zaufanyCertyfikat = serwer.Certyfikat.GetCertHashString();
            return serwer;
        }

        /// <summary>
        /// Startuje zastępnik pod adresem usług z konfiguracji programu (App.config), z której czytają go klienci.
        /// </summary>
        public static Serwer StartUslugProgramu()
        {
            PrzygotujKlientow();
            return Start(new NordazoAsystentPortTypeClient().Endpoint.Address.Uri);
        }

        /// <summary>
        /// WCF Mono szuka kontraktu nazwanego w konfiguracji, przeglądając typy wczytanych zestawów; zestaw
        /// z typami WPF (których Mono nie ma) przerywa to przeglądanie wyjątkiem, ale tylko raz, potem jest
        /// pomijany. Klienci programu powstają tu, aż przeglądanie dojdzie do jego kontraktów.
        /// </summary>
        private static void PrzygotujKlientow()
        {
            for (int proba = 0; proba < 20; proba++)
            {
                try
                {
                    new AppRegPortTypeClient();
                    new NordazoAsystentPortTypeClient();
                    new TerminarzPortTypeClient();
                    return;
                }
                catch (ReflectionTypeLoadException)
                {
                }
            }
        }
    }
}
