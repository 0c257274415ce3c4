using System;
using System.Linq;
using System.Windows;
using TalreTra.Entities;

namespace TalreTra.Windows
{
    /// <summary>
    /// Okno uzupełnienia konta o adres e-mail i hasło; wysyła je przez <see cref="AccountManager.DataCompletion"/>.
    /// </summary>
    public partial class WindowDataCompletion : Window
    {
        private readonly AccountManager accountManager;

        /// <summary>
        /// Wynik: po udanym uzupełnieniu odpowiedź usługi, inaczej status przekazany do okna.
        /// </summary>
        public LoginStatus LoginStatus { get; private set; }

        public WindowDataCompletion(ref LoginStatus loginStatus, AccountManager accountManager)
        {
            InitializeComponent();
            this.LoginStatus = loginStatus;
            this.accountManager = accountManager;
            txtEmail.Text = loginStatus.Accounts.First().email;
        }

        private void btnZapisz_Click(object sender, RoutedEventArgs e)
        {
            var wynik = accountManager.DataCompletion(LoginStatus.Accounts.First().id, txtEmail.Text.Trim(), txtHaslo.Password);
            if (wynik.Status.Success)
            {
                LoginStatus = wynik;
                DialogResult = true;
                return;
            }
            txtBledy.Text = wynik.ErrorsList.Any() ? String.Join(Environment.NewLine, wynik.ErrorsList) : wynik.Status.Message;
        }
    }
}
