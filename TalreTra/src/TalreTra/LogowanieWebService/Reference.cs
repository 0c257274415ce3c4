namespace TalreTra.LogowanieWebService {
    using System.ServiceModel;
    using System.Xml.Serialization;

    // Klasy danych i komunikatów usługi logowanie (RPC/Encoded), w kształcie, w jakim czytają je
    // logowaniePortTypeClient, AccountManager i LoginStatus.

    /// <summary>
    /// Konto użytkownika w usłudze logowania.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class account {
        public int id { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Kod i komunikat odpowiedzi (200, 403, 500).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class response_data {
        public int code { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// Wynik sprawdzenia danych logowania.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class login_data {
        public int code { get; set; }
        public string info { get; set; }
        public account[] accounts { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class loginResult {
        public response_data response_data { get; set; }
        public login_data login_data { get; set; }
    }

    /// <summary>
    /// Błędy walidacji pól uzupełnianego konta.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class validation {
        public string[] errors { get; set; }
    }

    /// <summary>
    /// Dane, którymi uzupełniono konto.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class account_completion {
        public string email { get; set; }
        public string password { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class completion_data {
        public int code { get; set; }
        public string info { get; set; }
        public validation validation { get; set; }
        public account_completion account_completion { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class accountCompletionResult {
        public response_data response_data { get; set; }
        public completion_data completion_data { get; set; }
    }

    /// <summary>
    /// Linki autologowania do konta i do licencji.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class autologinUrls {
        public string autologinKonto { get; set; }
        public string autologinLicencje { get; set; }
    }

    /// <summary>
    /// Zapytanie o informację; nikt go nie wysyła, więc nie ma pól.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class information {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/logowanie")]
    public partial class informationResult {
        public response_data response_data { get; set; }
    }

    [MessageContract(WrapperName="Login", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class LoginRequest {
        [MessageBodyMember(Namespace="", Order=0)]
        public account account;
    }

    [MessageContract(WrapperName="LoginResponse", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class LoginResponse {
        [MessageBodyMember(Namespace="", Order=0)]
        public loginResult result;
    }

    [MessageContract(WrapperName="AccountCompletion", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class AccountCompletionRequest {
        [MessageBodyMember(Namespace="", Order=0)]
        public account account;
    }

    [MessageContract(WrapperName="AccountCompletionResponse", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class AccountCompletionResponse {
        [MessageBodyMember(Namespace="", Order=0)]
        public accountCompletionResult result;
    }

    [MessageContract(WrapperName="Information", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class InformationRequest {
        [MessageBodyMember(Namespace="", Order=0)]
        public information information_data;
    }

    [MessageContract(WrapperName="InformationResponse", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class InformationResponse {
        [MessageBodyMember(Namespace="", Order=0)]
        public informationResult result;
    }

    [MessageContract(WrapperName="GetAutoLoginUrl", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class GetAutoLoginUrlRequest {
        [MessageBodyMember(Namespace="", Order=0)]
        public int accountId;
    }

    [MessageContract(WrapperName="GetAutoLoginUrlResponse", WrapperNamespace="http://ws.publisher.example/soap/logowanie", IsWrapped=true)]
    public partial class GetAutoLoginUrlResponse {
        [MessageBodyMember(Namespace="", Order=0)]
        public autologinUrls autologinUrls;
    }
}
