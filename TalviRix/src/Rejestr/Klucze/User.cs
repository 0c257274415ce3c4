/*
 * Names the registry locations for program startup, per-product state and the shared vendor key,
 * spread over three parents from Sciezki. One entry sits in the current user's Run key, under the
 * value named by Ustawienia.NazwaProgramu. Six sit under ProductPath, a subkey named after the
 * product of the assembly that contains Sciezki. The remaining fifteen sit under SecurePath,
 * beside every entry in Machine. Each property builds a new KluczLokalizacja on each read, so path
 * and name are resolved afresh every time.
 */
using ASYSTENTUstawienia;

namespace TalviRix.Rejestr.Klucze
{
    /// <summary>
    /// Abstract and only static, like Machine. The stored entry names are long phrases that do not
    /// follow the property names, so code must reach them through these properties rather than
    /// rebuild the strings.
    /// </summary>
    public abstract class User
    {
        static internal KluczLokalizacja ProgramNameLocation
        {
            get
            {
                // Ustawienia.NazwaProgramu is read on every access, so the Run value name tracks
                // its current value. If that value changes between a write and a later read, the
                // two calls address different values.
                return new KluczLokalizacja(Sciezki.DefaultPath,
                    Ustawienia.NazwaProgramu);
            }
        }

        static internal KluczLokalizacja TrialStartLocation
        {
            get
            {
                // ProductPath appends AssemblyProduct, read by reflection on each access. These
                // six entries are therefore kept apart for each product name, while the SecurePath
                // entries further down are not.
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"aktualny platnik");
            }
        }

        static internal KluczLokalizacja TrialEndLocation
        {
            get
            {
                // The verbatim @ prefix changes nothing in these names, since none contains a
                // backslash or escape sequence.
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"aktywacja - zgod ma - ile pozostało - czas - si - wyswietla - dialog - ustawiania");
            }
        }

        static internal KluczLokalizacja AktywacjaBylPierwszyKomunikatZblizajacySieKoniecAktywacji
        {
            get
            {
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"aktywacja - byl - pierwszy - komunikat - zblizajacy - sie - koniec - aktywacji");
            }
        }

        static internal KluczLokalizacja UsageCountLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"platne - data - si - elegant - roden");
            }
        }

        static internal KluczLokalizacja LastUsedLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"platne - pozostalo - czas - do - wyswietleniakodu");
            }
        }

        static internal KluczLokalizacja ProductLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.ProductPath,
                    @"platne - no - wklej - to - code");
            }
        }

        static internal KluczLokalizacja SecureUserLocation
        {
            get
            {
                // From here to the end every entry uses SecurePath, the same key as Machine. These
                // phrase-style names and Machine's single-word names share one namespace and must
                // stay distinct.
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - wyslania - ponownego - maila");
            }
        }

        static internal KluczLokalizacja SecureSessionLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - otwarcia - archiwum");
            }
        }

        static internal KluczLokalizacja UserNameLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - nowego - platnika");
            }
        }

        static internal KluczLokalizacja UserDataLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - kod - z - ubolenia - po - platnej");
            }
        }

        static internal KluczLokalizacja UserSecureLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - z - ubolenia - po - platnej");
            }
        }

        static internal KluczLokalizacja UserEmailLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - nadejscia - kodu - aktywacyjnego");
            }
        }

        static internal KluczLokalizacja SecureEmailLocation
        {
            get
            {
                // Several names come in pairs that share a tail and differ in the middle phrase,
                // such as this one and UserEmailLocation. Each is a separate entry, so editing one
                // string leaves its partner untouched.
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - nr - abonent - nadejscia - kodu - aktywacyjnego");
            }
        }

        static internal KluczLokalizacja SecureTokenLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - nr - abonent - wylogowania");
            }
        }

        static internal KluczLokalizacja SecureHashLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - wylogowania");
            }
        }

        static internal KluczLokalizacja UserHashLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - zalogowania");
            }
        }

        static internal KluczLokalizacja SecureExpiryLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - zapisu - daty");
            }
        }

        static internal KluczLokalizacja SecureStatusLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - nr - abonent - zapisu - daty");
            }
        }

        static internal KluczLokalizacja UserStatusLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - dni - przed - zapisem - daty");
            }
        }

        static internal KluczLokalizacja UserRegionLocation
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - nr - abonent - wygasniecia");
            }
        }

        static internal KluczLokalizacja UserCountryLocation
        {
            get
            {
                // Like every SecurePath entry in this class, a value under this name is shared
                // across products, because its parent key holds no product name.
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"platne - data - wygasniecia");
            }
        }
    }
}
