/*
 * Downloads one RSS article from a web service and stores it in the local NHibernate database
 * unless a row with the same id is already there. The public entry point checks connectivity
 * against the service endpoint, fetches the article and hands it to the save routine. That routine
 * first makes sure the article's regulation type and channel exist locally: each is looked up by
 * the id carried in the article and, if missing, fetched from the service and saved in its own
 * session. Only then is the article row built, linked to both, saved in a transaction and reported
 * in a dialog.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;

using NHibernate;

using MyInfoDialog;

using TalviRix.NordazoAsystentSerwisReference;

using AsystentBazaDanych;
using AsystentBazaDanych.Entities.PoGodzinach;

namespace TalviRix.Klasy
{
    public class PoGodzinach
    {
        /// <summary>
        /// Absolute URI of the service endpoint. It is read once in the constructor and used only
        /// as the target of the connectivity check before each download.
        /// </summary>
        private string AdresSerwisu;

        public PoGodzinach()
        {
            // A client is created here only to read the endpoint address from configuration; no
            // service call is made on it.
            this.AdresSerwisu = new NordazoAsystentPortTypeClient().Endpoint.Address.Uri.AbsoluteUri;
        }

        #region Funkcje internetowe
        /// <summary>
        /// Entry point for fetching one article by its service id. If the service call itself
        /// throws, the exception reaches the caller, because only the save step below has handlers.
        /// </summary>
        public void PobierzJednaPozycje(int idPozycja, Okna.OknoZawartosc oknoZawartosc)
        {
            // With no connection the method shows an error and returns without touching the
            // database, so whatever is already stored stays as it is.
            if (!Narzedziowe.InternetConnection.SprawdzPolaczenie(this.AdresSerwisu))
            {
                MyError.Pokaz("Nie można pobrać aktualnych danych. Brak połączenia z Internetem. Aktualne dane pobierane są z bazy danych", false);

                return;
            }

            KomunikatArtykulRSS articleFromInternet = null; // tutaj będzie przechowywany artyukuł pobrany z internetu

            using (NordazoAsystentPortTypeClient service = new NordazoAsystentPortTypeClient())
            {
                // The service may return null; the save routine then does nothing.
                articleFromInternet = service.pobierzArtykulRSS(idPozycja);
                this.JednaPozycjaToBazaDanych(articleFromInternet, oknoZawartosc);
            }
        }

        #region Zapisywanie do bazy danych
        /// <summary>
        /// Metoda odpowiedzialna za obsługę (pobieranie z serwisu i zapisywanie w bazie) 
        /// danych odnośnie typu przepisu
        /// </summary>
        /// <param name="articleInternet">Artykul z serwisu RSS</param>
        /// <returns>Typ przepisu artykułu</returns>
        private RSS_Typy_Przepisow GetTypPrzepisu(KomunikatArtykulRSS articleInternet)
        {
            RSS_Typy_Przepisow tp;

            // The local row is looked up by the article's type id. This works because a row
            // created below takes its RTP_Id from the service record, so the next article with the
            // same type id finds it.
            tp = RSS_Typy_Przepisow.PobierzTypPrzepisuZBazy(articleInternet.Dane.TypPrzepisuId);

            if (tp == null)  // jeżeli nie istnieje w bazie to pobierz i zapisz w bazie
            {
                KomunikatTypPrzepisuRSS typPrzepisyRSS = null;

                using (NordazoAsystentPortTypeClient service = new NordazoAsystentPortTypeClient())
                {
                    // A separate session is opened just for this insert and disposed in the
                    // finally block, so the returned object is no longer attached to it.
                    ISession session = NHibernateSessionManager.Instance.GetSession();

                    try
                    {
                        // A null reply, or any service or database error, surfaces as an exception
                        // that the caller's catch around RSS_Pozycje reports, so the article is
                        // not saved.
                        typPrzepisyRSS = service.pobierzTypPrzepisuRSS(articleInternet.Dane.TypPrzepisuId);

                        tp = new RSS_Typy_Przepisow();

                        tp.RTP_Id = typPrzepisyRSS.Dane.Id;
                        tp.RTP_Nazwa = typPrzepisyRSS.Dane.Nazwa;
                        tp.RTP_Nazwa_LPoj = typPrzepisyRSS.Dane.NazwaLPoj;
                        // The stored modification date is the article's date, not one from the
                        // type record.
                        tp.RTP_DataModyfikacji = articleInternet.Dane.DataModyfikacji;

                        session.SaveOrUpdate(tp);

                        session.Refresh(tp);
                    }
                    finally
                    {
                        if (session != null) session.Dispose();
                    }
                }
            }

            return tp;
        }

        /// <summary>
        /// Metoda odpowiedzialna za obsługę (pobieranie z serwisu i zapisywanie w bazie) 
        /// danych odnośnie kanału na którym pojawia się artykuł.
        /// </summary>
        /// <param name="articleInternet">Artykul z serwisu RSS</param>
        private RSS_Kanaly ChannelFromInternet(KomunikatArtykulRSS articleInternet)
        {
            // For example, if KanalId is 7 and no row 7 exists, channel 7 is fetched, saved with
            // RK_Id taken from the reply and returned. Later articles on channel 7 then reuse it.
            RSS_Kanaly channel = RSS_Kanaly.PobierzKanalPrzepisuZBazy(articleInternet.Dane.KanalId); // pobierz kanał o ID z artykułu

            if (channel == null)
            {
                // pobierz kanał z serwisu, zapisz go w bazie i odśwież z bazy (ponownie) 
                // (gdyż trzeba by było wszystko konwertować z typów z serwisu do typów bazowych lub wykorzystać odrębny bean... etc.)

                KomunikatKanalRSS kanalRSS = null;

                using (NordazoAsystentPortTypeClient service = new NordazoAsystentPortTypeClient())
                {
                    ISession session = NHibernateSessionManager.Instance.GetSession();

                    try
                    {
                        kanalRSS = service.pobierzKanalRSS(articleInternet.Dane.KanalId);

                        channel = new RSS_Kanaly();

                        channel.RK_Id = kanalRSS.Dane.Id;
                        channel.RK_Nazwa = kanalRSS.Dane.Nazwa;
                        channel.RK_IloscZnakowZajawka = kanalRSS.Dane.IloscZnakowZajawka;
                        channel.RK_Url = kanalRSS.Dane.Url;
                        channel.RK_DataModyfikacji = kanalRSS.Dane.DataModyfikacji;

                        session.SaveOrUpdate(channel);

                        session.Refresh(channel);
                    }
                    finally
                    {
                        // The session is always disposed, even if the service call or the save
                        // throws; the exception still propagates to the caller.
                        if (session != null) session.Dispose();
                    }
                }
            }

            return channel;
        }
        #endregion

        /// <summary>
        /// Sprawdza czy artykuł istenieje, jeżeli tak wyświetla komunikat, jeżeli nie - zapisuje go w bazie danych.
        /// </summary>
        /// <param name="articleFromInternet">Artykuł pobrany z internetu</param>
        /// <param name="oknoZawartosc">Okno zawartości</param>
        private void JednaPozycjaToBazaDanych(KomunikatArtykulRSS articleFromInternet, Okna.OknoZawartosc oknoZawartosc)
        {
            try
            {
                // This session is used only for the article insert; the type and channel helpers
                // open and dispose their own.
                ISession session = NHibernateSessionManager.Instance.GetSession();

                try
                {
                    if (articleFromInternet != null)
                    {
                        // Zapisz tylko artykuły, które nie są zwykłymi NULLAMI :D
                        RSS_Pozycje pozycja;

                        try
                        {
                            // RP_Id is later set to the article's service id, so this lookup is
                            // what stops the same article being stored twice.
                            pozycja = RSS_Pozycje.PobierzPozycjeZBazy(articleFromInternet.Dane.Id);

                            if (pozycja == null)
                            {
                                // Type and channel are resolved before the transaction starts, so
                                // the article row can be linked to existing rows. A failure here
                                // skips the insert and shows the error dialog below.
                                RSS_Typy_Przepisow tp = this.GetTypPrzepisu(articleFromInternet);
                                RSS_Kanaly kanal = this.ChannelFromInternet(articleFromInternet);

                                pozycja = new RSS_Pozycje();

                                ITransaction transaction = session.BeginTransaction();  // begin transaction

                                try
                                {
                                    pozycja.RP_Pozycja = articleFromInternet.Dane.Pozycja;

                                    pozycja.RP_Id = articleFromInternet.Dane.Id;  // id artykułu pobrane z bazy danych (tej, na stronie)

                                    // Trim throws on a null string field; the exception is caught
                                    // below, the transaction is not committed and nothing is
                                    // saved.
                                    pozycja.RP_Autor = articleFromInternet.Dane.Autor.Trim();
                                    pozycja.RP_DataModyfikacji = articleFromInternet.Dane.DataModyfikacji;
                                    pozycja.RP_DataDodania = articleFromInternet.Dane.DataDodania;
                                    pozycja.RP_DataPublikacji = articleFromInternet.Dane.DataPublikacji;
                                    pozycja.RP_Glowny = Convert.ToBoolean(articleFromInternet.Dane.Glowny);
                                    pozycja.RP_GlownyData = articleFromInternet.Dane.GlownyData;
                                    pozycja.RP_Guid = articleFromInternet.Dane.Guid.Trim();

                                    pozycja.RP_Nowy = Convert.ToBoolean(articleFromInternet.Dane.Nowy);

                                    pozycja.RP_Obrazek = articleFromInternet.Dane.Obrazek.Trim();

                                    pozycja.RP_ObrazekBase64 = articleFromInternet.Dane.ObrazekBase64.Trim();


                                    pozycja.RP_Opis = articleFromInternet.Dane.Opis.Trim();
                                    pozycja.RP_Tresc = articleFromInternet.Dane.Tresc.Trim();
                                    pozycja.RP_Tytul = articleFromInternet.Dane.Tytul.Trim();
                                    pozycja.RP_Widoczny = articleFromInternet.Dane.Widoczny;
                                    pozycja.RP_WyswietlanyDo = articleFromInternet.Dane.WyswietlDo;
                                    pozycja.RP_WyswietlanyOd = articleFromInternet.Dane.WyswietlOd;
                                    pozycja.RP_Link = articleFromInternet.Dane.Link.Trim();
                                    // Local time of the insert, unlike the other dates, which come
                                    // from the service.
                                    pozycja.RP_DataDodaniaDoKsiazki = DateTime.Now;

                                    // The article is added to both parent collections before
                                    // SaveOrUpdate, so both sides of each relation refer to it
                                    // when it is saved.
                                    tp.RSS_Pozycje.Add(pozycja);
                                    kanal.RSS_Pozycje.Add(pozycja);

                                    session.SaveOrUpdate(pozycja);

                                    transaction.Commit(); // commit session

                                    MyInfoDialog.MyInformacja.Pokaz((string)StringResources.MS9pFBM8PW(26440), true);
                                }
                                finally
                                {
                                    // If Commit was not reached, disposing the NHibernate
                                    // transaction rolls it back.
                                    if (transaction != null) transaction.Dispose();
                                }
                            }
                            else
                            {
                                // Reached when the article id is already stored; nothing is
                                // written.
                                MyInfoDialog.MyInformacja.Pokaz((string)StringResources.MS9pFBM8PW(26532), true);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the lookup, the helpers, field mapping or commit all end
                            // here as a visible message.
                            MyInfoDialog.MyError.Pokaz("Wystąpił problem z tabelą RSS_Pozycje", ex.Message, "Wystąpił problem z tabelą RSS_Pozycje", true);
                        }
                    }
                }
                finally
                {
                    // The session is disposed whether the insert succeeded, was skipped or failed.
                    if (session != null) session.Dispose(); // close session
                }
            }
            catch
            {
                // jeżeli wystąpi jakiś problem, to ignoruj i nie rób nic - czyli nie pobieraj pełnego i szczegółowego artykułu.
            }
        }
        #endregion
    }
}
