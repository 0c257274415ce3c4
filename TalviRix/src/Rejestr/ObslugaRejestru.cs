/*
 * Stores and reads application, account and trial state as registry values. Each value is
 * addressed by a KluczLokalizacja, which pairs a root key and path (a SciezkaLokalizacja) with a
 * value name taken from Klucze or Sciezki. Reads go through Odczytaj, either directly or through
 * ReadValue, which opens the key read-only and returns the raw object or null; writes go through
 * Zapisz, which creates the key when needed with a full-control rule for the current Windows user
 * and then sets the value. Many values are turned into UTF-8 text and passed through
 * Bezpieczenstwo.ProtectBytes with the current-user scope, then read back with UnprotectBytes and
 * parsed; the rest are stored as plain strings or raw bytes. The properties and the Read/Write
 * methods catch every exception and fall back to an empty string, 0, false, null or
 * DateTime.MinValue, so a missing value, a value of the wrong registry type and a failed decode
 * all look the same to the caller, and a failed write is silent.
 */
using TalviRix.Enums;
using TalviRix.Secure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using ASYSTENTUstawienia;

namespace TalviRix.Rejestr
{
    /// <summary>
    /// The class is abstract and every member is static, so it cannot be instantiated directly and
    /// is used through its type name as a holder of registry helpers.
    /// </summary>
    public abstract class ObslugaRejestru
    {
        #region HKEY_LOCAL_MACHINE

        // informacje o aplikacji

        internal static string DataPierwszejInstalacji
        {
            // Expects the byte array produced by the setter. If a string was stored under this
            // name, the byte[] cast throws and the catch returns an empty string, the same result
            // as a missing value. The empty-text test only affects string values, because a byte
            // array's ToString is its type name and is never empty.
            get
            {
                string data = string.Empty;
                try
                {
                    object wartosc = ReadValue(Klucze.Machine.DataPierwszejInstalacji);

                    if (wartosc != null && !string.IsNullOrEmpty(wartosc.ToString()))
                    {
                        var bz = new Bezpieczenstwo();
                        // Reverses the setter step by step: UnprotectBytes with the current-user
                        // scope, then UTF-8 decoding back to the original text. A failed unprotect
                        // or bad input is caught below and gives an empty string.
                        data = (string)Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])wartosc, System.Security.Cryptography.DataProtectionScope.CurrentUser));
                    }
                    else
                    {
                        data = string.Empty;
                    }
                }
                catch
                {
                    data = string.Empty;
                }
                return data;
            }
            // value.ToString() throws when null is assigned, so assigning null writes nothing and
            // leaves any earlier stored value in place; it does not clear it.
            set
            {
                try
                {
                    var bz = new Bezpieczenstwo();
                    byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.DataPierwszejInstalacji, dane);
                }
                catch
                {

                }
            }
        }
        
        /// <summary>
        /// Stored and returned as plain text with no protection step. The getter returns ToString
        /// of whatever registry type is present, so a DWORD 5 comes back as "5".
        /// </summary>
        internal static string GuidAplikacji
        {
            get
            {
                string wartosc = string.Empty;
                try
                {
                    var rezultat = Odczytaj(Klucze.Machine.GuidAplikacji);
                    if (rezultat != null)
                    {
                        wartosc = rezultat.ToString();
                    }
                    else
                    {
                        wartosc = string.Empty;
                    }
                }
                catch
                {
                    wartosc = string.Empty;
                }
                return wartosc;
            }
            set
            {
                try
                {
                    // Assigning null passes null on to RegistryKey.SetValue, which throws
                    // ArgumentNullException. The empty catch swallows it, so the previous value
                    // stays.
                    Zapisz(Klucze.Machine.GuidAplikacji, value);
                }
                catch
                {

                }
            }
        }
        
        internal static int PlatneIdUser
        {
            // Example: the setter stores the protected bytes of "42", and this getter unprotects
            // them to "42" and parses 42. Text such as "abc", a failed unprotect or a missing
            // value all return 0, so 0 doubles as "no user".
            get
            {
                int idUser = 0;
                try
                {
                    var platneIdUser = Odczytaj(Klucze.Machine.PlatneIdUser);

                    // The empty-text branch can only be taken by a string value. A byte array
                    // passes on to the cast, and a string value that is not empty fails the cast
                    // and lands in the catch.
                    if (platneIdUser == null || string.IsNullOrEmpty(platneIdUser.ToString()))
                    {
                        idUser = 0;
                    }
                    else
                    {
                        var bz = new Bezpieczenstwo();

                        if (!int.TryParse(Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])platneIdUser, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out idUser))
                        {
                            idUser = 0;
                        }
                    }
                }
                catch
                {
                    idUser = 0;
                }
                return idUser;
            }
            set
            {
                try
                {
                    // The integer is saved as its decimal text and then protected, so the registry
                    // holds opaque binary data rather than a readable number.
                    var bz = new Bezpieczenstwo();
                    byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.PlatneIdUser, dane);
                }
                catch
                {

                }
            }
        }

        internal static byte[] PlatneSecure
        {
            // Raw bytes with no protection or decoding in this class. A missing value returns
            // null, and a non-binary value also returns null because the failed cast is caught.
            get
            {
                byte[] secure = null;

                try
                {
                    var wartosc = ReadValue(Klucze.Machine.PlatneSecure);

                    if (wartosc != null)
                    {
                        secure = (byte[])wartosc;
                    }
                }
                catch
                {
                    secure = null;
                }
                return secure;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.PlatneSecure, value);
                }
                catch
                {

                }
            }
        }

        internal static string PlatneKlucz
        {
            get
            {
                // Returns from inside the try instead of through a local variable. The result is
                // the stored text as it is, or an empty string when the value is missing or cannot
                // be read.
                try
                {
                    var wartosc = ReadValue(Klucze.Machine.PlatneKlucz);

                    if (wartosc != null)
                    {
                        return wartosc.ToString();
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                catch
                {
                    return string.Empty;
                }
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.PlatneKlucz, value);
                }
                catch
                {

                }
            }
        }

        internal static string PlatneNazwa
        {
            get
            {
                string nazwa;
                try
                {
                    // Calls Odczytaj directly, while PlatneKlucz calls ReadValue. ReadValue only
                    // forwards to Odczytaj, so the choice makes no difference to the result.
                    var wartosc = Odczytaj(Klucze.Machine.PlatneNazwa);

                    if (wartosc != null)
                    {
                        nazwa = wartosc.ToString();
                    }
                    else
                    {
                        nazwa = string.Empty;
                    }
                }
                catch
                {
                    nazwa = string.Empty;
                }
                return nazwa;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.PlatneNazwa, value);
                }
                catch
                {

                }
            }
        }

        internal static int PlatneNrAbonent
        {
            // The checks are nested. A missing value skips both branches and keeps the initial 0,
            // and an empty string value sets 0 explicitly.
            get
            {
                int nrAbonent = 0;
                try
                {
                    var wartosc = Odczytaj(Klucze.Machine.PlatneNrAbonent);

                    if (wartosc != null)
                    {
                        if (string.IsNullOrEmpty(wartosc.ToString()))
                        {
                            nrAbonent = 0;
                        }
                        else
                        {
                            var bz = new Bezpieczenstwo();
                            // int.TryParse accepts surrounding whitespace, so unprotected text "
                            // 12" gives 12, while "12a" fails and resets the result to 0.
                            if (!int.TryParse((string)Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])wartosc, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out nrAbonent))
                            {
                                nrAbonent = 0;
                            }
                        }
                    }
                }
                catch
                {
                    nrAbonent = 0;
                }
                return nrAbonent;
            }
            set
            {
                try
                {
                    byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.PlatneNrAbonent, dane);
                }
                catch
                {

                }

            }
        }

        internal static string PlatneLogin
        {
            get
            {
                // The empty catch is enough here because login is only assigned once unprotecting
                // and decoding have both succeeded; until then it keeps its initial empty string.
                string login = string.Empty;
                try
                {
                    var wartosc = Odczytaj(Klucze.Machine.PlatneLogin);

                    if (wartosc != null && !string.IsNullOrEmpty(wartosc.ToString()))
                    {
                        var bz = new Bezpieczenstwo();
                        login = Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])wartosc, System.Security.Cryptography.DataProtectionScope.CurrentUser));
                    }
                }
                catch
                {

                }
                return login;
            }
            set
            {
                try
                {
                    var bz = new Bezpieczenstwo();
                    byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.PlatneLogin, dane);
                }
                catch
                {

                }
            }
        }

        internal static int ForumIdUser
        {
            // Uses the same protected-integer layout as PlatneIdUser under its own value name. It
            // reads through ReadValue, and 0 again means the value is missing, empty or
            // unreadable.
            get
            {
                int idUser = 0;
                try
                {
                    var wartosc = ReadValue(Klucze.Machine.ForumIdUser);

                    if (wartosc != null && !string.IsNullOrEmpty(wartosc.ToString()))
                    {
                        var bz = new Bezpieczenstwo();
                        if (!int.TryParse((string)Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])wartosc, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out idUser))
                        {
                            idUser = 0;
                        }
                    }
                    else
                    {
                        idUser = 0;
                    }
                }
                catch
                {
                    idUser = 0;
                }

                return idUser;
            }
            set
            {
                try
                {
                    byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.ForumIdUser, dane);
                }
                catch
                {

                }
            }
        }

        internal static string NewsFirmDate
        {
            // No date parsing happens here: the value is returned as whatever text is stored, or
            // an empty string, and callers must interpret it themselves.
            get
            {
                string data;
                try
                {
                    var wartosc = ReadValue(Klucze.Machine.NewsFirmDate);

                    if (wartosc != null)
                    {
                        data = wartosc.ToString();
                    }
                    else
                    {
                        data = string.Empty;
                    }
                }
                catch
                {
                    data = string.Empty;
                }

                return data;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.NewsFirmDate, value);
                }
                catch
                {

                }
            }
        }

        internal static string NewsBudgetDate
        {
            get
            {
                string data;
                try
                {
                    // Same plain-text pattern as NewsFirmDate under a separate value name.
                    // GetNewsBudgetLocation exposes this same location to code that calls
                    // ReadValue or WriteRegistryValue directly.
                    var wartosc = ReadValue(Klucze.Machine.NewsBudgetDate);

                    if (wartosc != null)
                    {
                        data = wartosc.ToString();
                    }
                    else
                    {
                        data = string.Empty;
                    }
                }
                catch
                {
                    data = string.Empty;

                }

                return data;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.NewsBudgetDate, value);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Data pobrania sygnałów Gofina
        /// </summary>
        internal static string SignalsDate
        {
            // Kept as unprotected text. The getter does not validate that the text is a date and
            // returns an empty string when the value is missing.
            get
            {
                string data;
                try
                {
                    var wartosc = Odczytaj(Klucze.Machine.SignalsDate);

                    if (wartosc != null)
                    {
                        data = wartosc.ToString();
                    }
                    else
                    {
                        data = string.Empty;
                    }

                }
                catch
                {
                    data = string.Empty;

                }
                return data;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.SignalsDate, value);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Data ostatniego przeczytanego tematu forum
        /// </summary>
        internal static string ObservedForumDate
        {
            // Follows the plain-text date pattern of SignalsDate. GetObservedForumLocation returns
            // the same location for direct access.
            get
            {
                string data;
                try
                {
                    var wartosc = Odczytaj(Klucze.Machine.ObservedForumDate);

                    if (wartosc != null)
                    {
                        data = wartosc.ToString();
                    }
                    else
                    {
                        data = string.Empty;
                    }
                }
                catch
                {
                    data = string.Empty;

                }

                return data;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.ObservedForumDate, value);
                }
                catch
                {

                }
            }
        }

        internal static byte[] ForumSecure
        {
            // Binary value stored and returned unchanged. A missing value or a value that is not a
            // byte array yields null.
            get
            {
                byte[] secure = null;
                try
                {
                    var wartosc = Odczytaj(Klucze.Machine.ForumSecure);

                    if (wartosc != null)
                    {
                        secure = (byte[])wartosc;
                    }

                }
                catch
                {
                    secure = null;
                }
                return secure;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.ForumSecure, value);
                }
                catch
                {

                }
            }
        }

        internal static string ForumKlucz
        {
            // Plain text. A missing value or any read failure becomes an empty string.
            get
            {
                string wartosc;
                try
                {
                    var wynik = ReadValue(Klucze.Machine.ForumKlucz);

                    if (wynik != null)
                    {
                        wartosc = wynik.ToString();
                    }
                    else
                    {
                        wartosc = string.Empty;
                    }
                }
                catch
                {
                    wartosc = string.Empty;
                }
                return wartosc;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.ForumKlucz, value);
                }
                catch
                {

                }
            }
        }

        internal static string ForumNazwa
        {
            // The local variable named login holds the stored name. The value is plain text,
            // returned as an empty string when absent.
            get
            {
                string login;
                try
                {
                    var wynik = Odczytaj(Klucze.Machine.ForumNazwa);
                    if (wynik != null)
                    {
                        login = wynik.ToString();
                    }
                    else
                    {
                        login = string.Empty;
                    }
                }
                catch
                {
                    login = string.Empty;
                }
                return login;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.ForumNazwa, value);
                }
                catch
                {

                }
            }
        }


        internal static int SklepIdUser
        {
            get
            {
                // idUser has no initial value. Every branch assigns it, including the TryParse out
                // argument and the catch, which the compiler requires before the return.
                int idUser;
                try
                {
                    var platneIdUser = Odczytaj(Klucze.Machine.SklepIdUser);

                    if (platneIdUser == null || string.IsNullOrEmpty(platneIdUser.ToString()))
                    {
                        idUser = 0;
                    }
                    else
                    {
                        var bz = new Bezpieczenstwo();

                        if (!int.TryParse(Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])platneIdUser, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out idUser))
                        {
                            idUser = 0;
                        }
                    }
                }

                catch
                {
                    idUser = 0;
                }
                return idUser;
            }
            set
            {
                try
                {
                    var bz = new Bezpieczenstwo();
                    byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                    Zapisz(Klucze.Machine.SklepIdUser, dane);
                }
                catch
                {

                }
            }
        }


        internal static byte[] SklepSecure
        {
            // Same raw-bytes pattern as PlatneSecure and ForumSecure, read through ReadValue.
            get
            {
                byte[] secure = null;
                try
                {
                    var wartosc = ReadValue(Klucze.Machine.SklepSecure);

                    if (wartosc != null)
                    {
                        secure = (byte[])wartosc;
                    }
                }
                catch
                {
                    secure = null;
                }
                return secure;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.SklepSecure, value);
                }
                catch
                {

                }
            }
        }

        internal static string SklepKlucz
        {
            get
            {
                // Starts as an empty string, so a missing value needs no else branch; only a
                // present value replaces it with its text.
                string wartosc = string.Empty;
                try
                {
                    var wynik = Odczytaj(Klucze.Machine.SklepKlucz);

                    if (wynik != null)
                    {
                        wartosc = wynik.ToString();
                    }
                }
                catch
                {
                    wartosc = string.Empty;
                }
                return wartosc;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.SklepKlucz, value);
                }
                catch
                {

                }
            }
        }

        internal static string SklepNazwa
        {
            // Plain text read through ReadValue. An empty string means the value is missing or
            // could not be read.
            get
            {
                string login;
                try
                {
                    var wynik = ReadValue(Klucze.Machine.SklepNazwa);

                    if (wynik != null)
                    {
                        login = wynik.ToString();
                    }
                    else
                    {
                        login = string.Empty;
                    }
                }
                catch
                {
                    login = string.Empty;
                }
                return login;
            }
            set
            {
                try
                {
                    Zapisz(Klucze.Machine.SklepNazwa, value);
                }
                catch
                {

                }
            }
        }

        internal static bool ReadUserFlag()
        {
            // Defaults to true. A missing value, empty text, text that is not an integer or any
            // exception all return true, and only an integer other than 1 returns false. Examples:
            // "1" gives true, "0" gives false, "yes" gives true.
            try
            {
                var rezultat = Odczytaj(Klucze.User.TrialStartLocation);
                if (rezultat != null)
                {
                    if (IsNullOrEmptyText(rezultat.ToString()))
                    {
                        return true;
                    }
                    else
                    {
                        int wynik = 0;

                        if (int.TryParse(rezultat.ToString(), out wynik))
                        {
                            return wynik == 1;
                        }
                        else
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }

        internal static void WriteUserFlag(bool value)
        {
            try
            {
                // Stores one of two resource strings chosen by value. The reader above only
                // distinguishes text that parses to an integer other than 1 (false) from
                // everything else (true).
                Zapisz(Klucze.User.TrialStartLocation, value ? GetResourceString(184) : GetResourceString(1670));
            }
            catch
            {

            }
        }

        internal static string ReadUserLogin()
        {
            string wartosc = string.Empty;
            try
            {
                // Plain text stored under SecureSessionLocation with no protection step, even
                // though other user values here are protected.
                var rezultat = Odczytaj(Klucze.User.SecureSessionLocation);
                if (rezultat != null)
                {
                    wartosc = rezultat.ToString();
                }
            }
            catch
            {
                wartosc = string.Empty;
            }
            return wartosc;

        }
        
        internal static void WriteUserLogin(string value)
        {
            try
            {
                Zapisz(Klucze.User.SecureSessionLocation, value);
            }
            catch
            {

            }
        }
        
        internal static string ReadUserEmail()
        {
            string wartosc = string.Empty;
            try
            {
                // The value is read from Klucze.User.UserNameLocation. Write and read use the same
                // location, so the two stay paired.
                var rezultat = ReadValue(Klucze.User.UserNameLocation);

                if (rezultat != null)
                {
                    wartosc = rezultat.ToString();
                }
            }
            catch
            {
                wartosc = string.Empty;
            }
            return wartosc;
        }
        
        internal static void WriteUserEmail(string value)
        {
            try
            {
                Zapisz(Klucze.User.UserNameLocation, value);
            }
            catch
            {

            }
        }
        
        internal static string ReadUserAddress()
        {
            string wartosc = string.Empty;
            try
            {
                // Plain text under UserDataLocation. A missing value or any failure gives an empty
                // string.
                var wynik = ReadValue(Klucze.User.UserDataLocation);

                if (wynik != null)
                {
                    wartosc = wynik.ToString();
                }
            }
            catch
            {
                wartosc = string.Empty;
            }
            return wartosc;
        }
        
        internal static void WriteUserAddress(string value)
        {
            try
            {
                Zapisz(Klucze.User.UserDataLocation, value);
            }
            catch
            {

            }
        }

        internal static string ReadUserPhone()
        {
            string dane = string.Empty;
            try
            {
                // Stored unprotected under UserSecureLocation. The text is returned as is.
                var wynik = ReadValue(Klucze.User.UserSecureLocation);
                if (wynik != null)
                {
                    dane = wynik.ToString();
                }
            }
            catch
            {
                dane = string.Empty;
            }

            return dane;
        }

        internal static void WriteUserPhone(string value)
        {
            try
            {
                Zapisz(Klucze.User.UserSecureLocation, value);
            }
            catch
            {

            }
        }

        internal static DateTime ReadUserBirthDate()
        {
            DateTime data;
            try
            {
                // The text is parsed with RoundtripKind, so the DateTimeKind written by the setter
                // is restored. A UTC value is stored with a trailing Z and comes back with Kind
                // Utc. Unparsable text throws FormatException, which is caught and gives
                // DateTime.MinValue.
                var rezultat = ReadValue(Klucze.User.SecureStatusLocation);
                if (rezultat != null)
                {
                    data = XmlConvert.ToDateTime(rezultat.ToString(), XmlDateTimeSerializationMode.RoundtripKind);
                }
                else
                {
                    data = DateTime.MinValue;
                }
            }
            catch
            {
                data = DateTime.MinValue;
            }

            return data;
        }

        internal static void WriteUserBirthDate(DateTime value)
        {
            try
            {
                // RoundtripKind keeps the kind in the text. A Local value is written with its
                // offset, for example +02:00, and an Unspecified value is written with no suffix.
                Zapisz(Klucze.User.SecureStatusLocation, XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind));
            }
            catch
            {
            }
        }
        internal static DateTime ReadUserExpiry()
        {
            DateTime dane;
            try
            {
                // A missing value gives DateTime.MinValue, which compares earlier than any real
                // date, so a caller comparing it with the current time sees it as long past.
                var wynik = ReadValue(Klucze.User.UserStatusLocation);

                if (wynik != null)
                {
                    dane = XmlConvert.ToDateTime(wynik.ToString(), XmlDateTimeSerializationMode.RoundtripKind);
                }
                else
                {
                    dane = DateTime.MinValue;
                }
            }
            catch
            {
                dane = DateTime.MinValue;
            }
            return dane;
        }
        
        internal static void WriteUserExpiry(DateTime value)
        {
            try
            {
                Zapisz(Klucze.User.UserStatusLocation, XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind));
            }
            catch
            {
            }
        }

        internal static byte[] ReadUserSecure()
        {
            byte[] bajty = null;

            try
            {
                // Raw bytes from UserRegionLocation, returned unchanged. A missing value or a
                // non-binary value gives null.
                var rezultat = Odczytaj(Klucze.User.UserRegionLocation);
                if (rezultat != null)
                {
                    bajty = (byte[])rezultat;
                }
            }
            catch
            {
                bajty = null;
            }

            return bajty;
        }
        
        internal static void WriteUserSecure(byte[] value)
        {
            try
            {
                Zapisz(Klucze.User.UserRegionLocation, value);
            }
            catch
            {
            }
        }

        internal static int ReadMachineCode()
        {
            var wartosc = 0;
            try
            {
                // Reads Klucze.Machine.KluczDodatkowy through GetMachineCodeLocation and expects
                // the protected decimal text written by WriteMachineCode. Any failure gives 0.
                var dane = Odczytaj(GetMachineCodeLocation());
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var secure = new Bezpieczenstwo();
                    if (!int.TryParse((string)Encoding.UTF8.GetString(secure.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                    {
                        wartosc = 0;
                    }
                }
            }
            catch
            {
                wartosc = 0;
            }
            return wartosc;
        }
        
        internal static void WriteMachineCode(int value)
        {
            try
            {
                byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                // Writes to the same location the reader uses, so a value written here, for
                // example 7, reads back as 7 under the same user's protection scope.
                Zapisz(GetMachineCodeLocation(), dane);
            }
            catch
            {

            }

        }

        internal static int ReadUserCounter()
        {
            int wartosc = 0;
            try
            {
                // The counter lives under UserEmailLocation, the same location
                // GetUserCounterLocation returns. It is stored as protected decimal text.
                var dane = ReadValue(Klucze.User.UserEmailLocation);
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var secure = new Bezpieczenstwo();
                    if (!int.TryParse((string)Encoding.UTF8.GetString(secure.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                    {
                        wartosc = 0;
                    }
                }
            }
            catch
            {
                wartosc = 0;
            }

            return wartosc;

        }

        internal static void WriteUserCounter(int value)
        {
            try
            {
                byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(Klucze.User.UserEmailLocation, dane);
            }
            catch
            {
            }
        }

        internal static string ReadUserCompany()
        {
            string login = string.Empty;
            try
            {
                // Reads SecureEmailLocation directly. The writer goes through
                // GetUserCompanyLocation, which returns that same location, so the pair stays
                // consistent.
                var dane = Odczytaj(Klucze.User.SecureEmailLocation);
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var bz = new Bezpieczenstwo();
                    login = Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser));
                }
            }
            catch
            {
                login = string.Empty;
            }
            return login;
        }

        internal static void WriteUserCompany(string value)
        {
            try
            {
                // Encoding.GetBytes(null) throws ArgumentNullException, so a null company is
                // caught and nothing is written.
                byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(GetUserCompanyLocation(), dane);
            }
            catch
            {

            }
        }

        internal static bool ReadUserActive()
        {
            bool wartosc = false;
            try
            {
                // The flag is stored as protected text from bool.ToString, "True" or "False".
                // bool.TryParse accepts either case, and any other text gives false.
                var dane = Odczytaj(GetUserActiveLocation());
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var secure = new Bezpieczenstwo();
                    if (!bool.TryParse((string)Encoding.UTF8.GetString(secure.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                    {
                        wartosc = false;
                    }
                }

            }
            catch
            {
                wartosc = false;
            }
            return wartosc;
        }
        
        internal static void WriteUserActive(bool value)
        {
            try
            {
                var bz = new Bezpieczenstwo();
                byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(GetUserActiveLocation(), dane);
            }
            catch
            {

            }
        }
        
        internal static bool ReadUserNotify()
        {
            bool wartosc = false;
            try
            {
                // Same protected-boolean layout under SecureTokenLocation. A missing, empty or
                // unreadable value gives false.
                var dane = Odczytaj(Klucze.User.SecureTokenLocation);
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var secure = new Bezpieczenstwo();
                    if (!bool.TryParse((string)Encoding.UTF8.GetString(secure.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                    {
                        wartosc = false;
                    }
                }

            }
            catch
            {
                wartosc = false;
            }
            return wartosc;
        }
        
        internal static void WriteUserNotify(bool value)
        {
            try
            {
                byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(Klucze.User.SecureTokenLocation, dane);
            }
            catch
            {
            }
        }

        internal static bool ReadUserVerified()
        {
            bool wartosc = false;
            try
            {
                var rezultat = ReadValue(Klucze.User.SecureHashLocation);

                // Besides a missing or empty value, a stored DWORD 0 (a boxed int equal to 0) also
                // returns false early, before the byte[] cast would fail.
                if (rezultat == null || string.IsNullOrEmpty(rezultat.ToString()) || rezultat.Equals(0))
                {
                    return false;
                }

                var bz = new Bezpieczenstwo();

                if (!bool.TryParse(Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])rezultat, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                {
                    wartosc = false;
                }
            }
            catch
            {
                wartosc = false;
            }

            return wartosc;
        }
        
        internal static void WriteUserVerified(bool value)
        {            
            try
            {
                var bz = new Bezpieczenstwo();
                byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(Klucze.User.SecureHashLocation, dane);
            }
            catch
            {

            }
        }
        
        internal static bool ReadUserConsent()
        {
            bool wartosc = false;
            try
            {
                // Reads through GetUserConsentLocation, which returns
                // Klucze.User.UserHashLocation, the same location the writer uses.
                var rezultat = ReadValue(GetUserConsentLocation());

                if (rezultat == null || string.IsNullOrEmpty(rezultat.ToString()))
                {
                    return false;
                }

                var bz = new Bezpieczenstwo();

                if (!bool.TryParse((string)Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])rezultat, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                {
                    wartosc = false;
                }
            }
            catch
            {
                wartosc = false;
            }

            return wartosc;
        }
        
        internal static void WriteUserConsent(bool value)
        {            
            try
            {
                var bz = new Bezpieczenstwo();
                byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(GetUserConsentLocation(), dane);
            }
            catch
            {

            }
        }

        internal static int ReadUserLevel()
        {
            int idUser;
            try
            {
                // The level is kept under UsageCountLocation as protected decimal text. A missing
                // value, a failed parse or an exception gives 0.
                var platneIdUser = Odczytaj(GetUserLevelLocation());

                if (platneIdUser == null || IsNullOrEmptyText(platneIdUser.ToString()))
                {
                    idUser = 0;
                }
                else
                {
                    var bz = new Bezpieczenstwo();

                    if (!int.TryParse(Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])platneIdUser, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out idUser))
                    {
                        idUser = 0;
                    }
                }
            }
            catch
            {
                idUser = 0;
            }
            return idUser;
        }

        internal static void WriteUserLevel(int value)
        {
            try
            {
                var bz = new Bezpieczenstwo();
                byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);

                Zapisz(GetUserLevelLocation(), dane);
            }
            catch
            {

            }
        }

        internal static int ReadUserRank()
        {
            int wartosc = 0;
            try
            {
                // Reads ProductLocation directly. WriteUserRank writes through
                // GetUserRankLocation, which returns that same location.
                var dane = ReadValue(Klucze.User.ProductLocation);
                if (dane != null && !IsNullOrEmptyText(dane.ToString()))
                {
                    var secure = new Bezpieczenstwo();
                    if (!int.TryParse((string)Encoding.UTF8.GetString(secure.UnprotectBytes((byte[])dane, System.Security.Cryptography.DataProtectionScope.CurrentUser)), out wartosc))
                    {
                        wartosc = 0;
                    }
                }
            }
            catch
            {
                wartosc = 0;
            }
            return wartosc;
        }
        
        internal static void WriteUserRank(int value)
        {
            try
            {
                byte[] dane = (byte[])new Bezpieczenstwo().ProtectBytes(Encoding.UTF8.GetBytes(value.ToString()), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(GetUserRankLocation(), dane);
            }
            catch
            {
            }
        }

        internal static DateTime ReadUserStartDate()
        {
            DateTime data;
            try
            {
                // There is no empty-text check. A string value, even an empty one, fails the
                // byte[] cast and gives DateTime.MinValue through the catch.
                var rezultat = Odczytaj(GetUserStartDateLocation());
                if (rezultat != null)
                {
                    var bz = new Bezpieczenstwo();

                    // Unprotects, decodes as UTF-8 and then parses with RoundtripKind, reversing
                    // the three steps of WriteUserStartDate in the opposite order.
                    data = XmlConvert.ToDateTime(Encoding.UTF8.GetString(bz.UnprotectBytes((byte[])rezultat, System.Security.Cryptography.DataProtectionScope.CurrentUser)), XmlDateTimeSerializationMode.RoundtripKind);
                }
                else
                {
                    data = DateTime.MinValue;
                }
            }
            catch
            {
                data = DateTime.MinValue;
            }
            return data;
        }

        internal static void WriteUserStartDate(DateTime value)
        {            
            try
            {
                var bz = new Bezpieczenstwo();
                // Formats the date with RoundtripKind before protecting it, so the kind survives.
                // The target LastUsedLocation is the location GetUserStartDateLocation returns to
                // the reader.
                byte[] dane = bz.ProtectBytes(Encoding.UTF8.GetBytes(XmlConvert.ToString(value, XmlDateTimeSerializationMode.RoundtripKind)), System.Security.Cryptography.DataProtectionScope.CurrentUser);
                Zapisz(Klucze.User.LastUsedLocation, dane);
            }
            catch
            {

            }
        }

        internal static string ReadUserNote()
        {
            string login = string.Empty;
            try
            {
                // Plain text from UserCountryLocation through GetUserNoteLocation. A missing value
                // gives an empty string.
                var wartosc = Odczytaj(GetUserNoteLocation());

                if (wartosc != null)
                {
                    login = wartosc.ToString();
                }
            }
            catch
            {
                login = string.Empty;
            }
            return login;
        }

        internal static void WriteUserNote(string value)
        {
            try
            {
                Zapisz(GetUserNoteLocation(), value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Has no try/catch, so a failure to open the key for writing or to delete propagates to
        /// the caller. Deletes matching values first and then every subkey tree, whatever the
        /// fragment is.
        /// </summary>
        internal static void DeleteMatchingKeys(string fragment)
        {
            var lokalizacja = GetRegistryPath();

            if (!KeyExists(lokalizacja))
            {
                return;
            }

            // Opened writable because both DeleteValue and DeleteSubKeyTree need write access. The
            // using block closes the key on every return path.
            using (RegistryKey klucz = lokalizacja.KluczGlowny.OpenSubKey(lokalizacja.Sciezka, true))
            {
                if (klucz == null)
                {
                    return;
                }

                if (klucz.ValueCount > 0)
                {
                    string[] nazwy = klucz.GetValueNames();
                    if (nazwy != null && nazwy.Any())
                    {
                        for (int i = 0; i < nazwy.Length; i++)
                        {
                            var nazwa = nazwy[i];
                            // A null or empty fragment deletes no values, which guards against
                            // Contains("") matching every name. Contains is ordinal and
                            // case-sensitive, so fragment "ab" removes "xaby" but not "XABY".
                            if (fragment != null && IsNotEqualText(fragment, string.Empty) && nazwa.Contains(fragment))
                            {
                                // false means a value that has already gone does not throw.
                                DeleteValueOf(klucz, nazwa, false);
                            }
                        }
                    }
                }

                if (klucz.SubKeyCount <= 0)
                {
                    return;
                }

                string[] podklucze = (string[])GetSubKeyNamesOf(klucz);
                if (podklucze == null || !podklucze.Any())
                {
                    return;
                }

                for (int i = 0; i < podklucze.Length; i++)
                {
                    // Removes each child key with all of its descendants. The opened key itself
                    // and its non-matching values remain.
                    klucz.DeleteSubKeyTree(podklucze[i]);
                }
            }
        }

        internal static void ClearAppValues()
        {
            try
            {
                // Deletes a single value, named by a resource string, under SecurePath.
                // DeleteValue throws when that value is absent, and the empty catch swallows it.
                var lokalizacja = Sciezki.SecurePath;

                using (RegistryKey klucz = lokalizacja.KluczGlowny.OpenSubKey(lokalizacja.Sciezka, true))
                {
                    if (klucz != null)
                    {
                        klucz.DeleteValue(Resources2.ResourceStrings.u62qixKY9I(14224));
                    }
                }
            }
            catch
            {
            }
        }
        

        internal static bool ReadStartupFlag()
        {
            bool wartosc = false;
            try
            {
                var rezultat = ReadValue(Klucze.User.ProgramNameLocation);

                // Any non-empty text counts as true and the content is not inspected. A binary
                // value renders as its type name and also counts as true.
                if (rezultat != null && !IsNullOrEmptyText(rezultat.ToString()))
                {
                    wartosc = true;
                }
            }
            catch
            {
            }
            return wartosc;
        }
        
        internal static void WriteStartupFlag(bool value)
        {
            try
            {
                // Both branches work on a value named after Ustawienia.NazwaProgramu under
                // DefaultPath, through RegisterStartup or RemoveStartup.
                if (value)
                {
                    RegisterStartup();
                }
                else
                {
                    RemoveStartup();
                }
            }
            catch
            {

            }
        }
        
        private static void WriteStartupEntry()
        {
            try
            {
                var lokalizacja = GetAppRegistryPath();

                // Opens the existing key rather than creating it. If DefaultPath is absent,
                // OpenSubKey returns null and nothing is written.
                using (var klucz = (Microsoft.Win32.RegistryKey)OpenSubKeyOf(lokalizacja.KluczGlowny, lokalizacja.Sciezka, true))
                {
                    if (klucz != null)
                    {
                        // The stored data is a resource format string filled with the entry
                        // assembly's file path. GetEntryAssembly can return null when the process
                        // is hosted from unmanaged code; .Location then throws and the catch
                        // swallows it.
                        klucz.SetValue((string)GetProgramNameKey(), FormatText(GetResourceString(14238), ((System.Reflection.Assembly)GetEntryAssembly()).Location));
                    }
                }
            }
            catch
            {

            }
        }
        
        private static void DeleteStartupEntry()
        {
            Microsoft.Win32.RegistryKey klucz = null;

            try
            {
                var lokalizacja = GetAppRegistryPath();
                // The key is opened outside a using statement, so the finally block below disposes
                // it after a successful delete and after a failed one alike.
                klucz = lokalizacja.KluczGlowny.OpenSubKey(lokalizacja.Sciezka, true);

                if (klucz != null)
                {
                    // DeleteValueNamed throws when the value does not exist, so removing an entry
                    // that was never registered ends silently in the catch.
                    DeleteValueNamed(klucz, ASYSTENTUstawienia.Ustawienia.NazwaProgramu);
                }
            }
            catch
            {
            }
            finally
            {
                if (klucz != null)
                {
                    klucz.Dispose();
                }
            }
        }

        internal static bool KeyExists(SciezkaLokalizacja lokalizacja)
        {
            bool wartosc = false;
            // Has no catch, so an exception from OpenSubKey, such as a permissions failure,
            // propagates to the caller. A key that is only missing gives false.
            var klucz = (Microsoft.Win32.RegistryKey)OpenKey(lokalizacja.KluczGlowny, lokalizacja.Sciezka);

            if (klucz != null)
            {
                wartosc = true;
                klucz.Close();
            }
            return wartosc;
        }

        internal static bool IsKeyEmpty(SciezkaLokalizacja lokalizacja)
        {
            // A missing key counts as empty and returns true. A key holding at least one value or
            // one subkey returns false.
            bool wartosc = true;
            var klucz = (Microsoft.Win32.RegistryKey)OpenKey(lokalizacja.KluczGlowny, lokalizacja.Sciezka);

            if (klucz == null)
            {
                return wartosc;
            }

            if (klucz.ValueCount != 0 || klucz.SubKeyCount != 0)
            {
                wartosc = false;
            }

            klucz.Close();

            return wartosc;
        }

        #endregion

        #region HKEY_LOCAL_MACHINE -> Metody

        private static object Odczytaj(KluczLokalizacja lokalizacja)
        {
            object wartosc = null;
            Microsoft.Win32.RegistryKey klucz = null;

            try
            {
                // Opens the key read-only. GetValue returns null for a missing name and otherwise
                // a string, int, byte[] or string[] according to the stored registry kind, which
                // is why the callers cast and null-check.
                klucz = lokalizacja.SciezkaLokalizacja.KluczGlowny.OpenSubKey(lokalizacja.SciezkaLokalizacja.Sciezka);
                if (klucz != null)
                {
                    wartosc = klucz.GetValue(lokalizacja.Klucz);
                }
            }
            catch
            {
                wartosc = null;
            }
            finally
            {
                if (klucz != null)
                {
                    CloseKey(klucz);
                }
            }

            return wartosc;
        }

        private static void Zapisz(KluczLokalizacja lokalizacja, object wartosc)
        {
            // Has no catch, so exceptions reach the caller. The properties and Write methods catch
            // them, while WriteRegistryValue passes them on to its own caller.
            Microsoft.Win32.RegistryKey klucz = null;

            try
            {
                var rejestrBezpieczenstwa = new System.Security.AccessControl.RegistrySecurity();

                using (var tozsamosc = System.Security.Principal.WindowsIdentity.GetCurrent())
                {
                    // Grants the current Windows user full control, inherited by child keys
                    // (ContainerInherit) and by objects below them (ObjectInherit), with no
                    // propagation limits.
                    rejestrBezpieczenstwa.AddAccessRule(new System.Security.AccessControl.RegistryAccessRule((System.Security.Principal.IdentityReference)tozsamosc.User, System.Security.AccessControl.RegistryRights.FullControl, System.Security.AccessControl.InheritanceFlags.ObjectInherit | System.Security.AccessControl.InheritanceFlags.ContainerInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                }

                // CreateSubKey creates any missing part of the path or opens the existing key for
                // read/write on the subtree. The security object describes the access for a newly
                // created key.
                klucz = (Microsoft.Win32.RegistryKey)CreateKeyWithSecurity(lokalizacja.SciezkaLokalizacja.KluczGlowny, lokalizacja.SciezkaLokalizacja.Sciezka, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, rejestrBezpieczenstwa);

                if (klucz != null)
                {
                    // SetValue picks the registry kind from the CLR type: a string becomes REG_SZ,
                    // an int becomes REG_DWORD and a byte[] becomes REG_BINARY. The readers depend
                    // on this when they cast to byte[].
                    klucz.SetValue(lokalizacja.Klucz, wartosc);
                    klucz.Close();
                }
            }
            finally
            {
                // Covers the case where SetValue throws before the inner Close runs, so the key
                // handle is released either way.
                if (klucz != null)
                {
                    klucz.Close();
                }
            }
        }

        internal static bool CanAccessSubKey(Microsoft.Win32.RegistryKey klucz, string podklucz, System.Security.AccessControl.RegistryRights prawa)
        {
            bool zwrot = false;

            // An empty or null subkey name returns false without touching the registry.
            if (IsNullOrEmptyText(podklucz))
            {
                return false;
            }

            try
            {
                // Probes access by opening the subkey with the requested rights. A missing subkey
                // returns null, and denied rights throw; both give false.
                using (var rg = klucz.OpenSubKey(podklucz, Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree, prawa))
                {
                    zwrot = rg != null;
                }
            }
            catch
            {
                zwrot = false;
            }

            return zwrot;
        }

        internal static bool EnsureWritableKey()
        {
            // If SecurePath exists, requires full control over it. Otherwise it checks UserPath
            // with CreateSubKey rights through CanCreateSubKey, which only opens an existing key,
            // so a missing UserPath also returns false.
            var lokalizacja = Sciezki.SecurePath;
            if (KeyExists(lokalizacja))
            {
                return CanAccessSubKey(lokalizacja.KluczGlowny, lokalizacja.Sciezka, System.Security.AccessControl.RegistryRights.FullControl);
            }

            var lokalizacjaWym = GetFallbackPath();
            return CanCreateSubKey(lokalizacjaWym.KluczGlowny, lokalizacjaWym.Sciezka, System.Security.AccessControl.RegistryRights.CreateSubKey);
        }

        #endregion

        #region HKEY_CURRENT_USER

        #region RODZAJ AKTYWACJI PROGRAMU

        internal static RodzajRejestracji RodzajAktywacji
        {
            get
            {
                RodzajRejestracji rodzaj = RodzajRejestracji.BRAK_DANYCH;
                try
                {
                    var wartosc = ReadValue(GetActivationLocation());

                    // Example: a stored "3" parses to 3, and if 3 is a member value of
                    // RodzajRejestracji that member is returned. An undefined "9" keeps
                    // BRAK_DANYCH. Non-numeric text becomes 0 and maps to the member with value 0,
                    // if there is one.
                    if (wartosc != null && !IsNullOrEmptyText(wartosc.ToString()))
                    {
                        int liczba;
                        if (!int.TryParse(wartosc.ToString(), out liczba))
                        {
                            liczba = 0;
                        }

                        if (Enum.IsDefined(typeof(RodzajRejestracji), liczba))
                        {
                            rodzaj = (RodzajRejestracji)Enum.Parse(typeof(RodzajRejestracji), liczba.ToString());
                        }
                    }
                }
                catch
                {
                    rodzaj = RodzajRejestracji.BRAK_DANYCH;
                }

                return rodzaj;
            }
            set
            {
                try
                {
                    // Saves the member's numeric value as text, for example "3", which is the form
                    // the getter parses back.
                    Zapisz(Klucze.User.SecureUserLocation, ((int)value).ToString());
                }
                catch
                {

                }
            }
        }
        #endregion

        #region METODY

        internal static bool ContainsValueName(SciezkaLokalizacja lokalizacja, string nazwaWartosci)
        {
            bool wartosc = false;

            if (!KeyExists(lokalizacja))
            {
                return wartosc;
            }

            // A read-only open is enough here because the method only lists names.
            Microsoft.Win32.RegistryKey klucz = lokalizacja.KluczGlowny.OpenSubKey(lokalizacja.Sciezka, false);

            if (klucz == null)
            {
                return wartosc;
            }

            if (GetValueCount(klucz) <= 0)
            {
                return wartosc;
            }

            string[] returnValue = (string[])GetValueNames2(klucz);

            if (returnValue == null)
            {
                return wartosc;
            }

            if (!System.Linq.Enumerable.Any<string>((System.Collections.Generic.IEnumerable<string>)returnValue))
            {
                return wartosc;
            }

            string[] names = returnValue;

            for (int v = 0; v < names.Length; v++)
            {
                var name = names[v];

                // Comparison ignores case, so a stored "ABC" matches a requested "abc" and ends
                // the scan with true.
                if (CompareText(name, nazwaWartosci, true) != 0)
                {
                    continue;
                }
                else
                {
                    wartosc = true;
                    break;
                }
            }

            return wartosc;
        }

        internal static int CountValues(SciezkaLokalizacja lokalizacja)
        {
            int zwrot = 0;
            // Returns 0 both for a missing key and for a key with no values.
            var klucz = (Microsoft.Win32.RegistryKey)OpenKey(lokalizacja.KluczGlowny, lokalizacja.Sciezka);

            if (klucz == null)
            {
                return zwrot;
            }

            zwrot = klucz.ValueCount;
            klucz.Close();

            return zwrot;
        }

        #endregion

        #region METODY - STATYCZNE WRAPPERY

        internal static object ReadValue(KluczLokalizacja lokalizacja)
        {
            // Only forwards to Odczytaj, so it gives the same null-on-failure behaviour to code
            // that uses a location from the getters below.
            return Odczytaj(lokalizacja);
        }

        internal static object DecodeText(object kodowanie, object bajty)
        {
            // Casts both arguments. Passing anything other than an Encoding and a byte array
            // throws InvalidCastException.
            return ((System.Text.Encoding)kodowanie).GetString((byte[])bajty);
        }

        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        internal static KluczLokalizacja GetAppGuidLocation()
        {
            return Klucze.Machine.GuidAplikacji;
        }

        internal static KluczLokalizacja GetPaidIdLocation()
        {
            return Klucze.Machine.PlatneIdUser;
        }

        internal static bool IsNullOrEmptyText(object tekst)
        {
            // The argument must be a string or null; any other type throws InvalidCastException,
            // which is why callers pass ToString() results.
            return string.IsNullOrEmpty((string)tekst);
        }

        internal static object UnprotectData(object bezpieczenstwo, object dane, System.Security.Cryptography.DataProtectionScope zakres)
        {
            // Casts its arguments and calls UnprotectBytes with the given scope, which is the
            // reverse of ProtectData.
            return ((TalviRix.Secure.Bezpieczenstwo)bezpieczenstwo).UnprotectBytes((byte[])dane, zakres);
        }

        internal static void WriteRegistryValue(KluczLokalizacja lokalizacja, object wartosc)
        {
            Zapisz(lokalizacja, wartosc);
        }

        internal static KluczLokalizacja GetPaidKeyLocation()
        {
            return Klucze.Machine.PlatneKlucz;
        }

        internal static KluczLokalizacja GetPaidSubscriberLocation()
        {
            return Klucze.Machine.PlatneNrAbonent;
        }

        internal static object ProtectData(object bezpieczenstwo, object dane, System.Security.Cryptography.DataProtectionScope zakres)
        {
            // Takes untyped arguments and forwards to ProtectBytes. The class's own writers always
            // pass the current-user scope.
            return ((TalviRix.Secure.Bezpieczenstwo)bezpieczenstwo).ProtectBytes((byte[])dane, zakres);
        }

        internal static KluczLokalizacja GetPaidLoginLocation()
        {
            return Klucze.Machine.PlatneLogin;
        }

        internal static KluczLokalizacja GetForumUserIdLocation()
        {
            return Klucze.Machine.ForumIdUser;
        }

        internal static KluczLokalizacja GetNewsBudgetLocation()
        {
            return Klucze.Machine.NewsBudgetDate;
        }

        internal static KluczLokalizacja GetSignalsLocation()
        {
            return Klucze.Machine.SignalsDate;
        }

        internal static KluczLokalizacja GetObservedForumLocation()
        {
            return Klucze.Machine.ObservedForumDate;
        }

        internal static KluczLokalizacja GetForumSecureLocation()
        {
            return Klucze.Machine.ForumSecure;
        }

        internal static KluczLokalizacja GetForumKeyLocation()
        {
            return Klucze.Machine.ForumKlucz;
        }

        internal static KluczLokalizacja GetShopUserIdLocation()
        {
            return Klucze.Machine.SklepIdUser;
        }

        internal static KluczLokalizacja GetShopSecureLocation()
        {
            return Klucze.Machine.SklepSecure;
        }

        internal static KluczLokalizacja GetShopKeyLocation()
        {
            return Klucze.Machine.SklepKlucz;
        }

        internal static KluczLokalizacja GetShopNameLocation()
        {
            return Klucze.Machine.SklepNazwa;
        }

        internal static KluczLokalizacja GetUserFlagLocation()
        {
            return Klucze.User.TrialStartLocation;
        }

        internal static object GetResourceString(int indeks)
        {
            // Looks up a string by integer index. The result is used as a format string, as stored
            // data and as a value name.
            return Resources2.ResourceStrings.u62qixKY9I(indeks);
        }

        internal static KluczLokalizacja GetUserLoginLocation()
        {
            return Klucze.User.SecureSessionLocation;
        }

        internal static KluczLokalizacja GetUserEmailLocation()
        {
            return Klucze.User.UserNameLocation;
        }

        internal static KluczLokalizacja GetUserAddressLocation()
        {
            return Klucze.User.UserDataLocation;
        }

        internal static KluczLokalizacja GetUserPhoneLocation()
        {
            return Klucze.User.UserSecureLocation;
        }

        internal static KluczLokalizacja GetUserBirthDateLocation()
        {
            return Klucze.User.SecureStatusLocation;
        }

        internal static KluczLokalizacja GetUserExpiryLocation()
        {
            return Klucze.User.UserStatusLocation;
        }

        internal static object FormatDate(System.DateTime data, System.Xml.XmlDateTimeSerializationMode tryb)
        {
            // Produces the same text form that the date writers above store and that
            // XmlConvert.ToDateTime reads back in the same mode.
            return System.Xml.XmlConvert.ToString(data, tryb);
        }


        internal static KluczLokalizacja GetMachineCodeLocation()
        {
            return Klucze.Machine.KluczDodatkowy;
        }

        internal static KluczLokalizacja GetUserCounterLocation()
        {
            return Klucze.User.UserEmailLocation;
        }

        internal static KluczLokalizacja GetUserCompanyLocation()
        {
            return Klucze.User.SecureEmailLocation;
        }

        internal static KluczLokalizacja GetUserActiveLocation()
        {
            return Klucze.User.SecureExpiryLocation;
        }

        internal static KluczLokalizacja GetUserNotifyLocation()
        {
            return Klucze.User.SecureTokenLocation;
        }


        internal static KluczLokalizacja GetUserConsentLocation()
        {
            return Klucze.User.UserHashLocation;
        }

        internal static object EncodeText(object kodowanie, object tekst)
        {
            return ((System.Text.Encoding)kodowanie).GetBytes((string)tekst);
        }

        internal static KluczLokalizacja GetUserLevelLocation()
        {
            return Klucze.User.UsageCountLocation;
        }

        internal static KluczLokalizacja GetUserRankLocation()
        {
            return Klucze.User.ProductLocation;
        }

        internal static KluczLokalizacja GetUserStartDateLocation()
        {
            return Klucze.User.LastUsedLocation;
        }

        internal static KluczLokalizacja GetUserNoteLocation()
        {
            return Klucze.User.UserCountryLocation;
        }

        internal static SciezkaLokalizacja GetRegistryPath()
        {
            return Sciezki.SecurePath;
        }

        internal static bool IsNotEqualText(object pierwszy, object drugi)
        {
            // Uses ordinal string inequality after casting, so null and an empty string count as
            // different.
            return (string)pierwszy != (string)drugi;
        }

        /// <summary>
        /// zglaszajBrak is passed as throwOnMissingValue: false ignores a missing value and true
        /// throws ArgumentException.
        /// </summary>
        internal static void DeleteValueOf(object klucz, object nazwa, bool zglaszajBrak)
        {
            ((Microsoft.Win32.RegistryKey)klucz).DeleteValue((string)nazwa, zglaszajBrak);
        }

        internal static object GetSubKeyNamesOf(object klucz)
        {
            // Returns the names of direct children only; deeper keys are reached through
            // DeleteSubKeyTree.
            return ((Microsoft.Win32.RegistryKey)klucz).GetSubKeyNames();
        }

        internal static KluczLokalizacja GetUserStartupLocation()
        {
            return Klucze.User.ProgramNameLocation;
        }

        internal static void RemoveStartup()
        {
            DeleteStartupEntry();
        }

        internal static void RegisterStartup()
        {
            WriteStartupEntry();
        }

        internal static SciezkaLokalizacja GetAppRegistryPath()
        {
            return Sciezki.DefaultPath;
        }

        internal static object OpenSubKeyOf(object klucz, object sciezka, bool zapis)
        {
            // zapis selects a writable open. A missing subkey yields null rather than an
            // exception.
            return ((Microsoft.Win32.RegistryKey)klucz).OpenSubKey((string)sciezka, zapis);
        }

        internal static object GetProgramNameKey()
        {
            return ASYSTENTUstawienia.Ustawienia.NazwaProgramu;
        }

        internal static object GetEntryAssembly()
        {
            return System.Reflection.Assembly.GetEntryAssembly();
        }

        internal static object FormatText(object format, object argument)
        {
            // Formats a single argument into the format string with the current culture's
            // string.Format rules.
            return string.Format((string)format, argument);
        }

        internal static void DeleteValueNamed(object klucz, object nazwa)
        {
            ((Microsoft.Win32.RegistryKey)klucz).DeleteValue((string)nazwa);
        }

        internal static object OpenKey(object klucz, object sciezka)
        {
            // Opens read-only and leaves closing to the caller, as KeyExists, IsKeyEmpty and
            // CountValues do.
            return ((Microsoft.Win32.RegistryKey)klucz).OpenSubKey((string)sciezka);
        }

        internal static void CloseKey(object klucz)
        {
            ((Microsoft.Win32.RegistryKey)klucz).Close();
        }

        internal static object CreateKeyWithSecurity(object klucz, object sciezka, Microsoft.Win32.RegistryKeyPermissionCheck sprawdzanie, object bezpieczenstwo)
        {
            // Wraps CreateSubKey with an explicit permission check mode and access rules, as used
            // by Zapisz.
            return ((Microsoft.Win32.RegistryKey)klucz).CreateSubKey((string)sciezka, sprawdzanie, (System.Security.AccessControl.RegistrySecurity)bezpieczenstwo);
        }

        internal static void DisposeObject(object obiekt)
        {
            ((System.IDisposable)obiekt).Dispose();
        }

        internal static SciezkaLokalizacja GetFallbackPath()
        {
            return Sciezki.UserPath;
        }

        internal static bool CanCreateSubKey(object klucz, object sciezka, System.Security.AccessControl.RegistryRights prawa)
        {
            // Delegates to CanAccessSubKey, so it tests opening an existing key with the given
            // rights and does not create one.
            return CanAccessSubKey((Microsoft.Win32.RegistryKey)klucz, (string)sciezka, prawa);
        }

        internal static KluczLokalizacja GetActivationLocation()
        {
            return Klucze.User.SecureUserLocation;
        }

        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle uchwyt)
        {
            return System.Type.GetTypeFromHandle(uchwyt);
        }

        internal static bool IsEnumDefined(System.Type typ, object wartosc)
        {
            return System.Enum.IsDefined(typ, wartosc);
        }

        internal static object ParseEnum(System.Type typ, object wartosc)
        {
            // Enum.Parse accepts either a member name or a numeric string such as "2".
            return System.Enum.Parse(typ, (string)wartosc);
        }

        internal static int GetValueCount(object klucz)
        {
            // Used by ContainsValueName to skip listing names when the key holds no values.
            return ((Microsoft.Win32.RegistryKey)klucz).ValueCount;
        }

        internal static object GetValueNames2(object klucz)
        {
            return ((Microsoft.Win32.RegistryKey)klucz).GetValueNames();
        }

        internal static int CompareText(object pierwszy, object drugi, bool ignorujWielkosc)
        {
            // Returns 0 for equal strings, which is the only result ContainsValueName treats as a
            // match.
            return string.Compare((string)pierwszy, (string)drugi, ignorujWielkosc);
        }

        #endregion

        #endregion
    }
}
