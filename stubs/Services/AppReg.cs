// Zastępnik: serwer licencji AppReg (SOAP). Zawsze odmawia (stubs/Services, README).
using System;
using System.ServiceModel;
using TalviRix.AktywacjaWebService;

namespace Services
{
    /// <summary>
    /// Serwer rejestracji, aktywacji i licencji programu. Odpowiada na każdą operację w jej kształcie i każdej
    /// odmawia: nie rejestruje, nie aktywuje, nie zwalnia licencji, nie pokazuje danych prenumeratora.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AppReg : AppRegPortType
    {
        private const string Odmowa = "Zastępnik serwera licencji: odmowa.";

        private static KomunikatAktywacja OdmowaAktywacji()
        {
            return new KomunikatAktywacja { Status = false, TrescKomunikatu = Odmowa };
        }

        private static KomunikatAsystent OdmowaAsystenta()
        {
            return new KomunikatAsystent { Status = false, Komunikat = Odmowa };
        }

        public AplikacjaAktywacjaAsystentResponse AplikacjaAktywacjaAsystent(AplikacjaAktywacjaAsystentRequest request)
        {
            return new AplikacjaAktywacjaAsystentResponse { komunikatAktywacja = OdmowaAsystenta() };
        }

        public AplikacjaDezaktywacjaAsystentResponse AplikacjaDezaktywacjaAsystent(AplikacjaDezaktywacjaAsystentRequest request)
        {
            return new AplikacjaDezaktywacjaAsystentResponse { komunikatAktywacja = OdmowaAsystenta() };
        }

        public AplikacjaAktywacjaResponse AplikacjaAktywacja(AplikacjaAktywacjaRequest request)
        {
            return new AplikacjaAktywacjaResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public DataTestowaResponse DataTestowa(DataTestowaRequest request)
        {
            return new DataTestowaResponse { data = DateTime.Now };
        }

        public TestPolaczeniaWebServiceResponse TestPolaczeniaWebService(TestPolaczeniaWebServiceRequest request)
        {
            return new TestPolaczeniaWebServiceResponse { data = DateTime.Now };
        }

        public AplikacjaAktywacjaEWydanieResponse AplikacjaAktywacjaEWydanie(AplikacjaAktywacjaEWydanieRequest request)
        {
            return new AplikacjaAktywacjaEWydanieResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public AplikacjaRejestracjaResponse AplikacjaRejestracja(AplikacjaRejestracjaRequest request)
        {
            return new AplikacjaRejestracjaResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public AplikacjaDeaktywacjaResponse AplikacjaDeaktywacja(AplikacjaDeaktywacjaRequest request)
        {
            return new AplikacjaDeaktywacjaResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public AplikacjaWeryfikacjaResponse AplikacjaWeryfikacja(AplikacjaWeryfikacjaRequest request)
        {
            return new AplikacjaWeryfikacjaResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public EmailZadanieWeryfikacjiResponse EmailZadanieWeryfikacji(EmailZadanieWeryfikacjiRequest request)
        {
            return new EmailZadanieWeryfikacjiResponse { komunikatAktywacja = OdmowaAktywacji() };
        }

        public EmailZadanieWeryfikacjiRodzajResponse EmailZadanieWeryfikacjiRodzaj(EmailZadanieWeryfikacjiRodzajRequest request)
        {
            return new EmailZadanieWeryfikacjiRodzajResponse(OdmowaAktywacji());
        }

        public EmailSprawdzWeryfikacjeResponse EmailSprawdzWeryfikacje(EmailSprawdzWeryfikacjeRequest request)
        {
            return new EmailSprawdzWeryfikacjeResponse(OdmowaAktywacji());
        }

        public RodzajKontaPobierzResponse RodzajKontaPobierz(RodzajKontaPobierzRequest request)
        {
            return new RodzajKontaPobierzResponse(new KomunikatKonto());
        }

        public WyswietlDaneLogowaniaResponse WyswietlDaneLogowania(WyswietlDaneLogowaniaRequest request)
        {
            return new WyswietlDaneLogowaniaResponse(new WyswietlDaneLogowania { Status = false });
        }

        public WyslijKodAktywacyjnyResponse WyslijKodAktywacyjny(WyslijKodAktywacyjnyRequest request)
        {
            return new WyslijKodAktywacyjnyResponse(new KomunikatStatus());
        }

        public PrzypomnijNazweUzytkownikaResponse PrzypomnijNazweUzytkownika(PrzypomnijNazweUzytkownikaRequest request)
        {
            return new PrzypomnijNazweUzytkownikaResponse(new KomunikatStatus());
        }

        public GetLicensesListResponse GetLicensesList(GetLicensesListRequest request)
        {
            return new GetLicensesListResponse { LicensesList = new LicensesList() };
        }

        public AplikacjaAktywacjaAccessResponse AplikacjaAktywacjaAccess(AplikacjaAktywacjaAccessRequest request)
        {
            return new AplikacjaAktywacjaAccessResponse { komunikatAktywacja = OdmowaAktywacji() };
        }
    }
}
