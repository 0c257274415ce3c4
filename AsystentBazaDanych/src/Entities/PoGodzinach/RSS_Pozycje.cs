/*
 * Persistent recipe entity plus static helpers that each open their own session, run one query or
 * delete, and dispose the session before returning, so returned objects are detached. Lookups use
 * the service identifier RP_Id, but deletion takes the database key Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;

namespace AsystentBazaDanych.Entities.PoGodzinach
{
    /// <summary>
    /// Przepis (artykuł serwisu "Po godzinach") zapisany w książce kucharskiej.
    /// </summary>
    public class RSS_Pozycje
    {
        public virtual int Id { get; set; }

        /// <summary>
        /// Identyfikator artykułu w serwisie.
        /// </summary>
        public virtual int RP_Id { get; set; }

        public virtual int RP_Pozycja { get; set; }
        public virtual string RP_Autor { get; set; }
        public virtual string RP_Tytul { get; set; }
        public virtual string RP_Opis { get; set; }
        public virtual string RP_Tresc { get; set; }
        public virtual string RP_Link { get; set; }
        public virtual string RP_Guid { get; set; }
        public virtual string RP_Obrazek { get; set; }
        public virtual string RP_ObrazekBase64 { get; set; }
        public virtual DateTime RP_DataDodania { get; set; }
        public virtual DateTime RP_DataDodaniaDoKsiazki { get; set; }
        public virtual DateTime RP_DataModyfikacji { get; set; }
        public virtual DateTime RP_DataPublikacji { get; set; }
        public virtual bool RP_Glowny { get; set; }
        public virtual DateTime RP_GlownyData { get; set; }
        public virtual bool RP_Nowy { get; set; }
        public virtual bool RP_Widoczny { get; set; }
        public virtual DateTime RP_WyswietlanyOd { get; set; }
        public virtual DateTime RP_WyswietlanyDo { get; set; }

        /// <summary>
        /// Many-to-one side mapped to RSS_Typy_Przepisow_id; the type's collection is inverse, so
        /// setting this property is what stores the link.
        /// </summary>
        public virtual RSS_Typy_Przepisow RSS_Typy_Przepisow { get; set; }
        public virtual RSS_Kanaly RSS_Kanaly { get; set; }

        /// <summary>
        /// Przepis o identyfikatorze artykułu z serwisu albo null.
        /// </summary>
        public static RSS_Pozycje PobierzPozycjeZBazy(int idArtykulu)
        {
            // FirstOrDefault yields null when no row has that RP_Id; with several matches and no
            // ordering, which one returns is not fixed.
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                return sesja.Query<RSS_Pozycje>().FirstOrDefault(x => x.RP_Id == idArtykulu);
        }

        /// <summary>
        /// Przepisy typu o identyfikatorze z serwisu (0: wszystkie); kolumna 1 sortuje po tytule,
        /// pozostałe od ostatnio dodanych do książki.
        /// </summary>
        public static List<RSS_Pozycje> PobierzWszystkiePozycjeZBazy(int idTypu, int kolumnaSortowania)
        {
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                IQueryable<RSS_Pozycje> pozycje = sesja.Query<RSS_Pozycje>();
                // Zero skips the filter; other values compare the type's RTP_Id, not its database
                // Id, so idTypu 5 keeps recipes whose type has RTP_Id 5.
                if (idTypu != 0)
                    pozycje = pozycje.Where(x => x.RSS_Typy_Przepisow.RTP_Id == idTypu);
                // Only 1 sorts by title ascending; 0, 2 or any other value puts the newest
                // RP_DataDodaniaDoKsiazki first.
                pozycje = kolumnaSortowania == 1
                    ? pozycje.OrderBy(x => x.RP_Tytul)
                    : pozycje.OrderByDescending(x => x.RP_DataDodaniaDoKsiazki);
                // The query executes here, while the session is still open; enumerating it after
                // the using block would hit a disposed session.
                return pozycje.ToList();
            }
        }

        /// <summary>
        /// Usuwa przepis o podanym <see cref="Id"/>.
        /// </summary>
        public static void UsunPozycjeZBazy(int id)
        {
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            using (ITransaction transakcja = sesja.BeginTransaction())
            {
                // Get searches by primary key; a missing id deletes nothing and the transaction
                // still commits.
                RSS_Pozycje pozycja = sesja.Get<RSS_Pozycje>(id);
                if (pozycja != null)
                    sesja.Delete(pozycja);
                transakcja.Commit();
            }
        }
    }
}
