/*
 * Main window code that sets up start-up state, switches between the company and budget topic
 * tabs, and manages ad panels, the notification window and module buttons. The constructor fills
 * names, paths and the recent-tab list before any handler runs. The topic-tab handler writes the
 * chosen subject kind into the program configuration once the window is loaded, then reloads the
 * main-page news. Ad and module helpers refresh controls that other parts of the window also use.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AsystentKonfiguracjaProgramu;
using AsystentKonfiguracjaProgramu.Entities;
using TalviRix.Klasy;
using System.Windows.Threading;

using CefSharp;
using TalviRix.Enums;
using ASYSTENTUstawienia;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Logowanie;
using Newtonsoft.Json;
using System.ComponentModel;


namespace TalviRix
{
    public partial class OknoGlowne : System.Windows.Window, INotifyPropertyChanged, AsystentKonfiguracjaProgramu.Interfaces.IConfigurationObserver
    {
        public OknoGlowne()
        {
            subscriptionName = ASYSTENTUstawienia.Ustawienia.NazwaPrenumeraty;
            currentModuleName = (string)GetResourceText(1608);
            budgetModulesPath = Resources2.ResourceStrings.u62qixKY9I(1640);
            isSettingsLoaded = true;
            // Starts with an empty recent-tabs list, so code reading it never meets null.
            RecentTabs = new System.Collections.Generic.List<TalviRix.Klasy.OstatnioOtwarteZakladki>();
        }

        private void UpdateAdVisibility()
        {
            RefreshVisual(stackpanelReklamaHorizontal);
            stackpanelReklamaVertical.InvalidateVisual();
            // With the menu docked at top or bottom, the vertical middle ad panel keeps its
            // current visibility. In any other position all four ad panels are collapsed.
            if (PolozenieMenu == AsystentKonfiguracjaProgramu.Enums.AppBarEdge.Bottom || PolozenieMenu == AsystentKonfiguracjaProgramu.Enums.AppBarEdge.Top)
            {
                stackpanelReklamaVertical.Visibility = System.Windows.Visibility.Collapsed;
                SetVisibility(stackpanelReklamaHorizontal, System.Windows.Visibility.Collapsed);
                stackpanelReklamaHorizontalSrodek.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            stackpanelReklamaVertical.Visibility = System.Windows.Visibility.Collapsed;
            SetVisibility(stackpanelReklamaHorizontal, System.Windows.Visibility.Collapsed);
            stackpanelReklamaVerticalSrodek.Visibility = System.Windows.Visibility.Collapsed;
            stackpanelReklamaHorizontalSrodek.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void OnLogoMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Logowanie.Logowanie.OtworzStroneBezLogowania((string)GetLoginAddress(Adresy.AdresAsystent));
        }

        private void OnAdCloseClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Closes the content window first, then resets the window position.
            OknoZawartoscZamknij();
            ResetWindowPosition();
        }

        private void OnTopicTabSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Both headers reset to white so that only the selected one ends up red (RGB 204, 0,
            // 0). An index other than 0 or 1 leaves both white and the configuration unchanged.
            HeaderFirma.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            HeaderBudzet.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            if (TopicTabControl.SelectedIndex == 0)
            {
                HeaderFirma.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(204, 0, 0));
                // The IsLoaded check means selection changes raised before the window finishes
                // loading don't overwrite the saved subject kind.
                if (this.IsLoaded)
                    ((AsystentKonfiguracjaProgramu.Entities.KonfiguracjaOgolna)GetGeneralConfiguration(KonfiguracjaProgramu)).ApplicationSubjectKind = AsystentKonfiguracjaProgramu.Enums.ApplicationSubjectKind.COMPANY;
            }
            else if (TopicTabControl.SelectedIndex == 1)
            {
                HeaderBudzet.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(204, 0, 0));
                if (this.IsLoaded)
                    KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKind = AsystentKonfiguracjaProgramu.Enums.ApplicationSubjectKind.BUDGET;
            }

            // The news reload runs after every tab change, including one where no subject kind was
            // written.
            AddNewsMainPage();
        }

        private void InitializeNotifyWindow()
        {
            TalviRix.Kontrolki.CommentsAlert alert = new TalviRix.Kontrolki.CommentsAlert();
            TalviRix.Okna.NotifyWindow window = new TalviRix.Okna.NotifyWindow(this, alert, scaleHeight);
            window.Show();
            // The window is shown before its reference is kept, so NotifyWindowForum only ever
            // holds a window that has been shown.
            NotifyWindowForum = window;
        }

        private void UpdateModuleNotifications()
        {
            // Each module is refreshed together with its own button and its paired mask value.
            RefreshModuleView(TalviRix.Enums.ModulyAplikacji.AKTUALNOSCI, btnAktualnosci, TalviRix.Enums.ModulyAplikacji.MASZ_AKTUALNOSCI);
            RefreshModuleView(TalviRix.Enums.ModulyAplikacji.SYGNALY_DNIA, btnSygnalyDnia, TalviRix.Enums.ModulyAplikacji.MASZ_SYGNAL);
        }
    }
}
