using System.Windows;
using TalreTra.Entities;
using TalreTra.Enums;
using TalreTra.LogowanieWebService;

namespace TalreTra.Windows
{
    /// <summary>
    /// Okno z kontami powiązanymi z adresem e-mail; zwraca login wybranego konta.
    /// </summary>
    public partial class WindowShowInfoAboutAccountEmail : Window
    {
        /// <summary>
        /// Login wybranego konta; pusty, gdy użytkownik nic nie wybrał.
        /// </summary>
        public string SelectedAccount { get; private set; }

        public WindowShowInfoAboutAccountEmail(LoginStatus loginStatus, ApplicationKind applicationKind)
        {
            InitializeComponent();
            txtInformacja.Text = loginStatus.MultipleAccounts
                ? "Z podanym adresem e-mail powiązanych jest kilka kont. Wybierz konto, na które chcesz się zalogować:"
                : "Podany login lub adres e-mail należy do konta:";
            lstKonta.ItemsSource = loginStatus.Accounts;
            lstKonta.SelectedIndex = 0;
        }

        private void btnWybierz_Click(object sender, RoutedEventArgs e)
        {
            SelectedAccount = (lstKonta.SelectedItem as account)?.username;
            DialogResult = true;
        }
    }
}
