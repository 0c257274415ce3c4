/*
 * Login window that either signs into the paid account or continues with the free version; both
 * paths close it and open a modal ApplicationSubjectKindSelectionWindow tied to the main window.
 * The public oknoGlowne field must be set before the window is used, since the click and close
 * handlers dereference it. On load it may prefill stored paid-service credentials, and on closing
 * it clears them unless "remember me" is checked. A Shadow window is shown on activation and
 * closed along with this window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TalviRix.Enums;
using TalviRix.Logowanie;
using TalviRix.Okna;
using static TalviRix.DaneLogowania.LoginDataHelper;
using static TalviRix.Klasy.Adresy;
using static TalviRix.Rejestr.ObslugaRejestru;

namespace TalviRix.Okna
{
    public partial class OknoLogowanie
    {
        private readonly Shadow showShadow = new Shadow();

        public OknoGlowne oknoGlowne;

        public OknoLogowanie()
        {
            InitializeComponent();
        }

        private void BezplatnaWersja_Click(object sender, RoutedEventArgs e)
        {
            Close();

            var unlimited = new ApplicationSubjectKindSelectionWindow {oknoGlowne = this.oknoGlowne};

            oknoGlowne.applicationSubjectKindSelectionWindow = unlimited;

            unlimited.ShowDialog();
        }

        private void BtnLoggin_Click(object sender, RoutedEventArgs e)
        {
            var strefaUzytkownika = new Kontrolki.StrefaUzytkownika();
            strefaUzytkownika.ZalogujNaKonto(txtLogin.Text.Trim(), txtHaslo.Password.Trim(), RememberMe.IsChecked.Value,
                this, out string err);
            // Success is judged by PlatneKlucz becoming non-empty, not by err alone. If it stays
            // empty, any error text replaces the login field, the password is cleared and focused,
            // and the window stays open.
            if (string.IsNullOrEmpty(PlatneKlucz))
            {
                if (!string.IsNullOrEmpty(err))
                {
                    txtLogin.Text = err;
                    txtHaslo.Password = string.Empty;
                    txtHaslo.Focus();
                }

                return;
            }

            // Closing first runs the Closing and Closed handlers, so stored data is cleared and
            // the main window's reference is dropped before the blocking ShowDialog call.
            Close();
            var unlimited = new ApplicationSubjectKindSelectionWindow {oknoGlowne = this.oknoGlowne};

            oknoGlowne.applicationSubjectKindSelectionWindow = unlimited;

            unlimited.ShowDialog();
        }

        private void PrzypomnijHaslo_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Dropping Topmost lets the opened web page appear above this window.
            Topmost = false;
            Logowanie.Logowanie.OtworzStroneBezLogowania(AdresKontoPrzypomnijHaslo.adres);
        }

        private void Pomoc_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Topmost = false;
            Logowanie.Logowanie.OtworzStroneBezLogowania(AdresKontoPomocNordazo.adres);
        }

        private void OknoLogowanie_Closed(object sender, EventArgs e)
        {
            // Clears the main window's reference so it no longer points at a closed window.
            oknoGlowne.oknoLogowanie = null;

            showShadow.Close();
        }

        private void OknoLogowanie_Activated(object sender, EventArgs e)
        {
            // The shadow is shown but kept non-topmost, while this window is forced topmost so it
            // stays above the shadow.
            showShadow.Show();
            showShadow.Left = 0;
            showShadow.Topmost = false;
            Topmost = true;
        }

        private void WyczyscDaneLogowania()
        {
            //zapisywanie hasła jest opcjonalne
            if (RememberMe.IsChecked == false)
                ClearLoginData(RodzajDanychLogowania.SERWISY_PLATNE);
        }

        private void Rejestracja_Click(object sender, RoutedEventArgs e)
        {
            Topmost = false;
            Logowanie.Logowanie.OtworzStroneBezLogowania(AdresKontoRejestracja.adres);
        }

        private void FormularzKontaktowy_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Logowanie.Logowanie.OtworzStroneBezLogowania(AdresKontoFormularzKontaktowy.adres);
        }

        private void OknoLogowanie_Loaded(object sender, RoutedEventArgs e)
        {
            // Fields are filled only when restoring is enabled and reading the stored data
            // succeeded.
            if (PayServicesLoginDataShouldBeRestored)
            {
                var storedLoginData = GetLoginData(RodzajDanychLogowania.SERWISY_PLATNE);
                if (storedLoginData.Status.Success)
                {
                    txtLogin.Text = storedLoginData.Login;
                    txtHaslo.Password = storedLoginData.Password;
                    RememberMe.IsChecked = true;
                }
            }
        }

        /// <summary>
        /// Runs on every close, including after a successful login.
        /// </summary>
        private void OknoLogowanie_Closing(object sender, System.ComponentModel.CancelEventArgs e) => WyczyscDaneLogowania();
    }
}
