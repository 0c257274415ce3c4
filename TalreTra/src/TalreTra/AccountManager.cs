/*
 * Drives account sign-in and follow-up against the login web service and its WPF dialogs. Login
 * and DataCompletion each build an account request, call the service through a client from
 * LogowanieWebServiceConnectionProxy, and map the service's response code into a LoginStatus whose
 * Status says whether the step succeeded. A 403 answer is read further by LoginDataRead or
 * DataCompletionRead, which set account lists, flags or validation errors on that LoginStatus.
 * DataCompletionWindowShow and ShowInfoAboutExistingAccount open modal windows and hand back the
 * LoginStatus or account the user ended with. AutoLoginLinkGet fetches one of two auto-login URLs
 * for an account id, and the ApplicationKind given at construction is passed on only to the
 * existing-account window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalreTra.LogowanieWebService;
using StatusOperacji;
using TalreTra.Entities;
using System.Windows;
using TalreTra.Windows;

namespace TalreTra
{
    public class AccountManager
    {
        /// <summary>
        /// Set once in the constructor and read only by ShowInfoAboutExistingAccount.
        /// </summary>
        public TalreTra.Enums.ApplicationKind ApplicationKind { get; private set; }

        public AccountManager(TalreTra.Enums.ApplicationKind applicationKind)
        {
            this.ApplicationKind = applicationKind;
        }

        /// <summary>
        /// Wyswietla okno do uzupelnienia informacji.
        /// </summary>
        public Status DataCompletionWindowShow(ref LoginStatus loginStatus, AccountManager talreTra, Window owner)
        {
            // Starts as success; only an exception while creating or showing the window turns it
            // into a failure, so a dialog that closes normally always reports success.
            var status = new Status(true);
            try
            {
                // loginStatus goes to the window by ref, but the value the caller finally sees is
                // the one read back from the window's LoginStatus property after the dialog
                // closes, replacing whatever was passed in.
                var windowInformationAboutToShortPassword = new WindowDataCompletion(ref loginStatus, talreTra);
                if (owner != null)
                    windowInformationAboutToShortPassword.Owner = owner;
                windowInformationAboutToShortPassword.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // ShowDialog blocks until the window closes, so LoginStatus is read only once the
                // user is done with it.
                windowInformationAboutToShortPassword.ShowDialog();
                loginStatus = windowInformationAboutToShortPassword.LoginStatus;
            }
            catch (Exception ex)
            {
                status.Message = "Podczas próby wyświetlenia okna z uzupełnieniem danych wystąpił błąd.";
                status.Details = ex.Message;
                status.Success = false;
            }
            return status;
        }

        /// <summary>
        /// Wyswietla okno z informacja o kontach powiazanych z adresem email.
        /// </summary>
        public Status ShowInfoAboutExistingAccount(LoginStatus loginStatus, Window owner, out string selectedUser)
        {
            var status = new Status(true);
            // selectedUser stays empty unless the window reports a non-empty SelectedAccount; an
            // empty choice yields Success false.
            selectedUser = string.Empty;
            // Unlike DataCompletionWindowShow there is no try/catch here, so exceptions from
            // building or showing the window reach the caller.
            var windowShowInfoAboutAccountEmail = new WindowShowInfoAboutAccountEmail(loginStatus, this.ApplicationKind);
            windowShowInfoAboutAccountEmail.Owner = owner;
            windowShowInfoAboutAccountEmail.ShowDialog();
            if (!String.IsNullOrEmpty(windowShowInfoAboutAccountEmail.SelectedAccount))
            {
                selectedUser = windowShowInfoAboutAccountEmail.SelectedAccount;
            }
            else
            {
                status.Success = false;
            }
            return status;
        }

        /// <summary>
        /// Zwraca wskazany link autologowania.
        /// </summary>
        public String AutoLoginLinkGet(int idAccount, TalreTra.Enums.AutoLoginLinkKind autoLoginLinkKind)
        {
            // The empty string is the result of any failure: a link kind not listed in the switch,
            // or any exception from creating the client or calling the service, which the empty
            // catch discards.
            String autologinLink = string.Empty;
            try
            {
                using (var logowanieWebService = LogowanieWebServiceConnectionProxy.Instance.GetClient())
                {
                    // Both kinds come from the same GetAutoLoginUrl reply; ACCOUNT takes
                    // autologinKonto and LICENSE takes autologinLicencje, and only one service
                    // call is made either way.
                    switch (autoLoginLinkKind)
                    {
                        case TalreTra.Enums.AutoLoginLinkKind.ACCOUNT:
                            autologinLink = logowanieWebService.GetAutoLoginUrl(idAccount).autologinKonto;
                            break;
                        case TalreTra.Enums.AutoLoginLinkKind.LICENSE:
                            autologinLink = logowanieWebService.GetAutoLoginUrl(idAccount).autologinLicencje;
                            break;
                    }
                }
            }
            catch
            {
            }
            return autologinLink;
        }

        /// <summary>
        /// Sends the credentials and returns a LoginStatus whose Status.Success is true only for
        /// code 200, or for 403 when the nested login_data code is 1. Exceptions from the service
        /// call are not caught and propagate to the caller.
        /// </summary>
        public LoginStatus Login(String userName, String password)
        {
            var loginStatus = new LoginStatus();
            // Starts as failure, so branches other than the successful ones only need to add a
            // message.
            var status = new Status(false);
            using (var logowanieWebService = LogowanieWebServiceConnectionProxy.Instance.GetClient())
            {
                var account = new account() { username = userName, password = password };
                var loginResult = logowanieWebService.Login(account);
                var responseData = loginResult.response_data;

                switch (responseData.code)
                {
                    case 500: // błędny format wiadomości XML
                        status.Message = responseData.message;
                        break;
                    case 200: // Zalogowano poprawnie
                        // On 200 the accounts array is copied into a new list, but
                        // MultipleAccounts and AccountNeddsToBeUpdated are not set here.
                        loginStatus.Accounts = new List<account>(loginResult.login_data.accounts);
                        status.Success = true;
                        break;
                    case 403: // Zalogowano poprawnie - komunikat o koniecznosci zmiany danych
                        var loginData = loginResult.login_data;
                        // The status returned by LoginDataRead replaces the local one entirely, so
                        // its Success and Message are what the caller gets.
                        status = LoginDataRead(loginData, loginStatus);
                        break;
                    default: // Błąd logowania - sytuacje brzegowe, kiedy nie wie dlaczego 
                        status.Message = "Podczas logowania wystąpił błąd.";
                        break;
                }
                // Assigned after the switch so every branch, including default, stores its Status
                // on the result.
                loginStatus.Status = status;
            }
            return loginStatus;
        }

        /// <summary>
        /// Uzupelnia informacje.
        /// </summary>
        public LoginStatus DataCompletion(int idAccount, string email, string password)
        {
            var loginStatus = new LoginStatus();
            var status = new Status(false);
            using (var logowanieWebService = LogowanieWebServiceConnectionProxy.Instance.GetClient())
            {
                var account = new account() { id = idAccount, password = password, email = email };
                var dataCompletionResult = logowanieWebService.AccountCompletion(account);
                var responseData = dataCompletionResult.response_data;
                switch (responseData.code)
                {
                    case 500: // błędny format wiadomości XML
                        status.Message = responseData.message;
                        break;
                    case 200: // Sukces operacji uzupełnienia danych konta
                        status.Success = true; 
                        loginStatus.AccountCompletion = dataCompletionResult.completion_data.account_completion;
                        // The reply's account_completion object is kept, but its password and
                        // email are overwritten with the caller's arguments, so the result holds
                        // exactly what was entered.
                        loginStatus.AccountCompletion.password = password;  // password we przekazanym przez uzytkownika   
                        loginStatus.AccountCompletion.email = email;       // email we przekazanym przez uzytkownika
                        break;
                    case 403:
                        var completionData = dataCompletionResult.completion_data;
                        status = DataCompletionRead(completionData, loginStatus);
                        break;
                    default: // Błąd operacji uzupełnienia danych konta - sytuacje brzegowe, kiedy nie wie dlaczego 
                        status.Message = "Podczas uzupełniania danych konta wystąpił błąd";
                        break;
                }
                loginStatus.Status = status;
            }
            return loginStatus;
        }

        /// <summary>
        /// Odczyt odpowiedzi podczas operacji uzupelnienia danych.
        /// </summary>
        private Status DataCompletionRead(completion_data completionData, LoginStatus loginStatus)
        {
            // Only code 1 succeeds. Codes 2 and 100 pass the service's info text through as the
            // message, while code 10 leaves Message unset and reports field problems through
            // loginStatus.ErrorsList instead.
            var status = new Status(false);
            switch (completionData.code)
            {
                case 1: 
                    // Operacja przebiegła bez zastrzeżeń
                    status.Success = true;
                    break;
                case 100:
                case 2:
                    // info
                    status.Message = completionData.info;
                    break;
                case 10: // Błędnie wypełnione pole
                    // ErrorsList is filled only when both validation and its errors array are
                    // present; otherwise code 10 gives a failed status with no message and no
                    // errors.
                    if (completionData.validation != null && completionData.validation.errors != null)
                    {
                        loginStatus.ErrorsList = completionData.validation.errors.ToList();
                    }
                    break;
                default: // nie przewidziany
                    status.Message = "Podczas uzupełniania danych konta wystąpił błąd.";
                    break;
            }
            return status;
        }

        /// <summary>
        /// Read credentials check response
        /// </summary>
        private Status LoginDataRead(login_data loginData, LoginStatus loginStatus)
        {
            // Only code 1 yields Success true. Codes 61, 62, 63 and 81 also return a failed status
            // without a message; their outcome lives in loginStatus.Accounts plus MultipleAccounts
            // or AccountNeddsToBeUpdated, which the caller has to inspect.
            var status = new Status(false);
            switch (loginData.code)
            {
                case 1:
                    // Operacja przebiegła bez zastrzeżeń
                    status.Success = true;
                    break;
                // Codes 10 and 100 behave the same: a failure carrying the service's info text.
                case 10:
                    // info
                    status.Message = loginData.info;
                    break;
                case 61: // Konto jednoosobowe Login/Email w polu login - użytkownik ma przypisaną licencję
                case 62: // Konto kancelaryjne Login/Email w polu login - użytkownik ma przypisaną licencję
                    loginStatus.Accounts = new List<account>(loginData.accounts);
                    loginStatus.MultipleAccounts = false;
                    break;
                // Same list copy as 61 and 62; this is the only code that sets MultipleAccounts to
                // true.
                case 63: // Login/Email nie pasuja do zadnego konta - lista kont stowarzyszonych z emailem
                    loginStatus.Accounts = new List<account>(loginData.accounts);
                    loginStatus.MultipleAccounts = true;
                    break;
                case 81: // Należy poprawić dane konta – przekazana lista własności z atrybutami (tymczasowy)
                    loginStatus.Accounts = new List<account>(loginData.accounts);
                    // Code 81 sets AccountNeddsToBeUpdated and leaves MultipleAccounts untouched.
                    loginStatus.AccountNeddsToBeUpdated = true;
                    break;
                case 100:
                    // info
                    status.Message = loginData.info;
                    break;
                default: // Błąd logowania - sytuacje brzegowe, kiedy nie wie dlaczego 
                    status.Message = "Podczas logowania wystąpił błąd.";
                    break;
            }
            return status;
        }
    }
}
