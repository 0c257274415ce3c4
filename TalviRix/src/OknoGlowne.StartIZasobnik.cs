/*
 * Starts the main window and handles its tray icon. OnSourceInitialized calls
 * InitializeMainWindow, which checks activation, fills empty calendar and holiday tables from
 * their sync services, and may play a start sound. It then checks for updates, starts the timers,
 * computes the scale, creates the tray icon and shows the window. If registering a free version
 * fails, the window closes before any of that runs. A left click on the tray icon shows or hides
 * the window, and a right click opens a context menu. Minimizing hides the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using NHibernate;
using AsystentBazaDanych;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Entities.Swieta;
using AsystentBazaDanych.Enums;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.AktywacjaWebService;
using TalviRix.Enums;
using TalviRix.Rejestr;

namespace TalviRix
{
    public partial class OknoGlowne : Window, IConfigurationObserver
    {
        /// <summary>
        /// Acts only when the registry holds no application GUID. It generates one and saves it,
        /// with the current time, to the database. The GUID goes into the registry only if that
        /// save returns true, so after a failed save the registry stays empty and the next call
        /// tries again. Every exception is swallowed.
        /// </summary>
        private void EnsureInstallationRecord()
        {
            string AplGuid = string.Empty;
            DateTime czasInstalacji = DateTime.Now;
            try
            {
                if (string.IsNullOrEmpty(ObslugaRejestru.GuidAplikacji))
                {
                    AplGuid = TalviRix.Logowanie.Logowanie.GenerujGuid();
                    czasInstalacji = DateTime.Now;

                    if (TalviRix.Logowanie.Logowanie.ZapiszGuidAplikacjiWBaziePrzyUruchomieniu(Properties.Settings.Default.IdAplikacja, AplGuid, czasInstalacji))
                    {
                        ObslugaRejestru.GuidAplikacji = AplGuid;

                        // The first install date is written only when its string form is empty, so
                        // an earlier date is kept.
                        if (string.IsNullOrEmpty(ObslugaRejestru.DataPierwszejInstalacji.ToString()))
                            ObslugaRejestru.DataPierwszejInstalacji = czasInstalacji.ToShortDateString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnClockTimerElapsed(object sender, EventArgs e)
        {
            if (isSettingsLoaded)
            {
                // The timer ticks on the UI thread, so the pause runs on a pool thread: after
                // settings load, the first tick waits a minute before notifications refresh, then
                // the flag is cleared so later ticks go straight on.
                isSettingsLoaded = false;
                System.Threading.Tasks.Task.Delay(60000).ContinueWith(t => this.Dispatcher.Invoke(new Action(UpdateModuleNotifications)));
                return;
            }

            // Invoke is synchronous, so the tick handler waits until the notifications have
            // refreshed.
            this.Dispatcher.Invoke(new Action(UpdateModuleNotifications), System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Notifications are scheduled first, then the clock, animation and window refresh timers
        /// start in this order.
        /// </summary>
        private void StartClock()
        {
            ScheduleNotifications();
            InicjujTimerGodzina();
            InitAnimationTimer();
            InitWindowRefreshTimer();
        }

        #region

        void CheckForUpdates()
        {
            try
            {
                // The update check runs only when the user flag read from the registry is true.
                // Any exception is swallowed so that startup goes on.
                if (ObslugaRejestru.ReadUserFlag())
                {
                    new Aktualizacja.AktualizacjaAplikacji(this).SprawdzDostepnaWersje();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            // Startup runs here, once the window's native handle exists, and not in the
            // constructor.
            InitializeMainWindow();
        }

        /// <summary>
        /// Returns false for an invisible control. Otherwise it maps the control's rectangle into
        /// the container's coordinates and reports true if either its top-left or bottom-right
        /// corner lies inside the container. For a 100×100 container, a 20×20 control at (90,90)
        /// counts because its top-left corner is inside. TransformToAncestor throws if the
        /// container is not an ancestor.
        /// </summary>
        bool IsWithinBounds(FrameworkElement Kontrola, FrameworkElement containerElement)
        {
            if (!Kontrola.IsVisible)
            {
                return false;
            }

            var bounds = Kontrola.TransformToAncestor(containerElement).TransformBounds(new Rect(0.0, 0.0, Kontrola.ActualWidth, Kontrola.ActualHeight));
            var rect = new Rect(0.0, 0.0, containerElement.ActualWidth, containerElement.ActualHeight);
            return rect.Contains(bounds.TopLeft) | rect.Contains(bounds.BottomRight);
        }

        private void OnDpiToggleClick(object sender, RoutedEventArgs e)
        {
            WpfSkalowanie.Skalowanie.OdwrocDpi(mainBorder);
        }

        #region LadowanieProgrmu

        /// <summary>
        /// Registers with the free-with-registration kind and blank name, company and email fields,
        /// and returns the service's result.
        /// </summary>
        private bool RegisterFreeVersion()
        {
            TalviRix.Aktywacja.AktywacjaAplikacji OAktywacja = new TalviRix.Aktywacja.AktywacjaAplikacji();
            AktywacjaAplikacjiInfo OParametry = new AktywacjaAplikacjiInfo();

            OParametry.Imie = string.Empty;
            OParametry.Nazwisko = string.Empty;
            OParametry.Firma = string.Empty;
            OParametry.Email = string.Empty;

            return OAktywacja.RegisterApplication(RodzajRejestracji.DARMOWA_Z_REJESTRACJA, OParametry);
        }

        void InitializeMainWindow()
        {
            bool zarejestrowano = true;

            LogoAsystent.ToolTip = ASYSTENTUstawienia.Ustawienia.NazwaProgramu + Environment.NewLine + "Wersja " + System.Reflection.Assembly.GetEntryAssembly().GetName().Version?.ToString();

            // An activation kind of 0 means no activation is recorded, so a free registration is
            // attempted. Any other kind leaves zarejestrowano true.
            if (new TalviRix.Aktywacja.AktywacjaAplikacji().CreateAppInfo(true).RodzajAktywacjiInt == 0)
                zarejestrowano = RegisterFreeVersion();

            if (!zarejestrowano)
            {
                // A failed registration closes the window, and the return skips timers, tray icon
                // and display.
                Close();
                return;
            }

            // The session is disposed at the end of the block, after both sync calls have run.
            using (ISession session = NHibernateSessionManager.Instance.GetSession())
            {
                DateTime teraz = DateTime.Now;

                // Only external general and budget events of the current year are checked. A null
                // or empty result triggers a calendar sync.
                IEnumerable<Event> zdarzenia = Event.GetList(teraz.Year, new List<EventKind>() { EventKind.EXTERNAL_GENERAL, EventKind.EXTERNAL_BUDGET }, session);
                if (zdarzenia == null || !zdarzenia.Any())
                    Shell.CalendarSyncer.GetInstance().SyncCalendarEvents();

                IEnumerable<Swieto> swieta = Swieto.GetAll(session);
                if (swieta == null || !swieta.Any())
                    HolidayAssistant.InstanceHolder.GetInstance().SynchronizeHolidays();
            }

            if (((KonfiguracjaOgolna)GetGeneralConfiguration(configuration)).InformujGlosowoOUruchomieniuProgramu)
            {
                PlaySound(Odtwarzacz.Instance, RodzajDzwieku.Start);
            }

            // The scale is computed before StartClock and OpenWindow, and the tray icon exists
            // before the window is first shown.
            CheckForUpdates();
            InitRefreshTimer();
            ApplyScale();
            StartClock();
            InitializeNotifyIcon();
            OpenWindow();
            AddNewsMainPage();
        }

        #endregion

        private void ApplyScale()
        {
            // Element 0 of the result is the width scale and element 1 the height scale.
            double[] dimensions = WpfSkalowanie.Skalowanie.PrzeliczSkale(this);
            this.scaleWidth = dimensions[0];
            this.scaleHeight = dimensions[1];
        }

        /// <summary>
        /// Returns a menu font size from the screen width. A menu docked left or right always gets
        /// 12. A top or bottom menu gets a size from the width band, for example 1366 gives 9.5 and
        /// 2560 gives 13.
        /// </summary>
        private double GetMenuWidthForScreen()
        {
            double d = TalviRix.Klasy.Mechanizmy.PobierzRozdzielczoscSzerokosc();
            double result = 12.0;

            if (this.PolozenieMenu == AppBarEdge.Bottom || this.PolozenieMenu == AppBarEdge.Top)
            {
                if (d <= 1024.0)
                    result = 8.0;
                else if (d > 1025.0 && d <= 1280.0)
                    result = 8.0;
                else if (d > 1281.0 && d <= 1600.0)
                    result = 9.5;
                else if (d > 1601.0 && d <= 1700.0)
                    result = 10.0;
                else if (d > 1701.0 && d <= 1920.0)
                    result = 12.0;
                else if (d > 1921.0 && d <= 3000.0)
                    result = 13.0;
                else if (d > 3000.0)
                    result = 14.0;
            }

            return result;
        }

        private void ApplyMenuTextSize()
        {
            double fontSize = GetMenuWidthForScreen();

            textBlockGodz.FontSize = fontSize;
            // Only Buttons that sit directly inside a Border in the menu panel are resized. Other
            // children are skipped.
            foreach (object obj in stackPanelMenu.Children)
            {
                var b = obj as Border;

                if (b == null)
                    continue;

                Button uc = b.Child as Button;

                if (uc == null)
                    continue;

                uc.FontSize = fontSize;
            }
        }

        void OnSettingsButtonClick(object sender, RoutedEventArgs e)
        {
            // The cast gives null when the sender is not a Button, and that null goes to
            // ApplyMenuStyle.
            Button selected = sender as System.Windows.Controls.Button;

            ApplyMenuStyle("Ustawienia", selected);

            OpenLoginModule(ModulyAplikacji.USTAWIENIA);
        }

        void InitializeNotifyIcon()
        {
            // Each call creates a new NotifyIcon, so this method is meant to run once, during
            // startup.
            TrayIcon = new System.Windows.Forms.NotifyIcon();

            // The icon is built at the resource icon's own width and height.
            TrayIcon.Icon = new System.Drawing.Icon(TalviRix.Properties.Resources.AppIcon, TalviRix.Properties.Resources.AppIcon.Size.Width, TalviRix.Properties.Resources.AppIcon.Size.Height);

            TrayIcon.Visible = true;

            TrayIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(OnTrayIconMouseDown);

            TrayIcon.BalloonTipText = ASYSTENTUstawienia.Ustawienia.NazwaProgramu;

            TrayIcon.ShowBalloonTip(100);
        }

        #region Pokazywanie i ukrywanie

        /// <summary>
        /// Hides the window, undocks it from the screen edge, and puts it back at the stored start
        /// coordinates.
        /// </summary>
        private void ResetWindowPosition()
        {
            this.Visibility = Visibility.Hidden;

            AppBarDocker.DockWindow(this, AppBarEdge.None);

            Left = ASYSTENTUstawienia.Ustawienia.StartowyLeft;
            Top = ASYSTENTUstawienia.Ustawienia.StartowyTop;
        }

        public void OpenWindow()
        {
            // Docking to the configured edge happens before the start position is set, so the
            // stored Left and Top are applied last.
            ArrangeForEdge(KonfiguracjaProgramu.KonfiguracjaOgolna.LokalizacjaPaskaProgramu);

            this.Left = ASYSTENTUstawienia.Ustawienia.StartowyLeft;
            this.Top = ASYSTENTUstawienia.Ustawienia.StartowyTop;

            this.Visibility = Visibility.Visible;
            ApplyDefaultBackgrounds();

            // Forces a layout pass so that sizes are up to date once the window is visible.
            this.UpdateLayout();
        }

        #endregion

        #region Myszka !

        private void OnTrayIconMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A left click rebuilds the icon from the resource and then toggles the window. Hiding
            // goes through ResetWindowPosition, which also undocks it.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (TrayIcon != null)
                {
                    TrayIcon.Icon = new System.Drawing.Icon(TalviRix.Properties.Resources.AppIcon, (TalviRix.Properties.Resources.AppIcon).Size);
                }

                if (IsVisible)
                {
                    ResetWindowPosition();
                }
                else
                {
                    OpenWindow();
                }
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ((System.Windows.Controls.ContextMenu)this.FindResource("wedle")).IsOpen = true;
            }
        }

        private void OnOpenMenuItemClick(object sender, RoutedEventArgs e)
        {
            OpenWindow();
        }

        private void OnAboutMenuItemClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnExitMenuItemClick(object sender, RoutedEventArgs e)
        {
            ShowUpdateWindow();
        }

        private void OnHideButtonClick(object sender, RoutedEventArgs e)
        {
            // The window is shown first if it is hidden, then the content window is closed and the
            // settings tab is opened.
            if (!IsVisible)
            {
                OpenWindow();
            }

            OknoZawartoscZamknij();

            OpenSettingsTab();
        }

        protected override void OnStateChanged(EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
                // A minimized window is hidden, so a later tray left click sees IsVisible false
                // and calls OpenWindow.
                Hide();
            }

            base.OnStateChanged(e);
        }
        #endregion
    }
}
