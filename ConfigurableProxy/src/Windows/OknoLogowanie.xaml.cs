using System;
using System.Windows;

namespace ConfigurableProxy.Windows
{
    /// <summary>
    /// Okno logowania do serwera proxy: adres proxy, nazwa użytkownika i hasło.
    /// ShowDialog() zwraca true po OK.
    /// </summary>
    public partial class OknoLogowanie : Window
    {
        /// <summary>
        /// Okno dla podanego adresu proxy.
        /// </summary>
        public OknoLogowanie(Uri proxyAddress)
        {
            InitializeComponent();
            txtAdresProxy.Text = proxyAddress != null ? proxyAddress.ToString() : string.Empty;
        }

        /// <summary>
        /// Podana nazwa użytkownika.
        /// </summary>
        public string UserName
        {
            get { return txtUzytkownik.Text; }
        }

        /// <summary>
        /// Podane hasło.
        /// </summary>
        public string Password
        {
            get { return txtHaslo.Password; }
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
