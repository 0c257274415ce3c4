/*
 * A WPF welcome control that shows a calendar page, the day's name days, a daily quote and a
 * notice when the application has no activation key. When the control is loaded, it saves name
 * days from a web service if the local database has none for the day, builds the calendar page
 * with holidays, sets the quote and notice, prepares the events view, and subscribes to
 * configuration changes; Unloaded removes the subscription. Service calls use a SOAP client whose
 * endpoint address, read in the constructor, is also what the connectivity check tests. Mouse
 * handlers open modal dialogs for name meanings and name editing, or tabs and pages of the main
 * window reached through OknoZawartosc. Timeouts and communication errors from the service, and
 * failed database writes, are swallowed, which leaves that part of the view unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.ObjectModel;
using TalviRix.Klasy;
using TalviRix.Narzedziowe;

// używane do zapytań do bazy danych
using AsystentBazaDanych;
using AsystentBazaDanych.Entities;
using NHibernate;
using NHibernate.Criterion;

using AsystentKonfiguracjaProgramu.Interfaces;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentDzwieki;
using AsystentKalendarz.Helpers;
using AsystentKalendarz.Entities;
using AsystentKalendarz.Events;

using ASYSTENTUstawienia;

using Imiona = AsystentBazaDanych.Entities.Imieniny.Imiona;
using Imieniny = AsystentBazaDanych.Entities.Imieniny.Imieniny;
using Swieto = AsystentBazaDanych.Entities.Swieta.Swieto;


namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla klasy OknoPowitalne.xaml
    /// </summary>
    public partial class OknoPowitalne : UserControl, INotifyPropertyChanged, IConfigurationObserver
    {
        /// <summary>
        /// Absolute URI of the service client's configured endpoint; it is passed to the connection
        /// check before each service call.
        /// </summary>
        string XMLFilePath;

        // implementacja interfejsu INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given sender, which callers here pass as this. Nothing
        /// happens when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(object sender, string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged (sender, new PropertyChangedEventArgs (propertyName));
            }
        }

        // informacja, o kartce kalendarza
        // powoduje odświeżenie widoku (implementacja interfejsu INotifyPropertyChanged)
        private Klasy.KartkaKalendarza _KartkaKalendarza;

        /// <summary>
        /// The setter also makes the page the DataContext of userControl, so its bindings follow
        /// the new page. The property name for the notification comes from an expression instead of
        /// a string literal.
        /// </summary>
        public Klasy.KartkaKalendarza KartkaKalendarza
        {
            get
            {
                return _KartkaKalendarza;
            }
            set
            {
                _KartkaKalendarza = value;
                userControl.DataContext = value;
                OnPropertyChanged (this, ClassExtensionProject.MembersOf<OknoPowitalne>.GetName (x => x.KartkaKalendarza));
            }
        }

        // wartość położenia appBarMenu
        AppBarEdge _PolozenieMenu;

        public AppBarEdge PolozenieMenu
        {
            get
            {
                return _PolozenieMenu;
            }
            set
            {
                _PolozenieMenu = value;
            }
        }

        OknoGlowne _OknoGlowne;

        public OknoGlowne OknoGlowne
        {
            get
            {
                return _OknoGlowne;
            }
            set
            {
                _OknoGlowne = value;
            }
        }

        /// <summary>
        /// The mouse handlers dereference this window and its OknoGlowne without checks, so it must
        /// be set before the user can click.
        /// </summary>
        private TalviRix.Okna.OknoZawartosc _OknoZawartosc;
        public TalviRix.Okna.OknoZawartosc OknoZawartosc
        {
            get
            {
                return _OknoZawartosc;
            }
            set
            {
                _OknoZawartosc = value;
            }
        }

        /// <summary>
        /// Kept from Loaded so that Unloaded can unsubscribe from the same supplier.
        /// </summary>
        private AsystentKonfiguracjaProgramu.Interfaces.IConfigurationSupplier _configSupplier;


        public OknoPowitalne()
        {
            // A client is created only to read the endpoint address from configuration. This
            // happens before InitializeComponent.
            XMLFilePath = new TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient ().Endpoint.Address.Uri.AbsoluteUri;

            InitializeComponent ();
        }

        private void UstawCytatIInformacje ()
        {
            SetSentencja ();
            SetInformacjaNiezalogowany ();
        }

        private void SetSentencja ()
        {
            DateTime dzisiejszaData = DateTime.Now;

            // 1. najpierw sprawdzimy, czy jest w bazie sentencja z dzisiejszą datą
            AsystentBazaDanych.Entities.Sentencje.Sentencje s = AsystentBazaDanych.Entities.Sentencje.Sentencje.PobierzSentencjeZBazy (dzisiejszaData);
            // A stored entry with empty text counts as missing, so the service is tried instead.
            if (s != null && s.Tresc != string.Empty) {
                UstawCytat (s.Tresc, s.Autor);
                return;
            }

            // 2. jeżeli nie ma, to będziem iść do serwera
            if (!TalviRix.Narzedziowe.InternetConnection.SprawdzPolaczenie (this.XMLFilePath)) {
                // When offline, the quote text blocks keep whatever the XAML gave them.
                return;
            }

            TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient serwisClient = null;
            try {
                serwisClient = new TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient ();
                TalviRix.NordazoAsystentSerwisReference.Sentencja serwisSentencja = serwisClient.PobierzSentencje ();
                // A quote from the service is shown and then cached for today. A null reply sets
                // both blocks to just the quote marks and the dash.
                if (serwisSentencja != null) {
                    UstawCytat (serwisSentencja.Tresc, serwisSentencja.Autor);
                    SetXMLSentencja (serwisSentencja, dzisiejszaData);
                }
                else {
                    UstawCytat (string.Empty, string.Empty);
                }
            }
            catch (TimeoutException) {
            }
            catch (CommunicationException) {
            }
            finally {
                // Dispose runs in finally so the client is released even when the call throws. A
                // timeout or communication error leaves the quote unset; a faulted client is aborted.
                if (serwisClient != null) {
                    if (serwisClient.State == CommunicationState.Faulted) {
                        serwisClient.Abort ();
                    }
                    else {
                        ((IDisposable)serwisClient).Dispose ();
                    }
                }
            }
        }

        /// <summary>
        /// Trims both values and wraps them. For example, tresc " Carpe diem " and autor "Seneka"
        /// give „Carpe diem” and "— Seneka".
        /// </summary>
        private void UstawCytat (string tresc, string autor)
        {
            this.textBlockCytat.Text = "„" + tresc.Trim () + "”";
            this.textBlockCytatAutor.Text = "— " + autor.Trim ();
        }

        /// <summary>
        /// Aktualizacja - teksty
        /// </summary>
        private void SetXMLSentencja (TalviRix.NordazoAsystentSerwisReference.Sentencja SXML, DateTime dzisiejszaData)
        {
            // The database is checked again for today's quote inside the transaction, so a quote
            // is inserted only when none is stored. Any exception is swallowed, so a failed save
            // only loses the cache and never reaches the UI.
            try {
                using (ISession session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession ()) {
                    if (SXML != null) {
                        try {
                            using (ITransaction tx = session.BeginTransaction ()) {

                                AsystentBazaDanych.Entities.Sentencje.Sentencje sentHib = AsystentBazaDanych.Entities.Sentencje.Sentencje.PobierzSentencjeZBazy (dzisiejszaData);

                                // Both dates on the new row are set to DateTime.Now, not to the
                                // date passed in. An existing row is left unchanged, and the
                                // transaction is still committed.
                                if (sentHib == null) {
                                    sentHib = new AsystentBazaDanych.Entities.Sentencje.Sentencje ();
                                    sentHib.Autor = SXML.Autor;
                                    sentHib.Tresc = SXML.Tresc;
                                    sentHib.DataSentencji = DateTime.Now;
                                    sentHib.DataEdycji = DateTime.Now;
                                    session.SaveOrUpdate (sentHib);
                                }
                                tx.Commit ();

                            }
                        }
                        catch {
                        }
                    }
                }
            }
            catch {

            }
        }

        /// <summary>
        /// Stores the service's names for one day in a single transaction. Each name is found by
        /// text or created. Existing names get DodanePrzezUzytkownika cleared. Then the name-day
        /// entry for the day and month is added or has its flag cleared. Any exception discards the
        /// whole batch without a message.
        /// </summary>
        private void ZapiszImieniny(TalviRix.NordazoAsystentSerwisReference.Imiona[] imiona, DateTime data)
        {
            try
            {
                // A null or empty array opens no session and sends no change notification.
                if (imiona != null && imiona.Any())
                {
                    using (ISession session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession())
                    {
                        using (ITransaction tx = session.BeginTransaction())
                        {
                            foreach (var imie in imiona.Select(c => c.Imie))
                            {
                                var imiona_Kategori = Imiona.Pobierz(imie, session);
                                if (imiona_Kategori == null)
                                {
                                    imiona_Kategori = new Imiona();
                                    imiona_Kategori.Imie = imie;
                                }
                                else
                                {
                                    imiona_Kategori.DodanePrzezUzytkownika = false;
                                }
                                session.SaveOrUpdate(imiona_Kategori);

                                // Only day and month are compared, so the year of data never
                                // matters. For example, 2 February matches entries with Dzien 2
                                // and Miesiac 2.
                                if (imiona_Kategori.Imieniny == null || !imiona_Kategori.Imieniny.Any(i => i.Dzien == data.Day && i.Miesiac == data.Month))
                                {
                                    var imieniny = new Imieniny(data.Month, data.Day, false);
                                    // Refresh re-reads the name from the database before the new
                                    // entry is added to its collection. The entry itself is saved
                                    // by its own SaveOrUpdate.
                                    session.Refresh(imiona_Kategori);
                                    imiona_Kategori.Imieniny.Add(imieniny);
                                    session.SaveOrUpdate(imieniny);
                                }
                                else
                                {
                                    // Entries for this day that already exist are now marked as
                                    // not added by the user, so the editor in
                                    // imionaItemsControl_MouseDown no longer opens for them.
                                    foreach (var imieniny in imiona_Kategori.Imieniny.Where(i => i.Dzien == data.Day && i.Miesiac == data.Month))
                                    {
                                        imieniny.DodanePrzezUzytkownika = false;
                                        session.SaveOrUpdate(imieniny);
                                    }
                                }
                            }
                            tx.Commit();
                            // Listeners of the shared supplier are told about the change only
                            // after a successful commit.
                            AsystentBazaDanych.Helpers.NamedaySupplier.Instance.NamedaysHasChanged();
                        }
                    }
                }
            }
            catch(Exception ) {
            }
        }

        /// <summary>
        /// The service is contacted only when Imieniny.SaImieniny finds nothing for the month and
        /// day and the endpoint can be reached. The session here serves only that check;
        /// ZapiszImieniny opens its own.
        /// </summary>
        private void SetImieniny (DateTime data)
        {
            // jeżeli w bazie nie ma imienin na dany dzień, pobieramy je z serwera
            using (ISession session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession ()) {
                if (!Imieniny.SaImieniny (data.Month, data.Day, false, session)) {
                    if (TalviRix.Narzedziowe.InternetConnection.SprawdzPolaczenie (this.XMLFilePath)) {
                        TalviRix.NordazoAsystentSerwisReference.Imiona[] imionaSerwis;
                        try {
                            using (TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient serwisClient = 
                                new TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient ()) {
                                    // The service gets the full DateTime, while the save step uses
                                    // only its day and month.
                                    imionaSerwis = serwisClient.PobierzImieniny (data);

                                    if (imionaSerwis != null) {
                                        ZapiszImieniny (imionaSerwis, data);
                                    }
                                }
                        }
                        // A timeout or communication error leaves the day without service names, as in
                        // SetSentencja.
                        catch (TimeoutException) {
                        }
                        catch (CommunicationException) {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Aktualizacja - kalendarza
        /// </summary>
        private void SetKalendarz (DateTime date)
        {
            // Each call builds a new page with the shared NamedaySupplier. The property setter
            // then rebinds the view.
            KartkaKalendarza = new Klasy.KartkaKalendarza (date, AsystentBazaDanych.Helpers.NamedaySupplier.Instance);

            using (ISession session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession ()) {
                // Holidays are read for the page's date. An empty result leaves Swieta untouched;
                // only null clears it.
                IEnumerable<Swieto> swieta = Swieto.Get (date, session);
                if (swieta != null) {
                    if (swieta.Any ()) {
                        KartkaKalendarza.Swieta = new ObservableCollection<Swieto> (swieta);
                    }
                }
                else {
                    KartkaKalendarza.Swieta = null;
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread, network calls included. SetImieniny comes before SetKalendarz, so
        /// names saved from the service are already in the database when the page is built.
        /// </summary>
        private void OknoGwne_Loaded (object sender, RoutedEventArgs e)
        {
            // uzupełniamy list imion
            SetImieniny (DateTime.Now);
            // uzupełniamy kartkę kalendarza
            SetKalendarz (DateTime.Now);
            UstawCytatIInformacje ();
            // The events view gets the schedule for today's date at midnight from the
            // ScheduleFactory singleton.
            eventsView.DaySetUp (ScheduleFactory.Instance.GetDayInfo (DateTime.Now.Date));

            // subskrybujemy powiadomienia o zmianach w konfiguracji
            this._configSupplier = AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance;
            // Registers this control as a configuration observer; LoadConfiguration passes each
            // configuration on to the events view.
            if (this._configSupplier != null) {
                this._configSupplier.Subscribe (this);
            }
        }

        private void KontenerLogowanie_MouseDown (object sender, MouseButtonEventArgs e)
        {
            // The content window is closed first. The login tab is then recorded among the recent
            // tabs of the user zone module and opened.
            this.OknoZawartosc.Zamknij ();
            this.OknoZawartosc.OknoGlowne.UpdateRecentTabs (ASYSTENTUstawienia.ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie.ToString (), TalviRix.Enums.ModulyAplikacji.STREFA_UZYTKOWNIKA);
            this.OknoZawartosc.OknoGlowne.OpenUserZoneTab (ASYSTENTUstawienia.ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie.ToString ());
        }

        public void SetTabItem (AsystentKonfiguracjaProgramu.Enums.ApplicationSubjectKind applicationSubjectKind)
        {
            // A firm (COMPANY) selects the general events tab 0 and every other subject kind the budget tab 1.
            int nazywa = applicationSubjectKind == AsystentKonfiguracjaProgramu.Enums.ApplicationSubjectKind.COMPANY ? 0 : 1;
            eventsView.SetTabItem (nazywa);
        }

        /// <summary>
        /// WPF can raise Loaded again after Unloaded, and each Loaded subscribes again, so each
        /// Unloaded removes the subscription.
        /// </summary>
        private void userControl_OknoGlowne_Unloaded (object sender, RoutedEventArgs e)
        {
            if (this._configSupplier != null) {
                this._configSupplier.Unsubscribe (this);
            }
        }

        public void LoadConfiguration (AsystentKonfiguracjaProgramu.Entities.Konfiguracja config)
        {
            eventsView.Configure (config);
        }

        private void NabsianieImionin_MouseDown (object sender, MouseButtonEventArgs e)
        {
            // Records the wishes tab as recent in the after-hours module before opening that
            // window.
            OknoZawartosc.OknoGlowne.UpdateRecentTabs (ASYSTENTUstawienia.ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachWyslijZyczenia.ToString (), TalviRix.Enums.ModulyAplikacji.PO_GODZINACH);
            OknoZawartosc.OknoGlowne.OtworzOknoPoGodzinachZakladkaWyslijZyczenia ();
        }

        private void ZnaczeniaZnaczeniaOknoLink_MouseDown (object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled keeps the click from reaching parent elements while the
            // modal dialog owned by this window is open.
            e.Handled = true;
            Window okno = new TalviRix.Okna.OknoZnaczenieImion () { Owner = Window.GetWindow(this) };
            okno.ShowDialog();
        }

        private void newElement_MouseDown (object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            // Null tells the editor to create a new user-added name.
            EdycjaImienLink_Click (null);
        }

        private void imionaItemsControl_MouseDown (object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            // Only left clicks on elements whose DataContext is an Imieniny continue.
            if (e.LeftButton != MouseButtonState.Pressed || element == null) {
                return;
            }
            Imieniny imieniny = element.DataContext as Imieniny;
            // Name days from the service are read-only here; only entries added by the user open
            // the editor, with their Imiona.
            if (imieniny == null || !imieniny.DodanePrzezUzytkownika) {
                return;
            }
            e.Handled = true;
            EdycjaImienLink_Click (imieniny.Imie);
        }

        /// <summary>
        /// After a modal dialog, the change is written through static Imiona methods. Cancel or
        /// close writes nothing. Id 0 adds a name. A positive Id either deletes the name, when its
        /// text is empty, or renames it. Failures appear in an error dialog.
        /// </summary>
        private void EdycjaImienLink_Click (Imiona imie)
        {
            if (imie == null) {
                imie = new Imiona ();
                imie.DodanePrzezUzytkownika = true;
            }

            TalviRix.Okna.OknoEdycjaImie oknoEtykiety = new TalviRix.Okna.OknoEdycjaImie (imie);
            oknoEtykiety.Owner = Window.GetWindow(this);

            Nullable<bool> dialogResult = oknoEtykiety.ShowDialog ();
            if (dialogResult != true) {
                return;
            }

            // The status starts as a success, so an Id below zero, which matches no branch, ends
            // without an error dialog.
            StatusOperacji.Status status = new StatusOperacji.Status (true);
            // The text is trimmed before the branches, so a name of only spaces counts as empty
            // and deletes an existing name.
            oknoEtykiety.Imie.Imie = oknoEtykiety.Imie.Imie.Trim ();

            // dodawanie imienia do bazy danych
            if (oknoEtykiety.Imie.Id == 0) {
                int idImie;
                // A new name is stored with a name-day entry for today's month and day, marked as
                // added by the user.
                status = Imiona.DodajImie (oknoEtykiety.Imie.Imie, true, new Imieniny(DateTime.Now.Month, DateTime.Now.Day, true), out idImie);
            }
            else if (oknoEtykiety.Imie.Id > 0) {
                // pusta nazwa oznacza usunięcie imienia
                if (string.IsNullOrEmpty (oknoEtykiety.Imie.Imie)) {
                    status = Imiona.UsunImie (oknoEtykiety.Imie.Id, DateTime.Now);
                }
                // edytowanie wybranego imienia
                else {
                    status = Imiona.EdytujImie (oknoEtykiety.Imie.Id, oknoEtykiety.Imie.Imie, DateTime.Now);
                }
            }

            if (!status.Success) {
                MyInfoDialog.MyError.Pokaz (TalviRix.Teksty.Bledy.Imieniny.BladZapisImie, status.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }
        }

        private void kalendarzEventView_OpenLinkEvent (object sender, OpenLinkEventArgs e)
        {
            // Closes the pinned content window, then opens the event's address through the login
            // helper with the main window's initialization state.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska ();
            Logowanie.Logowanie.OtworzStrone (e.Address.ToString (), OknoZawartosc.OknoGlowne.GetIsInitialized ());
            return;
        }

        private void SetInformacjaNiezalogowany ()
        {
            var logowanie = new TalviRix.Aktywacja.AktywacjaAplikacji();

            // Activation info is built with the argument 1. A null or empty key shows the
            // not-logged-in notice; any other key collapses it.
            var klucz = logowanie.BuildActivationInfo(1).Klucz;

            if (string.IsNullOrEmpty(klucz))
                this.InformacjaNiezalogowany.Visibility = System.Windows.Visibility.Visible;
            else
                this.InformacjaNiezalogowany.Visibility = System.Windows.Visibility.Collapsed;

        }
    }
}
