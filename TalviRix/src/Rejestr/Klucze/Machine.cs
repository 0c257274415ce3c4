/*
 * Names the per-user registry locations that live directly in Sciezki.SecurePath, a key under
 * HKEY_CURRENT_USER\software. Each of the 21 static properties pairs that one parent path with a
 * fixed entry name spelled exactly like the property. Each read builds a fresh KluczLokalizacja,
 * so nothing is cached or shared between callers. The same parent also holds every SecurePath
 * entry declared in User, so names added here must not collide with those.
 */
namespace TalviRix.Rejestr.Klucze
{
    /// <summary>
    /// Declared abstract with only static members, so it is never instantiated and callers reach
    /// the locations as Machine.X.
    /// </summary>
    public abstract class Machine
    {
        /// <summary>
        /// Every getter below has this shape. The string argument, not the property name, decides
        /// which entry is addressed, so editing it makes existing reads and writes look somewhere
        /// else.
        /// </summary>
        static internal KluczLokalizacja DataPierwszejInstalacji
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"DataPierwszejInstalacji");
            }
        }

        /// <summary>
        /// This entry sits under SecurePath rather than ProductPath, so there is one per Windows
        /// user account, shared by every product that reads it.
        /// </summary>
        static internal KluczLokalizacja GuidAplikacji
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "GuidAplikacji");
            }
        }

        /// <summary>
        /// PlatneIdUser through PlatneNrAbonent form a group of six entries with the Platne prefix.
        /// The Forum and Sklep groups below repeat four of these suffixes, IdUser, Secure, Klucz
        /// and Nazwa, each under its own prefix.
        /// </summary>
        static internal KluczLokalizacja PlatneIdUser
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"PlatneIdUser");
            }
        }

        static internal KluczLokalizacja PlatneLogin
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"PlatneLogin");
            }
        }

        static internal KluczLokalizacja PlatneSecure
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "PlatneSecure");
            }
        }

        static internal KluczLokalizacja PlatneKlucz
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "PlatneKlucz");
            }
        }

        static internal KluczLokalizacja PlatneNazwa
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"PlatneNazwa");
            }
        }

        static internal KluczLokalizacja PlatneNrAbonent
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "PlatneNrAbonent");
            }
        }

        static internal KluczLokalizacja ForumIdUser
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"ForumIdUser");
            }
        }

        static internal KluczLokalizacja ForumSecure
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"ForumSecure");
            }
        }

        static internal KluczLokalizacja ForumKlucz
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"ForumKlucz");
            }
        }

        static internal KluczLokalizacja ForumNazwa
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"ForumNazwa");
            }
        }

        static internal KluczLokalizacja SklepIdUser
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"SklepIdUser");
            }
        }

        static internal KluczLokalizacja SklepSecure
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"SklepSecure");
            }
        }

        static internal KluczLokalizacja SklepKlucz
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    @"SklepKlucz");
            }
        }

        static internal KluczLokalizacja SklepNazwa
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                     "SklepNazwa");
            }
        }

        /// <summary>
        /// KluczDodatkowy belongs to no prefix group and shares the same parent as the rest.
        /// </summary>
        static internal KluczLokalizacja KluczDodatkowy
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                     "KluczDodatkowy");
            }
        }

        /// <summary>
        /// The last four entries, NewsFirmDate through ObservedForumDate, end in Date. This class
        /// fixes only where they live; what is stored there is left to callers of KluczLokalizacja.
        /// </summary>
        static internal KluczLokalizacja NewsFirmDate
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                     @"NewsFirmDate");
            }
        }

        static internal KluczLokalizacja NewsBudgetDate
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                     "NewsBudgetDate");
            }
        }

        static internal KluczLokalizacja SignalsDate
        {
            get
            {
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "SignalsDate");
            }
        }

		static internal KluczLokalizacja ObservedForumDate
		{
			get
			{
                return new KluczLokalizacja(Sciezki.SecurePath,
                    "ObservedForumDate");
			}
		}
    }
}
