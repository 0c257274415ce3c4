/*
 * Runs the application update dialog and keeps its state between the update check, the download
 * and the install. On load it shows a "checking" message and asks the updater, which was given
 * this window at construction, for the available version. The version result comes in through
 * OnCheckForUpdateFinished, which shows an error, an "up to date" message, or the new version with
 * a download button. The download result comes in through OnDownloadInstallerinished, which
 * reveals the install button. The click handlers read the fields these two methods store, and a
 * checkbox saves a per-user flag through the registry helper.
 */
using TalviRix.Aktualizacja;
using TalviRix.Logowanie;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Diagnostics;
using System.IO;
using TalviRix.Klasy;
using TalviRix.Rejestr;

namespace TalviRix.Okna
{
    /// <summary>
    /// Interaction logic for OknoAktualizacjaAplikacji.xaml
    /// </summary>
    public partial class OknoAktualizacjaAplikacji : Window, IDisposable
    {
        /// <summary>
        /// Only marks the object as disposed; DisposeObject sets it once and releases nothing else.
        /// </summary>
        private bool disposed = false;
        //instancja klasy zawierającej informacje o metodach dostępu do aktualizacji
        private AktualizacjaAplikacji Aktualizator;
        private AktualizacjaInfo aktualizacjaInfo;
        private InstallerInfo instalatorInfo;
        private string numerNowejWersji;
        public OknoAktualizacjaAplikacji()
        {
            InitializeComponent();
            // The updater holds a reference to this window, so it lives as long as the dialog
            // does.
            this.Aktualizator = new AktualizacjaAplikacji(this);
            // Restores the checkbox from the per-user flag in the registry, which the checkbox
            // handlers below write.
            AutoUpdateSearchCheckBox.IsChecked = ObslugaRejestru.ReadUserFlag();
        }

        #region IDisposable Members

        /// <summary>
        /// Explicit interface implementation, so Dispose can only be called through an IDisposable
        /// reference.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Dispose of the assets by calling the method so that this method can be overridden by the derived class.
            this.DisposeObject(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion

        // Objects references by this form.
        // Calling the code in the method will do most of the work to cleanup the object.
        protected virtual void DisposeObject(bool disposing)
        {
            // Ensure that we aren't doing this twice.
            if(this.disposed == false)
            {
                // Note disposing has been done.
                disposed = true;
                
            }
        }

        /// <summary>
        /// Uses instalatorInfo, which is stored by OnDownloadInstallerinished; that method is also
        /// what makes this button visible.
        /// </summary>
        private void buttonInstaluj_Click(object sender, RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(instalatorInfo.Sciezka))
            {
                Process.Start(instalatorInfo.Sciezka);
                // Process.Start does not wait for the installer, so the application exits right
                // after launching it.
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void buttonPobierz_Click(object sender, RoutedEventArgs e)
        {
            // Hides the button for the rest of the download, so it can't start a second request.
            buttonPobierz.Visibility = Visibility.Collapsed; 
            poleInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaTrwaPobieranieAktualizacji;
            // Passes the version info that OnCheckForUpdateFinished stored.
            Aktualizator.PobieranieAktualizacji(aktualizacjaInfo);
        }

        public void OnCheckForUpdateFinished(AktualizacjaInfo versionInfo)
        {
            // Stored before validation, even when null or in error, so the download button always
            // uses the latest result.
            aktualizacjaInfo = versionInfo;

            if (versionInfo != null)
            {
                // The checks run in order: a missing result, then a reported error, then an empty
                // download path, then a missing version number. The first check that fails sets
                // the message and ends the method.
                if (versionInfo.JestBlad == true)
                {
                    poleInformacja.Text = versionInfo.Blad;
                    return;
                }

                if (String.IsNullOrEmpty(versionInfo.SciezkaExe.Trim()))
                {
                    //brak ustawionej œcie¿ki do pobierania
                    poleInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaSprawdzanieDostepnychAktualizacji;
                    return;
                }

                if (versionInfo.NumerWersji == null)
                {
                    poleInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaSprawdzanieDostepnychAktualizacji;
                    return;
                }

                // The update is offered only when the remote version orders after the running one.
                // An equal version gives 0 and falls to the "latest version" message.
                if (versionInfo.NumerWersji.CompareTo(AktualizacjaAplikacji.AktualnaWersja) > 0)
                {
                    poleInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaJestNowaWersja + versionInfo.NumerWersji.ToString();
                    poleInfoNowaWersja.Visibility = Visibility.Visible;
                    poleInfoNowaWersja.Text = TalviRix.Glowne.Wersja;
                    // Kept as text so the changes-page link in poleInfoNowaWersja_MouseUp can
                    // append it.
                    numerNowejWersji = versionInfo.NumerWersji.ToString();
                    buttonPobierz.Visibility = Visibility.Visible;
                }
                else
                {
                    poleInformacja.Text = String.Format(Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaMaszNajnowszaWersje, AktualizacjaAplikacji.AktualnaWersja.ToString());
                }
            }
            else
            {
                poleInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaSprawdzanieDostepnychAktualizacji;
                return;
            }
            
        }

        private void poleInfoNowaWersja_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The address joins the base, the update section and the version. If no newer version
            // was found, the null version string adds nothing.
            TalviRix.Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresZmianyWProgramie.adres + Adresy.AdresZmianyWProgramie.Aktualizacja + numerNowejWersji);
        }
        
        public void OnDownloadInstallerinished(InstallerInfo info)
        {
            // The new-version link is cleared even when the download failed.
            poleInfoNowaWersja.Text = String.Empty;
            poleInfoNowaWersja.Visibility = Visibility.Collapsed;
            // Stored before the error check, so instalatorInfo reflects the last download attempt.
            this.instalatorInfo = info;
            if (info.Error == true)
            {
                poleInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaPobieranieAktualizacji;
                return;
            }
            // If updating the UI throws, the downloaded installer is deleted. Any failure to
            // delete it is ignored.
            try
            {
                poleInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaZakonczonePobieranie;
                buttonPobierz.Visibility = Visibility.Collapsed;
                poleInfoNowaWersja.Visibility = Visibility.Collapsed;
                poleInfoNowaWersja.Text = String.Empty;
                buttonInstaluj.Visibility = Visibility.Visible;
            }
            catch (Exception)
            {
                poleInformacja.Text = Teksty.Bledy.Aktualizacja.BladAktualizacjaUruchamianieInstalatora;
                try
                {
                    File.Delete(info.Sciezka);
                }
                catch
                {
                }
            }
            
        }

        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            // Replaces any earlier result before the check starts, so the download handler never
            // sees a stale one.
            aktualizacjaInfo = new AktualizacjaInfo();
            //tutaj pojawia sie informacja o sprawdzaniu aktualizacji
            //po otworzeniu okna
            poleInformacja.Text = Teksty.Informacje.Aktualizacja.InformacjaAktualizacjaTrwaSprawdzanieDostepnychAktualizacji;
            Aktualizator.SprawdzDostepnaWersje();
        }

        private void zamknijButes_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult reports a cancelled dialog to the code that called ShowDialog.
            this.DialogResult = false;
            this.Close();
        }

        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            // Saves the choice right away, so it persists even if the dialog is cancelled.
            ObslugaRejestru.WriteUserFlag(true);
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            ObslugaRejestru.WriteUserFlag(false);
        }
    }
}
