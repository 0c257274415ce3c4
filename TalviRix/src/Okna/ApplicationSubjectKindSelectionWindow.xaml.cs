using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using AsystentKonfiguracjaProgramu.Entities;
using TalviRix.Logowanie;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Enums;
using MyInfoDialog;
using System.Windows.Forms;
using static TalviRix.Klasy.Adresy;
using ClassExtensionProject;

namespace TalviRix.Okna
{
    /// <summary>
    /// Interaction logic for ApplicationSubjectKindSelectionWindow.xaml
    /// </summary>
    public partial class ApplicationSubjectKindSelectionWindow : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private Konfiguracja konfiguracja;

        /// <summary>
        /// Okno główne.
        /// </summary>
        public OknoGlowne oknoGlowne;

        private Shadow sh = new Shadow();

        /// <summary>
        /// Konfiguracja.
        /// </summary>
        public Konfiguracja Konfiguracja
        {
            get
            {
                return this.konfiguracja;
            }

            private set
            {
                this.konfiguracja = value;
                // The property name is taken from the expression, so renaming the property keeps
                // the notification in step.
                this.OnPropertyChanged(MembersOf<ApplicationSubjectKindSelectionWindow>.GetName(x => x.Konfiguracja));
            }
        }

        /// <summary>
        /// Metoda wywołuje zdarzenie Property Changed.
        /// </summary>
        /// <param name="propertyName">Nazwa właściwości.</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Metoda ustawia parametry konfiguracyjne - metoda powinna być wywołana przed wyświetleniem okna.
        /// </summary>
        /// <param name="config">Konfiguracja.</param>
        public void LoadConfiguration(Konfiguracja config)
        {
            // This must run before the window is shown; the setter raises PropertyChanged for any
            // bound views.
            this.Konfiguracja = config;
        }

        /// <summary>
        /// Metoda ustawia typ podmiotu.
        /// </summary>
        public void SetSubjectKind()
        {
            if (this.Firma.IsChecked == true)
            {
                // The choice is written straight into the shared configuration, not into the
                // Konfiguracja passed to LoadConfiguration.
                ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKind = ApplicationSubjectKind.COMPANY;
            }
            else if (this.Budzet.IsChecked == true)
            {
                ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKind = ApplicationSubjectKind.BUDGET;
            }
            else
            {
                // With neither button checked, any earlier choice is overwritten with the default,
                // so the check in Button_Click sees no selection.
                ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKind = default(ApplicationSubjectKind);
            }
        }

        /// <summary>
        /// Metoda wywoływana przy zamknięciu okna.
        /// </summary>
        /// <param name="sender">Wywołujący obiekt.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Clearing the main window's reference lets it create a fresh selection window later
            // instead of reusing a closed one.
            if (this.oknoGlowne != null)
            {
                this.oknoGlowne.applicationSubjectKindSelectionWindow = null;
            }

            // The shadow is closed together with the dialog so it does not stay on screen.
            if (this.sh != null)
            {
                this.sh.Close();
            }
        }

        /// <summary>
        /// Metoda wywoływana po aktywowaniu okna.
        /// </summary>
        /// <param name="sender">Wywołujący obiekt.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void Window_Activated(object sender, EventArgs e)
        {
            // The shadow is shown on every activation. Dropping its Topmost and raising this
            // window keeps the dialog above the shadow.
            this.sh.Show();
            this.sh.Left = 0;
            this.sh.Topmost = false;
            this.Topmost = true;
        }

        /// <summary>
        /// Metoda wywoływana przy przechwyceniu zdarzenia kliknięcia.
        /// </summary>
        /// <param name="sender">Wywołujący obiekt.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.SetSubjectKind();

            // The default enum value stands for "no choice", so neither option may map to it, or a
            // real choice would be refused here.
            if (ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKind == default(ApplicationSubjectKind))
            {
                MyError.Pokaz("Należy wybrać rodzaj aplikacji!", false);
                return;
            }

            // The flag is set only after a valid kind is stored. An empty selection returns above
            // without closing the window.
            ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKindSelected = true;
            this.Close();
        }

        /// <summary>
        /// Metoda wywołana podczas kliknięcia linka strony kontaktowej.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void Hyperlink_KontaktFormularz_Click(object sender, MouseButtonEventArgs e)
        {
            // The contact page is opened without logging.
            Logowanie.Logowanie.OtworzStroneBezLogowania(AdresKontoFormularzKontaktowy.adres);
        }
    }
}
