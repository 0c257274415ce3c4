/*
 * A WPF dialog for editing one Imiona record, which it receives in the constructor and sets as the
 * DataContext. Text box edits are collected as binding expressions, and they are pushed back to
 * the record only when saving passes validation. A successful save then sets DialogResult to true.
 * On load the window subscribes to the configuration supplier, which delivers settings through
 * LoadConfiguration, and it unsubscribes on unload.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Controls;
using ClassExtensionProject;
using WpfSkalowanie;
using AsystentKonfiguracjaProgramu;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using AsystentKonfiguracjaProgramu.Entities;
using MyInfoDialog;
using AsystentBazaDanych.Entities.Imieniny;
using StatusOperacji;

namespace TalviRix.Okna {
    public partial class OknoEdycjaImie : Window, IConfigurationObserver, INotifyPropertyChanged {
        #region Zmienne, stałe i własności
        private IConfigurationSupplier konfiguracjaSupplier;

        /// <summary>
        /// Konfiguracja programu.
        /// </summary>
        public Konfiguracja KonfiguracjaProgramu {
            get { return konfiguracja; }
            // Raises PropertyChanged so that bindings on the configuration refresh. This setter is
            // called only from LoadConfiguration.
            private set { konfiguracja = value; ZmianaWartosci(w => w.KonfiguracjaProgramu); }
        }
        private Konfiguracja konfiguracja;

        /// <summary>
        /// Zdarzenie, które zachodzi przy zmianie wartości pola, właściwości
        /// lub indeksu
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Builds the property name from the lambda with MembersOf and raises PropertyChanged only
        /// when there are subscribers.
        /// </summary>
        private void ZmianaWartosci(Expression<Func<OknoEdycjaImie, object>> wlasciwosc) {
            String nazwa = MembersOf<OknoEdycjaImie>.GetName(wlasciwosc);
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(nazwa));
        }

        /// <summary>
        /// Określa, czy wprowadzono zmiany w tym oknie.
        /// </summary>
        public bool ThereAreChanges {
            get { return mainWindowThereAreChanges; }
            private set {
                mainWindowThereAreChanges = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(MembersOf<OknoEdycjaImie>.GetName(w => w.ThereAreChanges)));
            }
        }
        private bool mainWindowThereAreChanges = false;
        /// <summary>
        /// Text box bindings edited since the last save, kept without duplicates. Zapisz pushes
        /// them to the source and then empties the list.
        /// </summary>
        private List<System.Windows.Data.BindingExpression> ListaAktualizowanychBindowan = null;

        /// <summary>
        /// Imię, które edytujemy w tym oknie.
        /// </summary>
        public Imiona Imie
        {
            get { return imie; }
            // Setting the DataContext together with the field makes every binding in the window
            // point at the new record.
            set { imie = value; this.DataContext = value; }
        }
        private Imiona imie;
        #endregion
        #region Konstruktory
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="imie">Imię, które będzie edytowane w tym oknie.</param>
        public OknoEdycjaImie(Imiona imie) {
            InitializeComponent();
            this.Imie = imie;
        }
        #endregion
        #region Zdarzenia

        private void ContentRenderedHandler(object sender, EventArgs e) {
            imieTextBox.Focus();
            // Puts the caret after the last character, with nothing selected, so typing appends to
            // the existing name.
            imieTextBox.Select(imieTextBox.Text.Length, 0);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Starts a fresh list and clears the change flag. Any edits recorded before loading,
            // such as text filled by the initial binding, are therefore discarded.
            ListaAktualizowanychBindowan = new List<System.Windows.Data.BindingExpression>();
            ThereAreChanges = false;

            konfiguracjaSupplier = ConfigurationManager.Instance;
            if (konfiguracjaSupplier != null)
                konfiguracjaSupplier.Subscribe(this);

            // Reads KonfiguracjaProgramu, which is only ever assigned through LoadConfiguration.
            // Subscribing has to happen first.
            if (!KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
                Skalowanie.OdwrocDpi(mainBorder);
        }

        /// <summary>
        /// Metoda zaimplementowana z interfejsu <see cref="IConfigurationObserver"/>.
        /// </summary>
        /// <param name="config">Aktualna konfiguracja programu.</param>
        public void LoadConfiguration(Konfiguracja config) {
            KonfiguracjaProgramu = config;
        }

        private void mainWindow_MouseDown(object sender, MouseButtonEventArgs e) {
            this.Close();
        }

        private void mainWindow_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                e.Handled = true;
                this.Close();
            }
        }

        private void czyscButton_Click(object sender, RoutedEventArgs e) {
            // Clearing the text raises TextChanged, so the binding is queued and the empty value
            // is written on save.
            imieTextBox.Text = String.Empty;
        }

        private void zapiszButton_Click(object sender, RoutedEventArgs e) {
            Zapisz();
        }

        /// <summary>
        /// Sprawdza dane przed zapisem i zwraca odpowiedź jako obiekt klasy <see cref="Status"/>.
        /// </summary>
        private Status WalidujDane() {
            Status status = new Status(true);

            // Validation fails only for a new record with a blank name. With Id 0 and the text "
            // ", Trim gives an empty string and the check fails. With Id 5 and an empty text it
            // passes, so an existing record can be blanked.
            if (String.IsNullOrEmpty(imieTextBox.Text.Trim()) && Imie != null && Imie.Id <= 0) {
                status.Success = false;
                status.Message = Environment.NewLine + TalviRix.Teksty.Bledy.Imieniny.BladImieNieMozeBycPuste;
            }

            // The general prefix comes first, and the specific error follows on a new line because
            // that message starts with NewLine.
            if (!status.Success)
                status.Message = TalviRix.Teksty.Bledy.Imieniny.BladProszePoprawicBledy + status.Message;

            return status;
        }

        /// <summary>
        /// Sprawdza dane, zatwierdza wprowadzone zmiany i zamyka okno z wynikiem pozytywnym.
        /// </summary>
        private void Zapisz() {
            Status walidacja = WalidujDane();
            if (!walidacja.Success) {
                // When validation fails, the method returns before any binding is updated, so the
                // record keeps its old values.
                MyError.Pokaz(walidacja.Message, true);
                return;
            }

            #region Zatwierdzanie wprowadzonych zmian z kontrolek DataCotext
            if (ListaAktualizowanychBindowan != null)
            {
                if (ListaAktualizowanychBindowan.Any())
                {
                    foreach (var bindowanie in this.ListaAktualizowanychBindowan)
                        bindowanie.UpdateSource();
                    // Clearing the list means a later save will not push the same bindings again.
                    this.ListaAktualizowanychBindowan.Clear();
                }
            }
            #endregion

            // Setting DialogResult to true closes a window opened with ShowDialog and reports
            // success to the caller.
            this.DialogResult = true;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e) {
            #region Modyfikacja kolekcji bindowań do zatwierdzenia
            if (sender is TextBox box)
            {
                System.Windows.Data.BindingExpression bindowanie = box.GetBindingExpression(TextBox.TextProperty);
                if (bindowanie != null)
                {
                    // TextChanged can fire before Window_Loaded has created the list, so the list
                    // is created here if it is missing.
                    if (ListaAktualizowanychBindowan == null)
                        this.ListaAktualizowanychBindowan = new List<System.Windows.Data.BindingExpression>();
                    // Contains keeps each binding once, even when the same box changes many times.
                    if (!this.ListaAktualizowanychBindowan.Contains(bindowanie))
                        this.ListaAktualizowanychBindowan.Add(bindowanie);
                    ThereAreChanges = true;
                }
            }
            #endregion
        }

        private void OceneTargetUpdated(object sender, System.Windows.Data.DataTransferEventArgs e) {
            // Any update of a binding target also counts as a change.
            this.ThereAreChanges = true;
        }
        #endregion

        private void Window_Unloaded(object sender, RoutedEventArgs e) {
            // Unsubscribing stops the supplier from calling LoadConfiguration on a window that has
            // been unloaded.
            if (this.konfiguracjaSupplier != null) konfiguracjaSupplier.Unsubscribe(this);
        }
    }
}
