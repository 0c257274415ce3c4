/*
 * Builds sign-in links for web pages and asks a WCF service, or a check URL, whether personalised
 * notices or access rights apply to this installation. TworzLink matches the address against known
 * site addresses and picks the stored registry credentials to use. It encrypts the user id with
 * GenerujZaszyfrowanyParametrWs and passes it to ResolveLogin or BuildTmpGuidAddress. These
 * register a fresh guid with the service before GenerujAdresDoWlogowania appends guid, id and key
 * to the address. Service-calling methods check reachability first, most also check registry
 * rights, and on any failure they fall back to the unchanged address, false or null.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using TalviRix.Klasy;
using TalviRix.Rejestr;
using TalviRix.Secure;
using TalviRix.NordazoAsystentSerwisReference;
using Nordazo.InternetConnection;
namespace TalviRix.Logowanie
{
    /// <summary>
    /// Has no instance state: every member is static, and all literal link fragments and messages
    /// come from GetText by numeric id.
    /// </summary>
    public abstract class Logowanie
    {
        /// <summary>
        /// Opens the address exactly as given, with no credentials added; a null or empty address
        /// shows error resource 19308 instead of calling Process.Start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OtworzStroneBezLogowania(string adres)
        {
            if (string.IsNullOrEmpty(adres))
            {
                MyInfoDialog.MyError.Pokaz(GetText(19308), true);
            }
            else
            {
                Process.Start(adres);
            }
        }

        /// <summary>
        /// A fresh guid is generated on each call and travels in the link. An empty link from
        /// TworzLink shows error 19308 instead of starting a process.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OtworzStrone(string url, bool czyMaSgk)
        {
            var guid = GenerujGuid();
            var link = TworzLink(url, guid, czyMaSgk);
            if (!string.IsNullOrEmpty(link))
            {
                Process.Start(link);
                return;
            }
            MyInfoDialog.MyError.Pokaz(GetText(19308), true);
        }

        /// <summary>
        /// Branches are tested in order with substring Contains, and the first match wins. For
        /// example, an address containing both the forum and shop markers takes the forum branch. A
        /// null address throws on the first Contains, because nothing here catches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string TworzLink(string adres, string guid, bool czyMaSgk)
        {
            string idAplikacja;
            string idUser;
            //STATYSTYKA PREZENT DLA CIEBIE
            if (adres.Contains(Adresy.AdresModulPrezentDlaCiebie.adres))
            {
                // Here the encrypted value is the application id from settings, not a user id, and
                // the key is the application guid from the registry; BuildTmpGuidAddress registers
                // the guid under those values.
                idAplikacja = ObslugaRejestru.GuidAplikacji;
                var idAplikacjaUstawienia = Properties.Settings.Default.IdAplikacja;
                return BuildTmpGuidAddress(GenerujZaszyfrowanyParametrWs(idAplikacjaUstawienia.ToString()), idAplikacja, guid, adres);
            }
            //FORUM
            if (adres.Contains(Adresy.AdresForum.adres))
            {
                idAplikacja = ObslugaRejestru.ForumKlucz;
                // A forum id of zero or less becomes empty. Empty stays empty after
                // GenerujZaszyfrowanyParametrWs, so ResolveLogin returns the bare address without
                // calling the service.
                idUser = ObslugaRejestru.ForumIdUser > 0 ? ObslugaRejestru.ForumIdUser.ToString() : string.Empty;
                return ResolveLogin(GenerujZaszyfrowanyParametrWs(idUser), idAplikacja, guid, adres);
            }
            //SKLEP
            if (adres.Contains(Adresy.AdresSklep.adres))
            {
                idAplikacja = ObslugaRejestru.SklepKlucz;
                idUser = ObslugaRejestru.SklepIdUser > 0 ? ObslugaRejestru.SklepIdUser.ToString() : string.Empty;
                return ResolveLogin(GenerujZaszyfrowanyParametrWs(idUser), idAplikacja, guid, adres);
            }
            //AKTUALNOŚCI
            if (adres.Contains(Adresy.AdresAktualnosciArtykuly.adres) || adres.Contains(Adresy.AdresAktualnosciBudzetArtykuly.adres))
            {
                // With czyMaSgk set and a paid key stored, news links sign in with the paid
                // account; otherwise the application-guid route below is used.
                if (czyMaSgk && !string.IsNullOrEmpty(ObslugaRejestru.PlatneKlucz))
                {
                    idAplikacja = ObslugaRejestru.PlatneKlucz;
                    idUser = ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty;
                    return ResolveLogin(GenerujZaszyfrowanyParametrWs(idUser), idAplikacja, guid, adres);
                }
                // Without a first-installation date the news address is returned unchanged.
                if (string.IsNullOrEmpty(ObslugaRejestru.DataPierwszejInstalacji))
                {
                    return adres;
                }
                idAplikacja = ObslugaRejestru.GuidAplikacji;
                var idAplikacjaUstawienia = Properties.Settings.Default.IdAplikacja;
                // Registers the guid with the service through BuildTmpGuidAddress; the address it
                // returns is not used, and the link is built on the next line.
                BuildTmpGuidAddress(GenerujZaszyfrowanyParametrWs(idAplikacjaUstawienia.ToString()), idAplikacja, guid, adres);
                // The link is the address, then resource 19400, the encrypted application guid,
                // resource 18144 and the guid. Unlike GenerujAdresDoWlogowania, the address is not
                // split and no service directory is inserted.
                return adres + GetText(19400) + GenerujZaszyfrowanyParametrWs(idAplikacja) + GetText(18144) + guid;
            }
            // Every address still unmatched at this point needs a paid key; without one, all of
            // them open plainly.
            if (string.IsNullOrEmpty(ObslugaRejestru.PlatneKlucz))
            {
                return adres;
            }
            // These four addresses share the paid-account credentials; any other address falls
            // through unchanged.
            if (adres.Contains(Adresy.AdresSgk.adres) || adres.Contains(Adresy.AdresGp.adres) || adres.Contains(Adresy.AdresCzasopisma.adres) || adres.Contains(Adresy.AdresLogowanieNordazoPl.adres))
            {
                idAplikacja = ObslugaRejestru.PlatneKlucz;
                idUser = ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty;
                return ResolveLogin(GenerujZaszyfrowanyParametrWs(idUser), idAplikacja, guid, adres);
            }
            return adres;
        }

        /// <summary>
        /// The checks run in a fixed order: registry rights, service reachability, non-empty
        /// arguments, then the login call. Any earlier failure keeps the service from being called.
        /// idUser arrives already encrypted and goes into the link as is. Every exception,
        /// including the two thrown here, is swallowed, and the original address is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ResolveLogin(string idUser, string klucz, string guid, string adres)
        {
            // A separate client instance is created only to read its configured endpoint URI for
            // the reachability check.
            var adresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
            try
            {
                if (!CanAccessRegistry())
                {
                    throw new UnauthorizedAccessException(TalviRix.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                }
                if (!ConnectionChecker.Instance.CheckConnection(adresSerwisu).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                if (string.IsNullOrEmpty(idUser) || string.IsNullOrEmpty(klucz) || string.IsNullOrEmpty(guid) || string.IsNullOrEmpty(adres))
                {
                    return adres;
                }
                using (var client = new NordazoAsystentPortTypeClient())
                {
                    // The service must accept key, id and guid before the personalised link is
                    // built; a false answer leaves the address unchanged.
                    if (client.MechanizmLogowania(klucz, idUser, guid))
                    {
                        return UstawAdresSpersonalizowany(adres, guid, idUser, klucz);
                    }
                    return adres;
                }
            }
            catch
            {
                return adres;
            }
        }

        /// <summary>
        /// Sends the application guid and all three key and encrypted-id pairs in one service call
        /// and returns its boolean answer. Ids of zero or less travel as empty strings. Missing
        /// registry rights, an unreachable service or any exception yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CzyPokazacInformacjeSpersonalizowaneOld_Na_WebSerwisie()
        {
            var wynik = false;
            var adresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
            try
            {
                if (!CanAccessRegistry())
                {
                    throw new UnauthorizedAccessException(TalviRix.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                }
                if (!ConnectionChecker.Instance.CheckConnection(adresSerwisu).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                using (var client = new NordazoAsystentPortTypeClient())
                {
                    var guidAplikacji = ObslugaRejestru.GuidAplikacji;
                    var platneKlucz = ObslugaRejestru.PlatneKlucz;
                    var platneIdUser = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty);
                    var forumKlucz = ObslugaRejestru.ForumKlucz;
                    var forumIdUser = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.ForumIdUser > 0 ? ObslugaRejestru.ForumIdUser.ToString() : string.Empty);
                    var sklepKlucz = ObslugaRejestru.SklepKlucz;
                    var sklepIdUser = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.SklepIdUser > 0 ? ObslugaRejestru.SklepIdUser.ToString() : string.Empty);
                    wynik = client.PobierzKomunikatDlaCiebie(guidAplikacji, platneKlucz, platneIdUser, forumKlucz, forumIdUser, sklepKlucz, sklepIdUser);
                }
            }
            catch
            {
                wynik = false;
            }
            return wynik;
        }

        /// <summary>
        /// Uses plain HTTP instead of the service client. It builds the individual-offer check link
        /// with the paid and shop credentials and checks that this link itself is reachable. It
        /// then fetches the link and returns true only if the body, trimmed and lower-cased, equals
        /// resource 19406. There is no registry check here, and any error yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CzyPokazacInformacjeSpersonalizowane()
        {
            var wynik = false;
            try
            {
                var guid = GenerujGuid();
                var link = UstawAdresSpersonalizowanyPlatneSklep(Adresy.AdresModulSygnalyDniaOfertaIndywidualnaSprawdzenie.adres, guid);
                if (!ConnectionChecker.Instance.CheckConnection(link).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                using (new NordazoAsystentPortTypeClient())
                {
                    // GetResponse throws WebException on a failed request or an HTTP error status,
                    // and the catch below turns that into false.
                    using (var response = WebRequest.Create(link).GetResponse())
                    {
                        using (var stream = response.GetResponseStream())
                        {
                            using (var r = new StreamReader(stream))
                            {
                                if (r.ReadToEnd().Trim().ToLower() == GetText(19406))
                                {
                                    wynik = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                wynik = false;
            }
            return wynik;
        }

        /// <summary>
        /// Follows the same HTTP pattern as CzyPokazacInformacjeSpersonalizowane for
        /// Adresy.AdresNoweHaslaSprawdzenie. The link here comes from UstawAdresSpersonalizowany
        /// and carries only the paid key and the encrypted paid id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CzyPokazacInformacjeONowychHaslach()
        {
            var wynik = false;
            try
            {
                var guid = GenerujGuid();
                var klucz = ObslugaRejestru.PlatneKlucz;
                var idUser = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty);
                var link = UstawAdresSpersonalizowany(Adresy.AdresNoweHaslaSprawdzenie.adres, guid, idUser, klucz);
                if (!ConnectionChecker.Instance.CheckConnection(link).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                using (new NordazoAsystentPortTypeClient())
                {
                    var request = WebRequest.Create(link);
                    using (var response = request.GetResponse())
                    {
                        using (var stream = response.GetResponseStream())
                        {
                            using (var r = new StreamReader(stream))
                            {
                                if (r.ReadToEnd().Trim().ToLower() == GetText(19406))
                                {
                                    wynik = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                wynik = false;
            }
            return wynik;
        }

        /// <summary>
        /// Runs the same guarded sequence as ResolveLogin, but registers the guid through
        /// MechanizmDodawaniaTmpGuid. TworzLink passes the encrypted settings application id as
        /// idUser and the registry application guid as klucz, so those values end up in the link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildTmpGuidAddress(string idUser, string klucz, string guid, string adres)
        {
            var adresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
            try
            {
                if (!CanAccessRegistry())
                {
                    throw new UnauthorizedAccessException(TalviRix.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                }
                if (!ConnectionChecker.Instance.CheckConnection(adresSerwisu).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                if (string.IsNullOrEmpty(idUser) || string.IsNullOrEmpty(klucz) || string.IsNullOrEmpty(guid) || string.IsNullOrEmpty(adres))
                {
                    return adres;
                }
                using (var client = new NordazoAsystentPortTypeClient())
                {
                    if (!client.MechanizmDodawaniaTmpGuid(klucz, idUser, guid))
                    {
                        return adres;
                    }
                    return UstawAdresSpersonalizowany(adres, guid, idUser, klucz);
                }
            }
            catch
            {
                return adres;
            }
        }

        /// <summary>
        /// Stores a guid with its numeric application id and date. An id of zero or less, or an
        /// empty guid, skips the call and returns false. The empty catch turns every failure into
        /// false as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ZapiszGuidAplikacjiWBaziePrzyUruchomieniu(int idAplikacja, string guid, DateTime data)
        {
            var wynik = false;
            var adresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
            try
            {
                if (!CanAccessRegistry())
                {
                    throw new UnauthorizedAccessException(TalviRix.Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora);
                }
                if (!ConnectionChecker.Instance.CheckConnection(adresSerwisu).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                if (idAplikacja > 0 && !string.IsNullOrEmpty(guid))
                {
                    using (var client = new NordazoAsystentPortTypeClient())
                    {
                        wynik = client.DodajGuidAplikacji(guid, idAplikacja, data);
                    }
                }
            }
            catch
            {
            }
            return wynik;
        }

        /// <summary>
        /// When the secure key exists, full control over it is required; otherwise only the right
        /// to create subkeys under the user path. Only access and security exceptions map to false
        /// here. Other exceptions reach the caller, where each caller's catch turns them into its
        /// fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CanAccessRegistry()
        {
            try
            {
                var sciezkaGlowna = Sciezki.SecurePath;
                if (ObslugaRejestru.KeyExists(sciezkaGlowna))
                {
                    return ObslugaRejestru.CanAccessSubKey(sciezkaGlowna.KluczGlowny, sciezkaGlowna.Sciezka, RegistryRights.FullControl);
                }
                var sciezkaUzytkownika = Sciezki.UserPath;
                return ObslugaRejestru.CanAccessSubKey(sciezkaUzytkownika.KluczGlowny, sciezkaUzytkownika.Sciezka, RegistryRights.CreateSubKey);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (SecurityException)
            {
                return false;
            }
        }

        /// <summary>
        /// This skips the registry check the other service calls make. It returns null when the
        /// paid key, encrypted paid id or application guid is empty, when the service is
        /// unreachable or throws, or when the checksum test fails. An empty array passes through
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dostep[] PobierzDostepy()
        {
            Dostep[] dostepy = null;
            var adresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
            try
            {
                if (!ConnectionChecker.Instance.CheckConnection(adresSerwisu).Success)
                {
                    throw new EndpointNotFoundException(TalviRix.Teksty.Bledy.Aktywacja.BladSerwerBrakPolaczenia);
                }
                using (var client = new NordazoAsystentPortTypeClient())
                {
                    var guid = GenerujGuid();
                    var guidAplikacji = ObslugaRejestru.GuidAplikacji;
                    var klucz = ObslugaRejestru.PlatneKlucz;
                    var idUser = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty);
                    if (string.IsNullOrEmpty(klucz) || string.IsNullOrEmpty(idUser) || string.IsNullOrEmpty(guidAplikacji))
                    {
                        return dostepy;
                    }
                    // The checksum is computed from the paid key and this call's guid. It is sent
                    // with the request and then compared with the first returned entry.
                    var sumaKontrolna = ComputeSignature(klucz, guid);
                    dostepy = client.PobierzDostepy(guidAplikacji, klucz, idUser, guid, sumaKontrolna, Properties.Settings.Default.IdAplikacja);
                    // Only the first entry's checksum is compared, and a mismatch discards the
                    // whole array.
                    if (dostepy != null && dostepy.Any() && dostepy[0].SumaKontrolna != sumaKontrolna)
                    {
                        dostepy = null;
                    }
                }
            }
            catch
            {
                dostepy = null;
            }
            return dostepy;
        }

        /// <summary>
        /// Guid.ToString with no format gives 32 lowercase hex digits in hyphenated groups, 36
        /// characters in all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerujGuid()
        {
            var guid = Guid.NewGuid();
            return guid.ToString();
        }

        /// <summary>
        /// Returns the result of GenerujAdresDoWlogowania unchanged; idUser must already be
        /// encrypted by the caller, because it is inserted as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowany(string adres, string guid, string idUser, string klucz)
        {
            return GenerujAdresDoWlogowania(adres, guid, idUser, klucz);
        }

        /// <summary>
        /// Splits the address like GenerujAdresDoWlogowania, but appends only resource 19424 and
        /// the guid, with no id or key. A relative or malformed address makes the Uri constructor
        /// throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyPrezent(string adres, string guid)
        {
            var url = new Uri(adres.Trim()).GetLeftPart(UriPartial.Authority);
            var parametry = adres.Replace(url, "").Trim();
            if (parametry != string.Empty && parametry.Substring(0, 1) == GetText(19418))
            {
                parametry = parametry.Substring(1, parametry.Length - 1);
            }
            return url + GetText(19418) + Adresy.KatalogWlogowanieDoSerwisow + parametry + GetText(19424) + guid;
        }

        /// <summary>
        /// Collects the application guid and the paid and shop key and encrypted-id pairs from the
        /// registry. Unset ids become empty fields in the offer link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyPlatneSklep(string adres, string guid)
        {
            var guidAplikacji = ObslugaRejestru.GuidAplikacji;
            var kluczPlatne = ObslugaRejestru.PlatneKlucz;
            var idUserPlatne = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.PlatneIdUser > 0 ? ObslugaRejestru.PlatneIdUser.ToString() : string.Empty);
            var kluczSklep = ObslugaRejestru.SklepKlucz;
            var idUserSklep = GenerujZaszyfrowanyParametrWs(ObslugaRejestru.SklepIdUser > 0 ? ObslugaRejestru.SklepIdUser.ToString() : string.Empty);
            return GenerujAdresOfertyIndywidualnej(adres, guid, guidAplikacji, idUserPlatne, kluczPlatne, idUserSklep, kluczSklep);
        }

        /// <summary>
        /// Builds a sign-in link with paid-account credentials. An id of zero or less is encrypted
        /// as an empty string, which stays empty, so the link carries an empty id field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyPlatne(string adres, string guid)
        {
            var klucz = ObslugaRejestru.PlatneKlucz;
            string idUser;
            if (ObslugaRejestru.PlatneIdUser <= 0)
            {
                idUser = string.Empty;
            }
            else
            {
                var num = ObslugaRejestru.PlatneIdUser;
                idUser = num.ToString();
            }
            return UstawAdresSpersonalizowany(adres, guid, GenerujZaszyfrowanyParametrWs(idUser), klucz);
        }

        /// <summary>
        /// Appends the paid key directly after path and query, unencrypted, with no service
        /// directory and no guid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyZakladki(string adres)
        {
            var klucz = ObslugaRejestru.PlatneKlucz;
            var url = new Uri(adres.Trim()).GetLeftPart(UriPartial.Authority);
            var parametry = adres.Replace(url, "").Trim();
            if (parametry != string.Empty && parametry.Substring(0, 1) == GetText(19418))
            {
                parametry = parametry.Substring(1, parametry.Length - 1);
            }
            return url + GetText(19418) + parametry + klucz;
        }

        /// <summary>
        /// Builds a sign-in link with the forum key and encrypted forum id; an id of zero or less
        /// gives an empty id field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyForum(string adres, string guid)
        {
            var klucz = ObslugaRejestru.ForumKlucz;
            string idUser;
            if (ObslugaRejestru.ForumIdUser > 0)
            {
                var num = ObslugaRejestru.ForumIdUser;
                idUser = num.ToString();
            }
            else
            {
                idUser = string.Empty;
            }
            return UstawAdresSpersonalizowany(adres, guid, GenerujZaszyfrowanyParametrWs(idUser), klucz);
        }

        /// <summary>
        /// Appends the forum key, then resource 19438 with date and resource 19454 with time, all
        /// inserted as given with no escaping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UstawAdresSpersonalizowanyForumZakladki(string adres, string guid, string date, string time)
        {
            var klucz = ObslugaRejestru.ForumKlucz;
            var url = new Uri(adres.Trim()).GetLeftPart(UriPartial.Authority);
            var parametry = adres.Replace(url, "").Trim();
            if (parametry != string.Empty && parametry.Substring(0, 1) == GetText(19418))
            {
                parametry = parametry.Substring(1, parametry.Length - 1);
            }
            return url + GetText(19418) + parametry + klucz + GetText(19438) + date + GetText(19454) + time;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerujAdresDoWlogowania(string adres, string guid, string id, string klucz)
        {
            var url = new Uri(adres.Trim()).GetLeftPart(UriPartial.Authority);
            var parametry = adres.Replace(url, "").Trim();
            if (parametry != string.Empty && parametry.Substring(0, 1) == GetText(19418))
            {
                parametry = parametry.Substring(1, parametry.Length - 1);
            }
            return url + GetText(19418) + Adresy.KatalogWlogowanieDoSerwisow + parametry + GetText(19400) + guid + GetText(18144) + id +
                   GetText(18144) + klucz;
        }

        /// <summary>
        /// Splits the address the same way as GenerujAdresDoWlogowania. After resource 19400 come
        /// guid, application guid, paid id, paid key, shop id and shop key, each separated by
        /// resource 18144. Empty values still get their separators, so field positions stay fixed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerujAdresOfertyIndywidualnej(string adres, string guid, string guidAplikacji, string idUserPlatne, string kluczPlatne, string idUserSklep,
            string kluczSklep)
        {
            var url = new Uri(adres.Trim()).GetLeftPart(UriPartial.Authority);
            var parametry = adres.Replace(url, "").Trim();
            if (parametry != string.Empty && parametry.Substring(0, 1) == GetText(19418))
            {
                parametry = parametry.Substring(1, parametry.Length - 1);
            }
            return url + GetText(19418) + Adresy.KatalogWlogowanieDoSerwisow + parametry + GetText(19400) + guid + GetText(18144) + guidAplikacji +
                   GetText(18144) + idUserPlatne + GetText(18144) + kluczPlatne + GetText(18144) + idUserSklep + GetText(18144) +
                   kluczSklep;
        }

        /// <summary>
        /// Null or empty input skips encryption, and Base64 of zero bytes is an empty string, so
        /// empty stays empty; callers' IsNullOrEmpty checks rely on this. Non-empty input is
        /// encrypted, then the UTF-8 bytes of the resulting string are Base64-encoded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GenerujZaszyfrowanyParametrWs(string dana)
        {
            var wynik = !string.IsNullOrEmpty(dana) ? Szyfruj(dana) : string.Empty;
            wynik = Convert.ToBase64String(Encoding.UTF8.GetBytes(wynik));
            return wynik;
        }

        /// <summary>
        /// Creates the algorithm on every call from sizes 128 and 128 and two resource strings,
        /// then casts it to RijndaelManaged; the cast throws if another type comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Szyfruj(string dana)
        {
            var szyfrowanie = (RijndaelManaged)Nordazo.Szyfrowanie.Szyfrowanie.CreateAlgorithm(128, 128, GetText(19470), GetText(19522));
            return Nordazo.Szyfrowanie.Szyfrowanie.Szyfruj(dana, szyfrowanie);
        }

        /// <summary>
        /// Uses two MD5 rounds. First, the key is hashed and turned to hex by BitConverter.ToString
        /// (bytes 0xAB,0x01 become 'AB-01'), with resource 866 removed and the result lower-cased.
        /// Second, that text plus the settings application id plus the guid is hashed and formatted
        /// the same way. Changing any input changes the value PobierzDostepy compares.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ComputeSignature(string klucz, string guid)
        {
            var hashKlucza = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(klucz)).Replace(GetText(866), string.Empty).ToLower();
            var sumaKontrolna = BitConverter.ToString(Bezpieczenstwo.ComputeMd5Hash(hashKlucza + Properties.Settings.Default.IdAplikacja.ToString() + guid));
            return sumaKontrolna.Replace(GetText(866), string.Empty).ToLower();
        }

        /// <summary>
        /// Every literal fragment of the links above comes through here, so editing one resource
        /// string changes every link format that uses its id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetText(int id)
        {
            return Resources2.ResourceStrings.u62qixKY9I(id);
        }
    }
}
