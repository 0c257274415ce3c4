namespace TalviRix.NordazoAsystentSerwisReference {
    using System;
    using System.Xml.Serialization;

    // Klasy danych i komunikatów usługi NordazoAsystent (RPC/Encoded), w kształcie, w jakim czytają je
    // NordazoAsystentPortTypeClient, Logowanie, HolidayAssistant, Klasy.PoGodzinach i okna programu.
    // Typy, których nikt nie czyta (Imieniny, SzyfrowanieTest, TekstStatus, listy RSS), nie mają pól.

    /// <summary>
    /// Sentencja dnia.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Sentencja {
        public string Autor { get; set; }
        public string Tresc { get; set; }
    }

    /// <summary>
    /// Imię obchodzące imieniny danego dnia.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Imiona {
        public string Imie { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Imieniny {
    }

    /// <summary>
    /// Święto; rok 0 oznacza święto co roku.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Swieta {
        public int Dzien { get; set; }
        public int Miesiac { get; set; }
        public int Rok { get; set; }
        public int IdTypSwieta { get; set; }
        public string Nazwa { get; set; }
    }

    /// <summary>
    /// Płatny dostęp ważny od DataOd do DataDo, podpisany sumą kontrolną zapytania.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Dostep {
        public string SumaKontrolna { get; set; }
        public DateTime DataOd { get; set; }
        public DateTime DataDo { get; set; }
    }

    /// <summary>
    /// Artykuł (przepis) z kanału RSS; Glowny i Nowy jako liczby 0/1.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Artykul {
        public int Id { get; set; }
        public int KanalId { get; set; }
        public int Pozycja { get; set; }
        public int TypPrzepisuId { get; set; }
        public string Tytul { get; set; }
        public string Opis { get; set; }
        public string Tresc { get; set; }
        public string Autor { get; set; }
        public string Guid { get; set; }
        public string Link { get; set; }
        public string Obrazek { get; set; }
        public string ObrazekBase64 { get; set; }
        public int Glowny { get; set; }
        public int Nowy { get; set; }
        public bool Widoczny { get; set; }
        public DateTime DataDodania { get; set; }
        public DateTime DataModyfikacji { get; set; }
        public DateTime DataPublikacji { get; set; }
        public DateTime GlownyData { get; set; }
        public DateTime WyswietlOd { get; set; }
        public DateTime WyswietlDo { get; set; }
    }

    /// <summary>
    /// Kanał RSS.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class Kanal {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public int IloscZnakowZajawka { get; set; }
        public string Url { get; set; }
        public DateTime DataModyfikacji { get; set; }
    }

    /// <summary>
    /// Typ przepisu (nazwa w liczbie mnogiej i pojedynczej).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class TypPrzepisu {
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string NazwaLPoj { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatArtykulRSS {
        public Artykul Dane { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatKanalRSS {
        public Kanal Dane { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatTypPrzepisuRSS {
        public TypPrzepisu Dane { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class SzyfrowanieTest {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class TekstStatus {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatListaRSS {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatKanalyRSS {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/NordazoAsystent")]
    public partial class KomunikatTypyPrzepisowRSS {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzIloscObserwowanychTematowZNowymiKomentarzami", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string IdLogowanie;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string KluczAplikacji;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Ilosc;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzSentencje", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzSentencjeRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzSentencjeResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzSentencjeResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.Sentencja Sentencje;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzImieniny", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzImieninyRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public System.DateTime Data;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzImieninyResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzImieninyResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.Imiona[] Imie;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzImieninyWszystkie", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzImieninyWszystkieRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzImieninyWszystkieResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzImieninyWszystkieResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.Imieniny[] Imie;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzSwietaWszystkie", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzSwietaWszystkieRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzSwietaWszystkieResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzSwietaWszystkieResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.Swieta[] Imie;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzKomunikatDlaCiebie", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzKomunikatDlaCiebieRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string UIDAplikacji;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string KluczPlatne;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string IdUserPlatne;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string KluczForum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string IdUserForum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string KluczSklep;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string IdUserSklep;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzKomunikatDlaCiebieResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzKomunikatDlaCiebieResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public bool PokazKomunikaty;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzKomunikatDlaCiebie2", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzKomunikatDlaCiebie2Request {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string UIDAplikacji;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string KluczPlatne;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string IdUserPlatne;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string KluczForum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string IdUserForum;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public string KluczSklep;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=6)]
        public string IdUserSklep;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzKomunikatDlaCiebie2Response", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzKomunikatDlaCiebie2Response {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.SzyfrowanieTest SzyfrowanieTest;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzArtykulyRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzArtykulyRSSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int dzialId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public bool tylkoWidoczne;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzArtykulyRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzArtykulyRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatListaRSS KomunikatListaRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzArtykulRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzArtykulRSSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int id;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzArtykulRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzArtykulRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatArtykulRSS KomunikatArtykulRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzKanalRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzKanalRSSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int id;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzKanalRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzKanalRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatKanalRSS KomunikatKanalRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzKanalyRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzKanalyRSSRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzKanalyRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzKanalyRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatKanalyRSS KomunikatKanalyRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzTypPrzepisuRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzTypPrzepisuRSSRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public int id;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzTypPrzepisuRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzTypPrzepisuRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatTypPrzepisuRSS KomunikatTypPrzepisuRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzTypyPrzepisowRSS", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzTypyPrzepisowRSSRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="pobierzTypyPrzepisowRSSResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class pobierzTypyPrzepisowRSSResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatTypyPrzepisowRSS KomunikatTypyPrzepisowRSS;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzDostepy", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzDostepyRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Uid;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string Klucz;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string IdLogowanie;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string Token;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string SumaKontrolna;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public int IdAplikacji;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzDostepyResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzDostepyResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.Dostep[] Dostepy;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="MechanizmLogowania", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class MechanizmLogowaniaRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Klucz;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string IdLogowania;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string Guid;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="MechanizmLogowaniaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class MechanizmLogowaniaResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public bool ZapiszGuid;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DodajGuidAplikacji", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class DodajGuidAplikacjiRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Guid;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public int IdAplikacja;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public System.DateTime Data;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="DodajGuidAplikacjiResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class DodajGuidAplikacjiResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public bool ZapiszGuid;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="MechanizmDodawaniaTmpGuid", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class MechanizmDodawaniaTmpGuidRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string Guid;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string IdAplikacja;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string GuidTmp;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="MechanizmDodawaniaTmpGuidResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class MechanizmDodawaniaTmpGuidResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public bool ZapiszGuidTmp;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzNazwaPrenumeraty", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzNazwaPrenumeratyRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="PobierzNazwaPrenumeratyResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class PobierzNazwaPrenumeratyResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.NordazoAsystentSerwisReference.TekstStatus TekstStatus;
    }
}
