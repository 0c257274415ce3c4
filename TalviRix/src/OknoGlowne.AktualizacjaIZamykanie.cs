/*
 * Handles the main window's update prompt, clock, timer shutdown, closing sequence and layout for
 * the screen edge it is docked to. A finished version check opens a modal update window only when
 * the result is usable and newer than the running version. On closing, the window hides the tray
 * icon, closes the content window, saves configuration, stops timers and docks with
 * AppBarEdge.None. It then closes the auxiliary windows in a finally block, even if an earlier
 * step threw. ArrangeForEdge sizes the window from the primary screen's working area, loads the
 * edge's style, docks it and lays out the menu for a horizontal or vertical bar.
 */
using System;
using System.ComponentModel;
using System.Windows;
using ASYSTENTUstawienia;
using AsystentKonfiguracjaProgramu.Interfaces;
using AsystentKonfiguracjaProgramu.Enums;
using TalviRix.Aktualizacja;
using TalviRix.Okna;
using TalviRix.Klasy;
using TalviRix.Enums;

namespace TalviRix
{
    /// <summary>
    /// Logika interakcji dla klasy OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
    {
        /// <summary>
        /// Clears the field after disposing, so a second call does nothing.
        /// </summary>
        private void HideTrayIcon()
        {
            if (TrayIcon != null)
            {
                TrayIcon.Visible = false;
                TrayIcon.Dispose();
                TrayIcon = null;
            }
        }

        /// <summary>
        /// SKLEP opens the shop address through the login module, and every other module opens with
        /// an empty parameter.
        /// </summary>
        void OpenLoginModule(ModulyAplikacji m)
        {
            switch (m)
            {
                case ModulyAplikacji.SKLEP:
                    Logowanie.Logowanie.OtworzStrone(Adresy.AdresSklep.adres, GetIsInitialized());
                    break;
                default:
                    OpenModule(m, String.Empty);
                    break;
            }
        }

        /// <summary>
        /// Same routing as OpenLoginModule, except that non-SKLEP modules receive param; for SKLEP,
        /// param is ignored.
        /// </summary>
        void OpenModuleWithUrl(ModulyAplikacji m, String param)
        {
            switch (m)
            {
                case ModulyAplikacji.SKLEP:
                    Logowanie.Logowanie.OtworzStrone(Adresy.AdresSklep.adres, GetIsInitialized());
                    break;
                default:
                    OpenModule(m, param);
                    break;
            }
        }

        #region SprawdzenieWersji
        /// <summary>
        /// Every condition must hold: a non-null result without an error flag, a non-blank
        /// executable path, a non-null version number, and a CompareTo result above zero against
        /// the current version. An equal or older version does nothing.
        /// </summary>
        public void OnCheckForUpdateFinished(AktualizacjaInfo versionInfo)
        {
            if (versionInfo != null && !versionInfo.JestBlad)
            {
                if (!String.IsNullOrWhiteSpace(versionInfo.SciezkaExe.Trim()))
                {
                    if (versionInfo.NumerWersji != null && versionInfo.NumerWersji.CompareTo(AktualizacjaAplikacji.AktualnaWersja) > 0)
                    {
                        ShowUpdateWindow();
                    }
                }
            }
        }

        void ShowUpdateWindow()
        {
            // ShowDialog blocks until the owned dialog closes, and the using block then disposes
            // it.
            using (OknoAktualizacjaAplikacji _OknoAktualizacjaAplikacji = new OknoAktualizacjaAplikacji())
            {
                _OknoAktualizacjaAplikacji.Owner = this;
                _OknoAktualizacjaAplikacji.ShowDialog();
            }
        }
        #endregion

        #region Zegarek

        private void UpdateClock()
        {
            DateTime teraz = DateTime.Now;
            // Formats the date with the current culture as abbreviated weekday, day number, full
            // month name and year.
            string data = teraz.ToString("ddd d MMMM yyyy");
            // Upper-cases only the first character of the formatted date; the rest is kept as
            // formatted.
            string tekst = Char.ToUpper(data[0]).ToString() + data.Substring(1);
            textBlockData.Text = tekst.Replace(Resources2.ResourceStrings.GetString(866), Resources2.ResourceStrings.GetString(872));

            // Shows 24-hour hours and minutes from a second DateTime.Now call.
            textBlockGodz.Text = DateTime.Now.ToString("HH:mm");
        }
        #endregion

        #region Timery
        /// <summary>
        /// Timers exposing IsEnabled are stopped only while running, while forumSyncTimer and
        /// advertisementTimer are disposed instead; no field is set back to null.
        /// </summary>
        void StopTimers()
        {
            if (SignalBlinkTimer != null)
            {
                if (SignalBlinkTimer.IsEnabled)
                    SignalBlinkTimer.Stop();
            }

            if (NewsBlinkTimer != null)
            {
                if (NewsBlinkTimer.IsEnabled)
                    NewsBlinkTimer.Stop();
            }

            if (menuTimer != null)
            {
                if (menuTimer.IsEnabled)
                    menuTimer.Stop();
            }

            if (forumSyncTimer != null)
            {
                forumSyncTimer.Dispose();
            }

            if (advertisementTimer != null)
            {
                advertisementTimer.Dispose();
            }

            if (HideTimer != null)
            {
                if (HideTimer.IsEnabled)
                    HideTimer.Stop();
            }
        }
        #endregion

        /// <summary>
        /// When IsClosing is true, the content window first receives the current menu position and
        /// repositions itself; the menu padding is then refitted and its border redrawn.
        /// </summary>
        private void RefreshMenuLayout(object sender, EventArgs e)
        {
            if (IsClosing)
            {
                oknoZawartosc.PolozenieMenu = PolozenieMenu;
                oknoZawartosc.UstawPozycjeOkna();
            }
            DopasujDopelnienieMenu();
            borderDopelenienieMenu.InvalidateVisual();
        }

        #region Window closing
        private void OnWindowClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                HideTrayIcon();
                // The user-events timer is stopped before the content window closes and before
                // configuration is saved.
                if (userEventsTimer != null)
                    userEventsTimer.TimerStop();

                OknoZawartoscZamknij();
                
                if (configurationSupplier != null)
                {
                    var d = configurationSupplier.SaveConfiguration();
                    // A failed save only shows an error with its message; closing still continues.
                    if (!d.Success)
                    {
                        MyInfoDialog.MyError.Pokaz(TalviRix.Teksty.Bledy.UstawieniaProgramu.NieUdaloSieZapisacZmian, d.Message, String.Empty, false);
                    }
                }

                StopTimers();
                AppBarDocker.DockWindow(this, AppBarEdge.None);
            }
            catch
            {
            }
            finally
            {
                // These windows are closed whether or not the try block completed.
                if (oknoLogowanie != null)
                {
                    oknoLogowanie.Close();
                }

                if (applicationSubjectKindSelectionWindow != null)
                {
                    applicationSubjectKindSelectionWindow.Close();
                }

                if (NotifyWindowForum != null)
                {
                    NotifyWindowForum.Close();
                }

                if (NotifyWindowNews != null)
                {
                    NotifyWindowNews.Close();
                }

                if (NotifyWindowSignal != null)
                {
                    NotifyWindowSignal.Close();
                }
            }
        }
        #endregion

        #region Configuration

        /// <summary>
        /// The edge is stored in PolozenieMenu first, and the window starts at negative
        /// coordinates. For example, with a 1920-wide working area and a bar height of 40, a top
        /// bar gets Top -40, Left -1920, Width 1920 and Height 40.
        /// </summary>
        private void ArrangeForEdge(AppBarEdge bar)
        {
            PolozenieMenu = bar;
            var obszarRoboczy = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            UpdateClock();

            if (bar == AppBarEdge.Top || bar == AppBarEdge.Bottom)
            {
                TopicTabControl.BorderThickness = new Thickness(1, 0, 0, 0);
                Top = -Ustawienia.WysykoscHorizontal;
                Left = -obszarRoboczy.Width;
                Width = obszarRoboczy.Width;
                Height = Ustawienia.WysykoscHorizontal;
                btnWyszukiwarka.MaxHeight = Width;
                stackpanelReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                przegladarkaReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                stackpanelReklamaVertical.Visibility = Visibility.Collapsed;
                przegladarkaReklamaVertical.Visibility = Visibility.Collapsed;
            }
            else
            {
                TopicTabControl.BorderThickness = new Thickness(0, 1, 0, 0);
                if (bar == AppBarEdge.Left || bar == AppBarEdge.Right)
                {
                    Top = -obszarRoboczy.Height;
                    Left = -Ustawienia.SzerokoscVertical;
                    btnWyszukiwarka.MaxHeight = 45;
                    Width = Ustawienia.SzerokoscVertical;
                    Height = obszarRoboczy.Height;
                    // NaN lets these elements size to their content.
                    btnForum.Width = Double.NaN;
                    borderForum.Width = Double.NaN;
                    stackpanelReklamaHorizontalSrodek.Visibility = Visibility.Collapsed;
                    przegladarkaReklamaHorizontalSrodek.Visibility = Visibility.Collapsed;
                    stackpanelReklamaHorizontal.Visibility = Visibility.Collapsed;
                    przegladarkaReklamaHorizontal.Visibility = Visibility.Collapsed;
                }
            }

            // The style, text size, docking, ad visibility and menu reset are applied only after
            // the size is set.
            ZaladujStyl(GetAppBarEdgeName(bar));
            ApplyMenuTextSize();
            AppBarDocker.DockWindow(this, bar);
            UpdateAdVisibility();
            ResetMenuButtons();

            // When IsClosing is true, the clicked button is re-marked; otherwise the default
            // backgrounds are applied.
            if (IsClosing)
            {
                ZaznaczKliknietyButton();
            }
            else
            {
                ApplyDefaultBackgrounds();
            }

            if (bar == AppBarEdge.Left || bar == AppBarEdge.Right)
            {
                NewsMainPage.Visibility = Visibility.Visible;
                ImageCloseHorizontal.Visibility = Visibility.Collapsed;
                ImageCloseVertical.Visibility = Visibility.Visible;
                // UpdateLayout forces a measure and arrange pass, so the menu arrangement that
                // follows sees the new sizes.
                UpdateLayout();
                ArrangeMainMenu();
                AddNewsMainPage();
            }
            else if (bar == AppBarEdge.Top || bar == AppBarEdge.Bottom)
            {
                NewsMainPage.Visibility = Visibility.Collapsed;
                ImageCloseVertical.Visibility = Visibility.Collapsed;
                ImageCloseHorizontal.Visibility = Visibility.Visible;
                UpdateLayout();
                LayoutMenuButtons();
                AdjustForumButtonWidth();
            }

            // Clears the startup-URL flag and restarts the refresh timer at a half-second
            // interval.
            if (refreshTimer != null)
            {
                SetHasStartupUrl(false);
                refreshTimer.Interval = TimeSpan.FromSeconds(0.5);
                refreshTimer.Start();
            }
        }

        #endregion
    }
}
