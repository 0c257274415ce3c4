/*
 * Registers, activates and releases licences for the application and its modules against a SOAP
 * activation service, and keeps the results in the registry. Each online operation checks registry
 * permissions and that the service endpoint answers. It then builds a request with a fresh GUID
 * token and sends it through a new AppRegPortTypeClient. The reply is accepted only when the
 * MD5-based checksum echoed by the server equals one computed locally. Accepted data is written
 * through ObslugaRejestru: module licences go into per-module values with an MD5 of the data, and
 * application registration goes into user values plus a secure hash that CreateAppInfo later
 * re-checks. The server-calling methods catch their own errors and show them in a dialog, so
 * callers see only a bool or int result.
 */
using System;
using System.ServiceModel;
using MyInfoDialog;
using System.Security.AccessControl;
using System.Security;
using TalviRix.Rejestr;
using TalviRix.AktywacjaWebService;
using TalviRix.ActivationOperations;
using TalviRix.Narzedziowe;
using TalviRix.Properties;
using TalviRix.Secure;
using TalviRix.Enums;
using Bledy = TalviRix.Teksty.Bledy;
using Informacje = TalviRix.Teksty.Informacje;
using Pytania = TalviRix.Teksty.Pytania;
using ExceptionExtensionProject;
using windowsForms = System.Windows.Forms;

namespace TalviRix.Aktywacja
{
    /// <summary>
    /// Holds no state beyond the endpoint address; all persisted data lives in the registry via
    /// ObslugaRejestru, so instances are interchangeable.
    /// </summary>
    public class AktywacjaAplikacji
    {
        /// <summary>
        /// Registration kind whose stored data is accepted without the secure-hash check in
        /// CreateAppInfo and PorownajSecure; it is compared with RodzajAktywacjiInt, not with a
        /// RodzajRejestracji member.
        /// </summary>
        private const int NieweryfikowanyRodzajAktywacji = 3;

        /// <summary>
        /// Address of the default-configured service endpoint, used only to probe connectivity
        /// before a call; each call opens its own client with the same default configuration.
        /// </summary>
        private readonly string urlWebService;

        //Delegaty zdarzeń
        public delegate void DelegateCheckActivationFinished(KomunikatAsystent komunikat);
        public delegate void DelegateCheckEmailVerificationFinished(KomunikatAsystent komunikat);

        public AktywacjaAplikacji()
        {
            // Reads the address from the default endpoint configuration, so the probe targets the
            // same URL the later clients use.
            urlWebService = new AppRegPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
        }

        private static string GetText(int id)
        {
            // Looks up a resource text by numeric id; used only to obtain the two texts hashed for
            // boolean flags in the checksums.
            return Resources2.ResourceStrings.u62qixKY9I(id);
        }

        /// <summary>
        /// Stores a module licence returned by the server into that module's registry values,
        /// saving an MD5 of info.BuildKey() as the secure value. Returns true even when Modul
        /// matches none of the three cases and nothing is written; a registry failure shows a
        /// dialog and returns false.
        /// </summary>
        private bool Zapisz(AktywacjaAsystentInfo info)
        {
            bool returnValue = false;
            try
            {
                byte[] passwd = Bezpieczenstwo.ComputeMd5Hash(info.BuildKey());
                // Modul is an int, so it is compared with the enum values cast to int; the
                // paid-services case also stores the subscriber number and login, which the other
                // two modules lack.
                switch (info.Modul)
                {
                    case (int)ModulyAktywacji.SERWISY_PLATNE: { ObslugaRejestru.PlatneKlucz = info.Klucz; ObslugaRejestru.PlatneSecure = passwd; ObslugaRejestru.PlatneNazwa = info.Nazwa; ObslugaRejestru.PlatneNrAbonent = info.NrAbonenta; ObslugaRejestru.PlatneLogin = info.Login; ObslugaRejestru.PlatneIdUser = info.IdUser; break; }
                    case (int)ModulyAktywacji.FORUM: { ObslugaRejestru.ForumKlucz = info.Klucz; ObslugaRejestru.ForumSecure = passwd; ObslugaRejestru.ForumNazwa = info.Nazwa; ObslugaRejestru.ForumIdUser = info.IdUser; break; }
                    case (int)ModulyAktywacji.SKLEP: { ObslugaRejestru.SklepIdUser = info.IdUser; ObslugaRejestru.SklepKlucz = info.Klucz; ObslugaRejestru.SklepSecure = passwd; ObslugaRejestru.SklepNazwa = info.Nazwa; break; }
                }
                
                returnValue = true;
            }
            catch (Exception ex)
            {
                ///Blad zapisu aktywacji
                MyError.Pokaz(Bledy.Aktywacja.BladZapisDanychAktywacyjnych, ex.ErrorInfo(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Activates a module licence online and saves the server's copy of the licence data. The
        /// order is registry permission, connectivity, fresh key and token, checksum, service call,
        /// checksum comparison, save. Returns false when the server refuses (its message is shown)
        /// or when any step throws.
        /// </summary>
        internal bool Activate(AktywacjaAsystentInfo d)
        {
            bool returnValue = false;
            try
            {
                if (!AktywacjaAplikacji.HasRegistryAccess()) throw new UnauthorizedAccessException(Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                if (!InternetConnection.SprawdzPolaczenie(urlWebService))
                {
                    throw new EndpointNotFoundException(Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
                // The caller's key is replaced by a new random value before the checksum, so the
                // checksum covers the key actually sent.
                d.Klucz = ObliczenieSumyKontrolnejActionAktywacja();
                d.Token = Guid.NewGuid().ToString();

                using (AppRegPortTypeClient o = new AppRegPortTypeClient())
                {
                    string sumaKontrolna = string.Empty;
                    // Checksum over the new key, the application id, the module and the token; the
                    // reply must carry the same value back.
                    sumaKontrolna = ObliczenieSumyKontrolnej(d);
                    d.SumaKontrolna = sumaKontrolna;
                    KomunikatAsystent info = null;
                    info = o.AplikacjaAktywacjaAsystent(d);
                    // A null reply is turned into an exception so it ends in the common error
                    // dialog.
                    if (info == null) throw new ArgumentException(Bledy.Aktywacja.BladSerwerAktywacjiBrakOdpowiedzi);
                    if (!info.Status)
                    {
                        MyError.Pokaz(info.Komunikat, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                    }
                    else
                    {
                        // The reply is accepted only if its echoed checksum equals the locally
                        // computed one; an empty local checksum is also rejected.
                        if (string.IsNullOrEmpty(sumaKontrolna) || !sumaKontrolna.Equals(info.AktywacjaAsystentInfo.SumaKontrolna))
                            throw new ArgumentNullException(Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                        // Saves the server's returned data, not the request object d.
                        returnValue = Zapisz(info.AktywacjaAsystentInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                // The dialog is skipped if the resource text is empty.
                string komunikat = Bledy.Aktywacja.BladRejestracjaAktywacjaAplikacji;
                if (!string.IsNullOrEmpty(komunikat))
                    MyError.Pokaz(
                        komunikat,
                        ex.ErrorInfo(),
                        MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                        true);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds module data from the registry for module numbers 1, 2 and 3, reading the
        /// paid-services, forum and shop values respectively. Modul, Token and checksum are left
        /// unset. Any other number, or a module whose stored key is empty, yields a fresh blank
        /// object, so callers never get partially filled data.
        /// </summary>
        internal AktywacjaAsystentInfo BuildActivationInfo(int modul)
        {
            AktywacjaAsystentInfo info = new AktywacjaAsystentInfo();
            switch (modul)
            {
                case 1:
                    {
                        info.Klucz = ObslugaRejestru.PlatneKlucz;
                        info.IdUser = ObslugaRejestru.PlatneIdUser;
                        info.Nazwa = ObslugaRejestru.PlatneNazwa;
                        info.NrAbonenta = ObslugaRejestru.PlatneNrAbonent;
                        info.Login = ObslugaRejestru.PlatneLogin;
                        break;
                    }
                case 2:
                    {
                        info.Klucz = ObslugaRejestru.ForumKlucz;
                        info.IdUser = ObslugaRejestru.ForumIdUser;
                        info.Nazwa = ObslugaRejestru.ForumNazwa;
                        break;
                    }
                case 3:
                    {
                        info.Klucz = ObslugaRejestru.SklepKlucz;
                        info.IdUser = ObslugaRejestru.SklepIdUser;
                        info.Nazwa = ObslugaRejestru.SklepNazwa;
                        break;
                    }

            }
            // Discards values already read, such as the name and user id, when no key is stored.
            if (string.IsNullOrEmpty(info.Klucz)) info = new AktywacjaAsystentInfo();
            return info;
        }

        /// <summary>
        /// Removes stored activation data by passing the module's text from ObliczLicencje to
        /// DeleteMatchingKeys; a failure is shown in a dialog and swallowed, so callers continue as
        /// if deletion happened.
        /// </summary>
        private void UsunDaneAktywacyjne(string komunikat)
        {
            try
            {
                ObslugaRejestru.DeleteMatchingKeys(komunikat);
            }
            catch (Exception ex)
            {
                MyError.Pokaz(
                    Bledy.Aktywacja.BladUsuwanieDanychAktywacyjnych,
                    ex.ErrorInfo(),
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                    true);
            }
        }

        /// <summary>
        /// Produces a new random key: the MD5 of a new GUID plus the current local time text,
        /// rendered by BitConverter with dashes kept and lowercased. The 16 hash bytes give 47
        /// characters, e.g. "0a-1b-...", unlike the checksums, which strip the dashes to 32.
        /// </summary>
        private string ObliczenieSumyKontrolnejActionAktywacja()
        {
            Guid nowy = Guid.NewGuid();
            return BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(nowy.ToString() + DateTime.Now.ToString())).ToLower();
        }

        /// <summary>
        /// Module request checksum: lowercase hex MD5 of the key, concatenated with the application
        /// id, the module number and the token, then hashed again. E.g. with IdAplikacja 7, Modul 2
        /// and token T, the hashed input is the 32 hex chars of MD5(key) followed by "7", "2" and
        /// T. The server must compute the same value or every reply fails verification.
        /// </summary>
        private string ObliczenieSumyKontrolnej(AktywacjaAsystentInfo d)
        {
            string klucz = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Klucz)).Replace("-", string.Empty).ToLower();
            string idAplikacja = Settings.Default.IdAplikacja.ToString();
            string modul = d.Modul.ToString();
            string sumaKontrolna = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(string.Concat(klucz, idAplikacja, modul, d.Token))).Replace("-", string.Empty).ToLower();
            return sumaKontrolna;
        }

        /// <summary>
        /// Releases a module licence on the server after the user confirms, then deletes the
        /// module's local data. If the server refuses, the reply fails verification or anything
        /// throws, the user is asked whether to delete the local data anyway; agreeing also returns
        /// true. Declining the first question returns false without contacting the server.
        /// </summary>
        internal bool Deactivate(ModulyAktywacji modul)
        {
            bool returnValue = false;
            // Computed before the question because it is needed both on success and on the
            // forced-deletion path.
            string komunikat = this.ObliczLicencje(modul);
            if (windowsForms.DialogResult.Yes != MyPytanie.Pokaz(Pytania.Aktywacja.PytanieZwalnianieLicencji, true))
                return returnValue;
            try
            {
                // Here connectivity is checked before registry permission, the opposite order to
                // Activate, which decides which error the user sees when both fail.
                if (!InternetConnection.SprawdzPolaczenie(urlWebService))
                {
                    throw new EndpointNotFoundException(Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
                if (!HasRegistryAccess()) throw new UnauthorizedAccessException(Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                using (AppRegPortTypeClient o = new AppRegPortTypeClient())
                {
                    AktywacjaAsystentInfo info = new AktywacjaAsystentInfo();
                    // Each request carries the stored key and user id with a fresh token and empty
                    // login and password; a module outside the three cases leaves these unset.
                    switch (modul)
                    {
                        case ModulyAktywacji.SERWISY_PLATNE: { info.Klucz = ObslugaRejestru.PlatneKlucz; info.Token = Guid.NewGuid().ToString(); info.Login = string.Empty; info.Haslo = string.Empty; info.IdUser = ObslugaRejestru.PlatneIdUser; info.Modul = (int)modul; break; }
                        case ModulyAktywacji.FORUM: { info.Klucz = ObslugaRejestru.ForumKlucz; info.Token = Guid.NewGuid().ToString(); info.Login = string.Empty; info.Haslo = string.Empty; info.IdUser = ObslugaRejestru.ForumIdUser; info.Modul = (int)modul; break; }
                        case ModulyAktywacji.SKLEP: { info.Klucz = ObslugaRejestru.SklepKlucz; info.Token = Guid.NewGuid().ToString(); info.Login = string.Empty; info.Haslo = string.Empty; info.IdUser = ObslugaRejestru.SklepIdUser; info.Modul = (int)modul; break; }
                    }
                    string sumaKontrolna = ObliczenieSumyKontrolnej(info);
                    info.SumaKontrolna = sumaKontrolna;
                    KomunikatAsystent info2 = o.AplikacjaDezaktywacjaAsystent(info);
                    // A refusal only shows the server's message; returnValue stays false, which
                    // leads to the forced-deletion question below.
                    if (!info2.Status)
                    {
                        MyError.Pokaz(info2.Komunikat, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                    }
                    else if (sumaKontrolna.Equals(info2.AktywacjaAsystentInfo.SumaKontrolna))
                    {
                        // Local data is removed here only after the server confirms with the
                        // matching checksum.
                        this.UsunDaneAktywacyjne(komunikat);
                        returnValue = true;
                    }
                    else throw new Exception(Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                MyError.Pokaz(
                    Bledy.Aktywacja.BladDeaktywacjaAplikacji,
                    ex.ErrorInfo(),
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                    true);
            }
            // Runs after any failure, including a server refusal that did not throw.
            if (!returnValue
                && windowsForms.DialogResult.Yes == MyPytanie.Pokaz(Pytania.Aktywacja.PytanieUsunDaneAktywacyjneMimoBledu, true))
            {
                this.UsunDaneAktywacyjne(komunikat);
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Sends the same release request as Deactivate for the paid-services or forum module,
        /// without asking the user. On success it deletes the module's local data; on any failure
        /// it still deletes it, so every return is true.
        /// </summary>
        internal bool EnsureActivated(ModulyAktywacji modul)
        {
            bool returnValue = false;
            string komunikat = this.ObliczLicencje(modul);
            try
            {
                if (!InternetConnection.SprawdzPolaczenie(urlWebService))
                {
                    throw new EndpointNotFoundException(Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
                if (!HasRegistryAccess()) throw new UnauthorizedAccessException(Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                using (AppRegPortTypeClient apc = new AppRegPortTypeClient())
                {
                    AktywacjaAsystentInfo ai = new AktywacjaAsystentInfo();
                    // Only two modules are handled; for any other module the request keeps its
                    // default values when the checksum is computed.
                    switch (modul)
                    {
                        case ModulyAktywacji.SERWISY_PLATNE: { ai.Klucz = ObslugaRejestru.PlatneKlucz; ai.Token = Guid.NewGuid().ToString(); ai.Login = string.Empty; ai.Haslo = string.Empty; ai.IdUser = ObslugaRejestru.PlatneIdUser; ai.Modul = (int)modul; break; }
                        case ModulyAktywacji.FORUM: { ai.Klucz = ObslugaRejestru.ForumKlucz; ai.Token = Guid.NewGuid().ToString(); ai.Login = string.Empty; ai.Haslo = string.Empty; ai.IdUser = ObslugaRejestru.ForumIdUser; ai.Modul = (int)modul; break; }
                    }
                    string sumaKontrolna = ObliczenieSumyKontrolnej(ai);
                    ai.SumaKontrolna = sumaKontrolna;
                    KomunikatAsystent info = apc.AplikacjaDezaktywacjaAsystent(ai);
                    if (!info.Status)
                    {
                        MyError.Pokaz(info.Komunikat, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                    }
                    else if (sumaKontrolna.Equals(info.AktywacjaAsystentInfo.SumaKontrolna))
                    {
                        this.UsunDaneAktywacyjne(komunikat);
                        returnValue = true;
                    }
                    else throw new Exception(Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                MyError.Pokaz(
                    Bledy.Aktywacja.BladDeaktywacjaAplikacji,
                    ex.ErrorInfo(),
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                    true);
            }
            // Failure is not reported to the caller: local data is removed and true returned,
            // after the error dialog if one was shown.
            if (!returnValue)
            {
                this.UsunDaneAktywacyjne(komunikat);
                returnValue = true;
            }
            return returnValue;
        }

        /// <summary>
        /// Maps a module to its verification-error text, which UsunDaneAktywacyjne passes to
        /// DeleteMatchingKeys; any other value gives an empty string.
        /// </summary>
        private string ObliczLicencje(ModulyAktywacji modul)
        {
            string komunikat = string.Empty;
            switch (modul)
            {
                case ModulyAktywacji.SERWISY_PLATNE: { komunikat = Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaAktywacjiModuluPlatne; break; }
                case ModulyAktywacji.FORUM: { komunikat = Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaAktywacjiModuluForum; break; }
                case ModulyAktywacji.SKLEP: { komunikat = Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaAktywacjiModuluSklep; break; }
                case ModulyAktywacji.REJESTRACJA: { komunikat = Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaAktywacjiModuluRejestracja; break; }
            }
            return komunikat;
        }

        /// <summary>
        /// Checks that the process may write activation data. If the secure key already exists, it
        /// needs full control over it; otherwise it needs only the right to create subkeys under
        /// the user path, so the key can be created. Access and security exceptions become false;
        /// other exceptions propagate.
        /// </summary>
        internal static bool HasRegistryAccess()
        {
            bool returnValue = false;
            try
            {
                SciezkaLokalizacja l = Sciezki.SecurePath;
                if (ObslugaRejestru.KeyExists(l))
                {
                    returnValue = ObslugaRejestru.CanAccessSubKey(l.KluczGlowny, l.Sciezka, RegistryRights.FullControl);
                }
                else
                {
                    SciezkaLokalizacja l2 = Sciezki.UserPath;
                    returnValue = ObslugaRejestru.CanAccessSubKey(l2.KluczGlowny, l2.Sciezka, RegistryRights.CreateSubKey);
                }
            }
            catch (UnauthorizedAccessException)
            {
                returnValue = false;
            }
            catch (SecurityException)
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Tests whether a subkey can be opened with the given rights under a read-write permission
        /// check. An empty path returns false without touching the registry; a missing key (null)
        /// or any exception also gives false, and an opened key is disposed at once.
        /// </summary>
        internal static bool TryOpenSubKey(Microsoft.Win32.RegistryKey klucz, string sciezka, RegistryRights rights)
        {
            bool returnValue = false;
            if (string.IsNullOrEmpty(sciezka)) return false;
            try
            {
                var r = klucz.OpenSubKey(sciezka, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, rights);
                if (r == null) returnValue = false;
                else
                    using (r) { returnValue = true; }
            }
            catch { returnValue = false; }
            return returnValue;
        }

        /// <summary>
        /// Registers the application in one of the two free kinds. Registry permission is checked
        /// first, then the kind, then connectivity, which is required even for the kind that only
        /// saves locally. The server path sends a new key, the application id and a token, verifies
        /// the reply checksum and saves the returned data. If that data holds an email, it then
        /// starts email verification, whose result is not used here.
        /// </summary>
        internal bool RegisterApplication(RodzajRejestracji rodzajRejestracji, AktywacjaAplikacjiInfo d)
        {
            bool returnValue = false;
            try
            {
                if (!HasRegistryAccess()) throw new UnauthorizedAccessException(Bledy.Aktywacja.AktywacjaRejestracjaBrakUprawnienCurrentUser);
                if (rodzajRejestracji != RodzajRejestracji.DARMOWA_Z_REJESTRACJA && rodzajRejestracji != RodzajRejestracji.DARMOWA_BEZ_REJESTRACJI) throw new ArgumentException(Bledy.Aktywacja.BladNiezidentyfikowanyRodzajAktywacji);
                if (!InternetConnection.SprawdzPolaczenie(urlWebService))
                {
                    throw new EndpointNotFoundException(Bledy.Aktywacja.BladSerwerAktywacjiBrakPolaczenia);
                }
                d.RodzajAktywacjiInt = (int)rodzajRejestracji;
                // DARMOWA_BEZ_REJESTRACJI stores the caller's data locally as it is, without a
                // server call.
                if (rodzajRejestracji != RodzajRejestracji.DARMOWA_Z_REJESTRACJA)
                {
                    returnValue = Zapisz(d);
                }
                else
                {
                    d.Klucz = ObliczenieSumyKontrolnejActionAktywacja();
                    d.IdAplikacja = Settings.Default.IdAplikacja;
                    d.Token = Guid.NewGuid().ToString();
                    using (AppRegPortTypeClient ac = new AppRegPortTypeClient())
                    {
                        KomunikatAktywacja info = null;
                        info = ac.AplikacjaRejestracja(d);
                        if (info == null) throw new ArgumentException(Bledy.Aktywacja.BladSerwerAktywacjiBrakOdpowiedzi);
                        if (!info.Status)
                        {
                            MyError.Pokaz(info.TrescKomunikatu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                        }
                        else
                        {
                            // Rejestracja matches none of the named cases in
                            // ObliczenieSumyKontrolnejAktywacja, so the default branch hashes
                            // surname, key, operation number and application id; the null second
                            // argument is not read there. The checksum comes from the request d,
                            // so the server must echo a value built from the sent surname and key.
                            string sumaKontrolnaObliczona = ObliczenieSumyKontrolnejAktywacja(d, null, ActivationOperation.Rejestracja);
                            if (string.IsNullOrEmpty(sumaKontrolnaObliczona) || !sumaKontrolnaObliczona.Equals(info.SumaKontrolna)) throw new Exception(Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                            returnValue = Zapisz(info.AktywacjaAplikacjiInfo);
                            if (returnValue && !string.IsNullOrEmpty(info.AktywacjaAplikacjiInfo.Email))
                                RequestEmailVerification(info.AktywacjaAplikacjiInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = false;
                // The text depends on the requested kind; an empty resource text suppresses the
                // dialog.
                string komunikat = rodzajRejestracji == RodzajRejestracji.DARMOWA_Z_REJESTRACJA
                    ? Bledy.Aktywacja.BladRejestracjaAplikacji
                    : Bledy.Aktywacja.BladRejestracjaAktywacjaAplikacji;
                if (!string.IsNullOrEmpty(komunikat))
                    MyError.Pokaz(
                        komunikat,
                        ex.ErrorInfo(),
                        MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                        true);
            }
            return returnValue;
        }

        /// <summary>
        /// Funkcja zgłasza żądanie weryfikacji adresu email podanego przy rejestracji aplikacji
        /// </summary>
        internal int RequestEmailVerification(AktywacjaAplikacjiInfo d)
        {
            // Returns the verification id from the server, or 0 on refusal, checksum mismatch or
            // any exception. d is modified: its application id and token are overwritten before
            // sending.
            int returnValue = 0;
            KomunikatAktywacja info = null;
            try
            {
                using (AppRegPortTypeClient apConn = new AppRegPortTypeClient())
                {
                    d.IdAplikacja = Settings.Default.IdAplikacja;
                    d.Token = Guid.NewGuid().ToString();
                    info = apConn.EmailZadanieWeryfikacji(d);
                    if (!info.Status)
                    {
                        MyError.Pokaz(info.TrescKomunikatu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                    }
                    else
                    {
                        // The checksum is computed from the server's returned data, not from d,
                        // using the email branch that hashes token, email, verification id and
                        // verified flag.
                        if (!this.ObliczenieSumyKontrolnejAktywacja(info.AktywacjaAplikacjiInfo, null, ActivationOperation.EmailWeryfikacja).Equals(info.SumaKontrolna)) throw new Exception(Bledy.Aktywacja.BladSerwerAktywacjiWeryfikacjaOtrzymanychDanych);
                        returnValue = info.AktywacjaAplikacjiInfo.IdEmailWeryfikacja;
                        // Counter and UID are stored only when no positive counter exists yet, so
                        // a later request does not overwrite the first verification's values.
                        if (ObslugaRejestru.ReadUserCounter() <= 0) // pierwsza rejestracja
                        {
                            ObslugaRejestru.WriteUserCounter(returnValue);
                            ObslugaRejestru.WriteUserCompany(info.AktywacjaAplikacjiInfo.UidEmailWeryfikacja);
                        }
                        MyInformacja.Pokaz(info.TrescKomunikatu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                    }
                }
            }
            catch (Exception ex)
            {
                returnValue = 0;
                MyError.Pokaz(
                    Bledy.Aktywacja.BladZadanieWeryfikacjiAdresuEmail,
                    ex.ErrorInfo(),
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                    true);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds the reply checksum for an application operation. Every branch starts from the
        /// lowercase hex MD5 of the surname and ends by hashing a concatenation of 32-char hex
        /// parts and plain texts, giving 32 lowercase hex characters. Weryfikacja appends the
        /// operation name, while the other branches append its number; both encodings must match
        /// the server. Only the Aktywacja branch reads e, and it requires e to be non-null.
        /// </summary>
        private string ObliczenieSumyKontrolnejAktywacja(AktywacjaAplikacjiInfo d, AktywacjaAplikacjiInfo e, ActivationOperation typ)
        {
            string returnValue = string.Empty, nazwisko = string.Empty, klucz = string.Empty, token = string.Empty;

            nazwisko = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Nazwisko)).Replace("-", string.Empty).ToLower();
            switch (typ)
            {
                case ActivationOperation.Weryfikacja:
                    {
                        klucz = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Klucz)).Replace("-", string.Empty).ToLower();
                        // The text for id 184 is hashed when the licence flag is true and id 1670
                        // when false, so the flag is bound into the checksum.
                        string licencja = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.LicencjaJestPrawidlowa ? GetText(184) : GetText(1670))).Replace("-", string.Empty).ToLower();
                        string[] tablica = { nazwisko, klucz, typ.ToString(), Settings.Default.IdAplikacja.ToString(), d.Token, d.RodzajAktywacjiInt.ToString(), licencja };
                        returnValue = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(string.Concat(tablica))).Replace("-", string.Empty).ToLower();
                        break;
                    }
                case ActivationOperation.Aktywacja:
                    {
                        klucz = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Klucz)).Replace("-", string.Empty).ToLower();
                        // Dates come from e, cut to the date part and formatted without time, so a
                        // time-of-day difference does not change the checksum.
                        string dataOd = e.DataOd.Date.ToString(Informacje.Inne.FormatDatyBezCzasu);
                        string dataDo = e.DataDo.Date.ToString(Informacje.Inne.FormatDatyBezCzasu);
                        string[] tablica = { nazwisko, klucz, dataOd, dataDo, ((int)typ).ToString(), Settings.Default.IdAplikacja.ToString() };
                        returnValue = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(string.Concat(tablica))).Replace("-", string.Empty).ToLower();
                        break;
                    }
                // Both email operations share one formula; the operation number keeps their
                // checksums distinct.
                case ActivationOperation.EmailWeryfikacja:
                case ActivationOperation.EmailSprawdzanieWeryfikacji:
                    {
                        token = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Token)).Replace("-", string.Empty).ToLower();
                        string email = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Email)).Replace("-", string.Empty).ToLower();
                        string zweryfikowany = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.EmailJestZweryfikowany ? GetText(184) : GetText(1670))).Replace("-", string.Empty).ToLower();
                        string[] tablica = { nazwisko, token, ((int)typ).ToString(), Settings.Default.IdAplikacja.ToString(), email, d.IdEmailWeryfikacja.ToString(), zweryfikowany };
                        returnValue = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(string.Concat(tablica))).Replace("-", string.Empty).ToLower();
                        break;
                    }
                // Used by registration and any other operation: surname hash, key hash, operation
                // number and application id.
                default:
                    {
                        klucz = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(d.Klucz)).Replace("-", string.Empty).ToLower();
                        returnValue = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(nazwisko + klucz + ((int)typ).ToString() + Settings.Default.IdAplikacja.ToString())).Replace("-", string.Empty).ToLower();
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Rebuilds the registration data from registry values, reading each field with the same
        /// registry accessor that Zapisz writes it with. With weryfikacja false, or for the
        /// unverified kind, the data is returned as read. Otherwise an empty key or a stored hash
        /// that does not match the data yields a blank object, so callers get either verified data
        /// or nothing.
        /// </summary>
        internal AktywacjaAplikacjiInfo CreateAppInfo(bool weryfikacja)
        {
            var info = new AktywacjaAplikacjiInfo();
            info.RodzajAktywacjiInt = (int)ObslugaRejestru.RodzajAktywacji;
            info.Imie = ObslugaRejestru.ReadUserLogin();
            info.Nazwisko = ObslugaRejestru.ReadUserEmail();
            info.Firma = ObslugaRejestru.ReadUserAddress();
            info.Email = ObslugaRejestru.ReadUserPhone();
            info.DataOd = ObslugaRejestru.ReadUserBirthDate();
            info.DataDo = ObslugaRejestru.ReadUserExpiry();
            info.Klucz = ObslugaRejestru.ReadUserNote();
            info.IdUser = ObslugaRejestru.ReadMachineCode();
            info.IdEmailWeryfikacja = ObslugaRejestru.ReadUserCounter();
            info.UidEmailWeryfikacja = ObslugaRejestru.ReadUserCompany();
            info.EmailJestZweryfikowany = ObslugaRejestru.ReadUserActive();
            info.ZgodaPrzetwarzanie = ObslugaRejestru.ReadUserNotify();
            info.ZgodaOtrzymywanieNordazo = ObslugaRejestru.ReadUserVerified();
            info.ZgodaOtrzymywanieInni = ObslugaRejestru.ReadUserConsent();
            if (!weryfikacja || info.RodzajAktywacjiInt == NieweryfikowanyRodzajAktywacji) return info;
            if (string.IsNullOrEmpty(info.Klucz)) return new AktywacjaAplikacjiInfo();
            if (!this.PorownajSecure(info, ObslugaRejestru.ReadUserSecure())) info = new AktywacjaAplikacjiInfo();
            return info;
        }

        /// <summary>
        /// Compares the MD5 of the data's C6jJ1qTMfB() text with the stored hash byte by byte. The
        /// unverified kind passes without comparison. Blank text, a missing or empty stored hash,
        /// an empty computed hash or a length difference fails. E.g. a 16-byte stored hash
        /// differing only in its last byte returns false at i = 15.
        /// </summary>
        private bool PorownajSecure(AktywacjaAplikacjiInfo d, byte[] secure)
        {
            if (d.RodzajAktywacjiInt == NieweryfikowanyRodzajAktywacji) return true;
            string dane = d.C6jJ1qTMfB();
            if (string.IsNullOrEmpty(dane.Trim())) return false;
            if (secure == null || secure.Length == 0) return false;
            byte[] obliczony = Bezpieczenstwo.ComputeMd5Hash(dane);
            if (obliczony == null || obliczony.Length == 0) return false;
            if (obliczony.Length != secure.Length) return false;
            for (int i = 0; i < secure.Length; i++)
            {
                if (secure[i] != obliczony[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes registration data and its MD5 secure value to the registry, then reads everything
        /// back and checks it against the same hash. Null strings are written as empty. Any failure
        /// shows a dialog and returns false; values already written are not rolled back.
        /// </summary>
        private bool Zapisz(AktywacjaAplikacjiInfo d)
        {
            bool returnValue = false;
            try
            {
                byte[] passwd = Bezpieczenstwo.ComputeMd5Hash(d.C6jJ1qTMfB());
                // Comparing with a hash of the same text fails only for blank data (unless the
                // kind is unverified), so empty data is rejected before anything is written.
                if (!this.PorownajSecure(d, passwd)) throw new ArgumentException(Bledy.Aktywacja.BladNiezgodnoscDanychAktywacyjnychIWartosciSecure);
                ObslugaRejestru.WriteUserLogin(d.Imie ?? string.Empty);
                ObslugaRejestru.WriteUserEmail(d.Nazwisko ?? string.Empty);
                ObslugaRejestru.WriteUserAddress(d.Firma ?? string.Empty);
                ObslugaRejestru.WriteUserPhone(d.Email ?? string.Empty);
                ObslugaRejestru.WriteUserBirthDate(d.DataOd);
                ObslugaRejestru.WriteUserExpiry(d.DataDo);
                ObslugaRejestru.WriteUserNote(d.Klucz ?? string.Empty);
                ObslugaRejestru.WriteUserSecure(passwd);
                ObslugaRejestru.WriteMachineCode(d.IdUser);
                // The kind is stored through the RodzajRejestracji enum, cast from the int.
                ObslugaRejestru.RodzajAktywacji = (RodzajRejestracji)d.RodzajAktywacjiInt;
                ObslugaRejestru.WriteUserCounter(d.IdEmailWeryfikacja);
                ObslugaRejestru.WriteUserCompany(d.UidEmailWeryfikacja ?? string.Empty);
                ObslugaRejestru.WriteUserActive(d.EmailJestZweryfikowany);
                ObslugaRejestru.WriteUserNotify(d.ZgodaPrzetwarzanie);
                ObslugaRejestru.WriteUserVerified(d.ZgodaOtrzymywanieNordazo);
                ObslugaRejestru.WriteUserConsent(d.ZgodaOtrzymywanieInni);
                // Verifies the round trip by re-reading the stored values and the stored hash
                // through CreateAppInfo(true) and comparing them with the hash computed before
                // writing.
                if (!this.PorownajSecure(this.CreateAppInfo(true), passwd)) throw new ArgumentException(Bledy.Aktywacja.BladNiezgodnoscDanychAktywacyjnychIWartosciSecure);
                returnValue = true;
            }
            catch (Exception ex)
            {
                ///Blad zapisu aktywacji
                returnValue = false;
                MyError.Pokaz(
                    Bledy.Aktywacja.BladZapisDanychAktywacyjnych,
                    ex.ErrorInfo(),
                    MyInfoDialog.Teksty.NapisyOk.ZamknijOkno,
                    true);
            }
            return returnValue;
        }

    }
}
