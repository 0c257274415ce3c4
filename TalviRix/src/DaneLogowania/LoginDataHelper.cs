/*
 * Saves, reads and clears login and password pairs for two kinds of account, paid services and
 * forum, inside the shared configuration held by ConfigurationManager.Instance. SaveLoginData
 * turns each string into UTF-8 bytes and protects them through Bezpieczenstwo with CurrentUser
 * scope before placing them in the configuration and writing it out. GetLoginData reverses this
 * through GetValue. Each of these methods chooses its branch by RodzajDanychLogowania and catches
 * any exception, reporting it as a Status with a localized message instead of throwing. The
 * remember flags for both kinds are exposed as static properties whose internal setters change
 * only the in-memory configuration.
 */
using System;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using TalviRix.Secure;
using TalviRix.Enums;
using TalviRix.DaneLogowania.Entites;
using ExceptionExtensionProject;
using StatusOperacji;
using System.Runtime.CompilerServices;
using System.Text;
using System.Security.Cryptography;

namespace TalviRix.DaneLogowania
{ 
    public abstract class LoginDataHelper
    {
        public static bool PayServicesLoginDataShouldBeRestored
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.ZapamietajDaneLogowania;
            }
        }

        /// <summary>
        /// Does not call SaveConfiguration itself, unlike SaveLoginData and ClearLoginData, so the
        /// change stays in the in-memory configuration object.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetPayServicesLoginDataShouldBeRestored(bool value)
        {
            ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.ZapamietajDaneLogowania = value;
        }

        public static bool ForumLoginDataShouldBeRestored
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.ZapamietajDaneLogowania;
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void SetForumLoginDataShouldBeRestored(bool value)
        {
            ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.ZapamietajDaneLogowania = value;
        }

        /// <summary>
        /// Both strings are protected before the kind is checked, so a null login or password makes
        /// Encoding.UTF8.GetBytes throw ArgumentNullException. The catch turns this into a failed
        /// Status with SaveLoginDataError, and nothing is written to the configuration in that
        /// case.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Status SaveLoginData(string login, string password, bool rememberLoginData, RodzajDanychLogowania loginDataKind)
        {
            try
            {
                Bezpieczenstwo bezpieczenstwo = new Bezpieczenstwo();

                byte[] encryptedLogin = bezpieczenstwo.ProtectBytes(Encoding.UTF8.GetBytes(login), DataProtectionScope.CurrentUser);
                byte[] encryptedPassword = bezpieczenstwo.ProtectBytes(Encoding.UTF8.GetBytes(password), DataProtectionScope.CurrentUser);

                // Login, password and remember flag are replaced together. A kind that is neither
                // SERWISY_PLATNE nor FORUM changes no field, but the configuration is still saved
                // and success is returned.
                if (loginDataKind == RodzajDanychLogowania.SERWISY_PLATNE)
                {
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Login = encryptedLogin;
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Haslo = encryptedPassword;
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.ZapamietajDaneLogowania = rememberLoginData;
                }
                else if (loginDataKind == RodzajDanychLogowania.FORUM)
                {
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Login = encryptedLogin;
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Haslo = encryptedPassword;
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.ZapamietajDaneLogowania = rememberLoginData;
                }

                // Runs after the in-memory fields are set; if it throws, those fields stay changed
                // in memory while the method reports failure.
                ConfigurationManager.Instance.SaveConfiguration();

                return new Status(true);
            }
            catch (Exception ex)
            {
                return new Status(false,Localization.Lang.SaveLoginDataError, ex.ErrorInfo());
            }
        }

        /// <summary>
        /// Czyści dane logowania zapisane w pliku konfiguracyjnym.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static Status ClearLoginData(RodzajDanychLogowania loginDataKind)
        {
            try
            {
                // Setting both byte arrays to null is what GetLoginData later treats as no stored
                // data, and the remember flag is reset to false with them.
                if (loginDataKind == RodzajDanychLogowania.SERWISY_PLATNE)
                {
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Login = null;

                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Haslo = null;

                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.ZapamietajDaneLogowania = false;
                }
                else if (loginDataKind == RodzajDanychLogowania.FORUM)
                {
                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Login = null;

                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Haslo = null;

                    ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.ZapamietajDaneLogowania = false;
                }

                ConfigurationManager.Instance.SaveConfiguration();

                return new Status(true);
            }
            catch(Exception ex)
            {
                return new Status(false, Localization.Lang.LoginDataSessionResetError, ex.ErrorInfo());
            }
        }

        /// <summary>
        /// Odczytuje login i hasło z pliku konfiguracyjnego.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static StoredLoginDataResult GetLoginData(RodzajDanychLogowania loginDataKind)
        {
            // These stay null for a kind other than the two handled, so such a call returns
            // success with no login or password.
            string login = null;
            string password = null;

            Status status = new Status(true);

            try
            {
                if (loginDataKind == RodzajDanychLogowania.SERWISY_PLATNE)
                {
                    // A missing login or a missing password counts as nothing stored and is
                    // reported as success with null values, not as an error.
                    if (ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Login == null
                        || ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Haslo == null)
                        return new StoredLoginDataResult() { Login = null, Password = null, Status = new Status(true) };

                    // The login is decoded first. If decoding the password then throws, the catch
                    // keeps the already decoded login, so the returned result can hold a login
                    // together with a failed Status.
                    login = GetValue(ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Login);
                    password = GetValue(ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaSerwisyPlatne.Haslo);
                }
                else if (loginDataKind == RodzajDanychLogowania.FORUM)
                {
                    if (ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Login == null
                        || ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Haslo == null)
                        return new StoredLoginDataResult() { Login = null, Password = null, Status = new Status(true) };

                    login = GetValue(ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Login);
                    password = GetValue(ConfigurationManager.Instance.Configuration.KonfiguracjaLogowania.DaneLogowaniaForum.Haslo);
                }
            }
            catch (Exception ex)
            {
                // Marks the status created above as failed, adding LoginDataTakeError and the
                // exception details from ErrorInfo.
                status.Success = false;
                status.Message = Localization.Lang.LoginDataTakeError;
                status.Details = ex.ErrorInfo();
            }

            return new StoredLoginDataResult()
            {
                Login = login,
                Password = password,
                Status = status
            };
        }

        /// <summary>
        /// Deszyfruje napis.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static string GetValue(byte[] value)
        {
            // Undoes SaveLoginData's encoding: it unprotects with CurrentUser scope, then reads
            // the bytes as UTF-8. There is no catch here, so any exception reaches the caller, and
            // GetLoginData turns it into a failed Status.
            Bezpieczenstwo bezpieczenstwo = new Bezpieczenstwo();

            return Encoding.UTF8.GetString(bezpieczenstwo.UnprotectBytes(value, DataProtectionScope.CurrentUser));
        }
    }
}
