using System;
using System.Collections;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.Web.Util;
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
            // HttpUtility Mono (program dekoduje nim teksty kanałów JSON) przy pierwszym użyciu czyta swój
            // koder z konfiguracji WWW i podmienia nią konfigurację procesu, w której stoją adresy klientów
            // SOAP. Koder ustawiony z góry omija ten odczyt.
            HttpEncoder.Current = new HttpEncoder();
            ServicePointManager.ServerCertificateValidationCallback =
                (nadawca, certyfikat, lancuch, bledy) => certyfikat != null && certyfikat.GetCertHashString() == zaufanyCertyfikat;
        }

        /// <summary>
        /// Startuje zastępnik na komputerze i porcie adresu usługi <paramref name="adresUslugi"/>.
        /// </summary>
        public static Serwer Start(Uri adresUslugi)
        {
            var serwer = new Serwer(new Uri(adresUslugi, "/"), new Uri(Properties.Settings.Default.AdresSerwisow));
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
        /// z typami WPF (których Mono nie ma), także sam program, przerywa to przeglądanie wyjątkiem i potem
        /// jest pomijany, więc kontraktów programu by nie znalazło. Trafiają one tu od razu do pamięci
        /// podręcznej tego wyszukiwania (ConfigUtil Mono; poza Mono nic się nie dzieje).
        /// </summary>
        private static void PrzygotujKlientow()
        {
            Assembly wcf = typeof(ChannelFactory).Assembly;
            Type wpisTyp = wcf.GetType("System.ServiceModel.Configuration.NamedConfigType");
            var pamiec = (IList)wcf.GetType("System.ServiceModel.Configuration.ConfigUtil")?
                .GetField("cached_named_config_types", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            if (pamiec == null || pamiec.Count > 0)
                return;
            foreach (Type kontrakt in new[] { typeof(AppRegPortType), typeof(NordazoAsystentPortType), typeof(TerminarzPortType) })
            {
                object wpis = Activator.CreateInstance(wpisTyp, true);
                wpisTyp.GetProperty("Category").SetValue(wpis, Enum.ToObject(wpisTyp.GetProperty("Category").PropertyType, 1));
                wpisTyp.GetProperty("Name").SetValue(wpis, kontrakt.GetCustomAttribute<ServiceContractAttribute>().ConfigurationName);
                wpisTyp.GetProperty("Type").SetValue(wpis, kontrakt);
                pamiec.Add(wpis);
            }
        }
    }
}
