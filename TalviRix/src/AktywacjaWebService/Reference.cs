namespace TalviRix.AktywacjaWebService {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailZadanieWeryfikacjiRodzajResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EmailZadanieWeryfikacjiRodzajResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
        
        public EmailZadanieWeryfikacjiRodzajResponse() {
        }
        
        public EmailZadanieWeryfikacjiRodzajResponse(TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja) {
            this.komunikatAktywacja = komunikatAktywacja;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailSprawdzWeryfikacje", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EmailSprawdzWeryfikacjeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
        
        public EmailSprawdzWeryfikacjeRequest() {
        }
        
        public EmailSprawdzWeryfikacjeRequest(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            this.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailSprawdzWeryfikacjeResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EmailSprawdzWeryfikacjeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
        
        public EmailSprawdzWeryfikacjeResponse() {
        }
        
        public EmailSprawdzWeryfikacjeResponse(TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja) {
            this.komunikatAktywacja = komunikatAktywacja;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RodzajKontaPobierz", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RodzajKontaPobierzRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.LoginHaslo LoginHaslo;
        
        public RodzajKontaPobierzRequest() {
        }
        
        public RodzajKontaPobierzRequest(TalviRix.AktywacjaWebService.LoginHaslo LoginHaslo) {
            this.LoginHaslo = LoginHaslo;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RodzajKontaPobierzResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RodzajKontaPobierzResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatKonto RodzajKonta;
        
        public RodzajKontaPobierzResponse() {
        }
        
        public RodzajKontaPobierzResponse(TalviRix.AktywacjaWebService.KomunikatKonto RodzajKonta) {
            this.RodzajKonta = RodzajKonta;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyswietlDaneLogowania", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyswietlDaneLogowaniaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAsystentInfo AktywacjaAsystentInfo;
        
        public WyswietlDaneLogowaniaRequest() {
        }
        
        public WyswietlDaneLogowaniaRequest(TalviRix.AktywacjaWebService.AktywacjaAsystentInfo AktywacjaAsystentInfo) {
            this.AktywacjaAsystentInfo = AktywacjaAsystentInfo;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyswietlDaneLogowaniaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyswietlDaneLogowaniaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.WyswietlDaneLogowania WyswietlDaneLogowania;
        
        public WyswietlDaneLogowaniaResponse() {
        }
        
        public WyswietlDaneLogowaniaResponse(TalviRix.AktywacjaWebService.WyswietlDaneLogowania WyswietlDaneLogowania) {
            this.WyswietlDaneLogowania = WyswietlDaneLogowania;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyslijKodAktywacyjny", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyslijKodAktywacyjnyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string email;
        
        public WyslijKodAktywacyjnyRequest() {
        }
        
        public WyslijKodAktywacyjnyRequest(string email) {
            this.email = email;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyslijKodAktywacyjnyResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyslijKodAktywacyjnyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus;
        
        public WyslijKodAktywacyjnyResponse() {
        }
        
        public WyslijKodAktywacyjnyResponse(TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus) {
            this.KomunikatStatus = KomunikatStatus;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrzypomnijNazweUzytkownika", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrzypomnijNazweUzytkownikaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string emailUzytkownicy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string[] Uzytkownik;
        
        public PrzypomnijNazweUzytkownikaRequest() {
        }
        
        public PrzypomnijNazweUzytkownikaRequest(string emailUzytkownicy, string[] Uzytkownik) {
            this.emailUzytkownicy = emailUzytkownicy;
            this.Uzytkownik = Uzytkownik;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrzypomnijNazweUzytkownikaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrzypomnijNazweUzytkownikaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus;
        
        public PrzypomnijNazweUzytkownikaResponse() {
        }
        
        public PrzypomnijNazweUzytkownikaResponse(TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus) {
            this.KomunikatStatus = KomunikatStatus;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicensesList", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetLicensesListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.GetLicensesInput Input;
        
        public GetLicensesListRequest() {
        }
        
        public GetLicensesListRequest(TalviRix.AktywacjaWebService.GetLicensesInput Input) {
            this.Input = Input;
        }
    }
}

namespace TalviRix.AktywacjaWebService {
    using System;
    using System.Xml;
    using System.Xml.Serialization;

    // Klasy danych i komunikatów usługi AppReg (RPC/Encoded), których brakowało powyżej, w kształcie,
    // w jakim czytają je AppRegPortTypeClient, AktywacjaAplikacji i StrefaUzytkownika.

    /// <summary>
    /// Dane aktywacji modułu (serwisy płatne, forum, sklep).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class AktywacjaAsystentInfo {
        public string Klucz { get; set; }
        public string Nazwa { get; set; }
        public string Login { get; set; }
        public string Haslo { get; set; }
        public string Token { get; set; }
        public string SumaKontrolna { get; set; }
        public int IdUser { get; set; }
        public int NrAbonenta { get; set; }
        public int Modul { get; set; }

        /// <summary>
        /// Tekst, którego skrót MD5 zapisuje się w rejestrze obok danych modułu (Platne/Forum/SklepSecure).
        /// </summary>
        public string BuildKey() {
            return string.Concat(Modul, "|", Klucz, "|", Nazwa, "|", NrAbonenta, "|", Login, "|", IdUser);
        }
    }

    /// <summary>
    /// Odpowiedź na aktywację i zwolnienie modułu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class KomunikatAsystent {
        public bool Status { get; set; }
        public string Komunikat { get; set; }
        public AktywacjaAsystentInfo AktywacjaAsystentInfo { get; set; }
    }

    /// <summary>
    /// Dane rejestracji programu (zapis w rejestrze: AktywacjaAplikacji.Zapisz, odczyt: CreateAppInfo).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class AktywacjaAplikacjiInfo {
        public int RodzajAktywacjiInt { get; set; }
        public int IdUser { get; set; }
        public int IdAplikacja { get; set; }
        public int IdEmailWeryfikacja { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Firma { get; set; }
        public string Email { get; set; }
        public string Klucz { get; set; }
        public string Token { get; set; }
        public string UidEmailWeryfikacja { get; set; }
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
        public bool EmailJestZweryfikowany { get; set; }
        public bool LicencjaJestPrawidlowa { get; set; }
        public bool ZgodaPrzetwarzanie { get; set; }
        public bool ZgodaOtrzymywanieNordazo { get; set; }
        public bool ZgodaOtrzymywanieInni { get; set; }

        /// <summary>
        /// Tekst, którego skrót MD5 jest zapisaną sumą "secure" rejestracji. Obejmuje tylko pola zapisane
        /// w rejestrze razem z nią: dane weryfikacji adresu e-mail dochodzą później (RequestEmailVerification),
        /// a identyfikator programu, token i ważność licencji nie są zapisywane. Brak tekstu liczy się jak
        /// tekst pusty, tak jak przy zapisie.
        /// </summary>
        public string C6jJ1qTMfB() {
            return string.Join("|", RodzajAktywacjiInt, Imie ?? string.Empty, Nazwisko ?? string.Empty, Firma ?? string.Empty, Email ?? string.Empty,
                XmlConvert.ToString(DataOd, XmlDateTimeSerializationMode.RoundtripKind), XmlConvert.ToString(DataDo, XmlDateTimeSerializationMode.RoundtripKind),
                Klucz ?? string.Empty, IdUser, ZgodaPrzetwarzanie, ZgodaOtrzymywanieNordazo, ZgodaOtrzymywanieInni);
        }
    }

    /// <summary>
    /// Odpowiedź na rejestrację, aktywację i weryfikację programu.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class KomunikatAktywacja {
        public bool Status { get; set; }
        public string TrescKomunikatu { get; set; }
        public string SumaKontrolna { get; set; }
        public AktywacjaAplikacjiInfo AktywacjaAplikacjiInfo { get; set; }
    }

    /// <summary>
    /// Dana konta prenumeratora i to, czy ją pokazać.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class WyswietlanieDanej {
        public bool CzyWyswietlic { get; set; }
        public string Zawartosc { get; set; }
    }

    /// <summary>
    /// Dane prenumeratora do pokazania w strefie użytkownika.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class WyswietlDaneLogowania {
        public bool Status { get; set; }
        public bool SubkontoWyswietlanie { get; set; }
        public WyswietlanieDanej NazwaWyswietlanie { get; set; }
        public WyswietlanieDanej NrAbonentaWyswietlanie { get; set; }
    }

    // Typy operacji, których program nie woła albo których odpowiedzi nie czyta: kształt nieznany, bez pól.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class LoginHaslo {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class KomunikatKonto {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class KomunikatStatus {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class GetLicensesInput {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class LicensesList {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/AppReg")]
    public partial class License {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaAsystent", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaAsystentRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAsystentInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaAsystentResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaAsystentResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAsystent komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaDezaktywacjaAsystent", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaDezaktywacjaAsystentRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAsystentInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaDezaktywacjaAsystentResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaDezaktywacjaAsystentResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAsystent komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacja", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DataTestowa", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class DataTestowaRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DataTestowaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class DataTestowaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public System.DateTime data;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TestPolaczeniaWebService", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TestPolaczeniaWebServiceRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TestPolaczeniaWebServiceResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TestPolaczeniaWebServiceResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public System.DateTime data;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaEWydanie", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaEWydanieRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaEWydanieResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaEWydanieResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaRejestracja", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaRejestracjaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaRejestracjaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaRejestracjaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaDeaktywacja", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaDeaktywacjaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaDeaktywacjaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaDeaktywacjaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaWeryfikacja", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaWeryfikacjaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaWeryfikacjaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaWeryfikacjaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailZadanieWeryfikacji", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class EmailZadanieWeryfikacjiRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailZadanieWeryfikacjiResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class EmailZadanieWeryfikacjiResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailZadanieWeryfikacjiRodzaj", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class EmailZadanieWeryfikacjiRodzajRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public int rodzajKonta;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicensesListResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class GetLicensesListResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.LicensesList LicensesList;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaAccess", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaAccessRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int idApp;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public int accessId;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="AplikacjaAktywacjaAccessResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class AplikacjaAktywacjaAccessResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
    }
}
