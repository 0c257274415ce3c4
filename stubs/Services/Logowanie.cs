// Zastępnik: usługa logowania do kont (SOAP "logowanie"), zwykły zastępnik bez bazy kont (stubs/Services, README).
using System.ServiceModel;
using TalreTra.LogowanieWebService;

namespace Services
{
    /// <summary>
    /// Odpowiada na każdą operację usługi logowanie w jej kształcie. Nie ma bazy kont: domyślnie
    /// odmawia (403, logowanie 10, uzupełnienie 2); inne kody ustawia tylko test.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Logowanie : logowaniePortType
    {
        private const string Odmowa = "Zastępnik usługi logowania nie ma bazy kont: odmowa.";

        /// <summary>
        /// Kod response_data każdej odpowiedzi.
        /// </summary>
        public int KodOdpowiedzi { get; set; } = 403;

        /// <summary>
        /// Kod login_data odpowiedzi na Login.
        /// </summary>
        public int KodLogowania { get; set; } = 10;

        /// <summary>
        /// Kod completion_data odpowiedzi na AccountCompletion.
        /// </summary>
        public int KodUzupelnienia { get; set; } = 2;

        public LoginResponse Login(LoginRequest request)
        {
            var konto = new account { username = request.account.username, email = request.account.email };
            return new LoginResponse
            {
                result = new loginResult
                {
                    response_data = new response_data { code = KodOdpowiedzi, message = Odmowa },
                    login_data = new login_data { code = KodLogowania, info = Odmowa, accounts = new[] { konto } }
                }
            };
        }

        public AccountCompletionResponse AccountCompletion(AccountCompletionRequest request)
        {
            return new AccountCompletionResponse
            {
                result = new accountCompletionResult
                {
                    response_data = new response_data { code = KodOdpowiedzi, message = Odmowa },
                    completion_data = new completion_data
                    {
                        code = KodUzupelnienia,
                        info = Odmowa,
                        account_completion = new account_completion { email = request.account.email }
                    }
                }
            };
        }

        public InformationResponse Information(InformationRequest request)
        {
            return new InformationResponse
            {
                result = new informationResult { response_data = new response_data { code = KodOdpowiedzi, message = Odmowa } }
            };
        }

        public GetAutoLoginUrlResponse GetAutoLoginUrl(GetAutoLoginUrlRequest request)
        {
            // Bez bazy kont nie ma linków autologowania.
            return new GetAutoLoginUrlResponse { autologinUrls = new autologinUrls() };
        }
    }
}
