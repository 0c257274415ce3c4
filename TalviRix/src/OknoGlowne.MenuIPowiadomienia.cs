/*
 * Sizes the main menu's buttons to fill the free screen edge and schedules the window's timers for
 * start-up notifications, signals checks and menu resets. The vertical layout (ArrangeMainMenu)
 * and horizontal layout (LayoutMenuButtons) walk stackPanelMenu twice: the first pass sums the
 * sizes of the tagged borders and the second spreads the leftover space evenly over the
 * stretchable buttons. DopasujDopelnienieMenu then sizes a filler border from its on-screen
 * position to the screen edge. ScheduleNotifications either defers through a 2-second timer or
 * calls PokazPowiadomienia, which may start a second 2-second timer.
 */
using System;
using System.ComponentModel;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Rejestr;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;

namespace TalviRix
{
    /// <summary>
    /// Logika interakcji dla klasy OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeMainMenu()
        {
            // Any exception in either pass, including a border with no Tag, ends the layout early
            // and is only shown to the user through MyInfoDialog.MyError.
            try
            {
                var ekran = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                double wysokoscDostepna;
                // The working area plus the horizontal bar height is used only while it fits
                // within the scaled screen height; for example, with a working height of 1040, a
                // bar of 40 and a limit of 1080, the total of 1080 is kept, but a limit of 1050
                // falls back to 1040.
                double wysokoscMaksymalna = GetScreenResolutionHeight() * scaleHeight;
                double wysokoscZPaskiem = ekran.Height + ASYSTENTUstawienia.Ustawienia.WysykoscHorizontal;

                if (wysokoscZPaskiem > wysokoscMaksymalna)
                    wysokoscDostepna = ekran.Height;
                else
                    wysokoscDostepna = wysokoscZPaskiem;

                double wysokoscMenu = 0;
                int licznik = 0;

                borderNewsMainPage.Width = ASYSTENTUstawienia.Ustawienia.SzerokoscVertical;

                // First pass: borders whose Tag equals resource text 892 are stretchable and
                // counted in licznik, while those equal to resource text 918 only add their
                // height; other tags are ignored.
                foreach (UIElement element in stackPanelMenu.Children)
                {
                    if (!(element is Border))
                        continue;

                    var border = (Border)element;
                    if (border.Tag == null)
                        throw new Exception((string)GetResourceText(944));

                    if (border.Tag.ToString() == (string)GetResourceText(892))
                    {
                        licznik++;
                        wysokoscMenu += border.ActualHeight;
                    }
                    else if (border.Tag.ToString() == (string)GetResourceText(918))
                    {
                        wysokoscMenu += border.ActualHeight;
                    }
                }

                if (CanShowAdModule(ModulyAplikacji.REKLAMA_VERTICAL))
                    wysokoscMenu += przegladarkaReklamaVertical.Height;

                // Leftover height is split evenly, e.g. 1000 available minus 700 used over 3
                // stretchable buttons gives about 100 extra each; with licznik at zero the double
                // division yields a non-finite value instead of throwing.
                double iloscPikseliWysokosciMenu = (wysokoscDostepna - wysokoscMenu) / licznik;

                foreach (UIElement element in stackPanelMenu.Children)
                {
                    var border = element as Border;
                    if (border == null)
                        continue;

                    if (border.Tag == null)
                        throw new Exception((string)GetResourceText(944));

                    // Second pass touches only stretchable borders that directly hold a Button.
                    if (border.Tag.ToString() != (string)GetResourceText(892) || !(border.Child is Button))
                        continue;

                    var przycisk = border.Child as Button;
                    // Clearing the local Width lets the button take the width from layout again
                    // after a previous horizontal arrangement set it.
                    przycisk.ClearValue(FrameworkElement.WidthProperty);

                    // When the menu already uses more than the available height, the quotient is
                    // negative and buttons keep their current height.
                    if (iloscPikseliWysokosciMenu > 0)
                        przycisk.Height = przycisk.ActualHeight + iloscPikseliWysokosciMenu;
                }

                // Forces a layout pass so that ActualHeight values reflect the new sizes before
                // any later measurement, such as the filler border's position.
                UpdateLayout();
            }
            catch (Exception ex)
            {
                MyInfoDialog.MyError.Pokaz(ex.Message, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutMenuButtons()
        {
            try
            {
                var ekran = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
                double szerokoscMaksymalna = Mechanizmy.PobierzRozdzielczoscSzerokosc() * scaleWidth;
                // Same rule as the vertical case, but along the width: the vertical panel width is
                // added only if the sum stays within the scaled screen width.
                double szerokoscZPanelem = ekran.Width + ASYSTENTUstawienia.Ustawienia.SzerokoscVertical;
                double szerokoscDostepna;

                if (szerokoscZPanelem <= szerokoscMaksymalna)
                    szerokoscDostepna = szerokoscZPanelem;
                else
                    szerokoscDostepna = ekran.Width;

                double szerokoscMenu = 0;
                int licznik = 0;

                // The news border is collapsed to zero width in this layout, while the vertical
                // layout gives it SzerokoscVertical.
                borderNewsMainPage.Width = 0;

                foreach (UIElement element in stackPanelMenu.Children)
                {
                    var border = element as Border;
                    if (border == null)
                        continue;

                    if (border.Tag == null)
                        throw new Exception((string)GetResourceText(944));

                    if (border.Tag.ToString() == (string)GetResourceText(892))
                    {
                        licznik++;
                        szerokoscMenu += border.ActualWidth;
                    }
                    else if (border.Tag.ToString() == (string)GetResourceText(918))
                    {
                        szerokoscMenu += border.ActualWidth;
                    }
                }

                double szerokoscPrzyciskow = GetMenuWidthForScreen();
                // Room for three widths from GetMenuWidthForScreen, scaled by scaleWidth, is
                // reserved in addition to the tagged borders before the remainder is shared.
                szerokoscMenu = szerokoscMenu + szerokoscPrzyciskow * 3d * scaleWidth;

                if (CanShowAdModule(ModulyAplikacji.REKLAMA_HORIZONTAL))
                    szerokoscMenu = szerokoscMenu + przegladarkaReklamaHorizontal.Width;

                double iloscPikseliSzerokosciMenu = (szerokoscDostepna - szerokoscMenu) / licznik;

                foreach (UIElement element in stackPanelMenu.Children)
                {
                    var border = element as Border;
                    if (border == null)
                        continue;

                    if (border.Tag == null)
                        throw new Exception((string)GetResourceText(944));

                    if (border.Tag.ToString() != (string)GetResourceText(892) || !(border.Child is Button))
                        continue;

                    var przycisk = border.Child as Button;
                    // Clearing the local Height undoes a height set by the vertical layout, so
                    // buttons size only by width here.
                    przycisk.ClearValue(FrameworkElement.HeightProperty);

                    if (iloscPikseliSzerokosciMenu > 0)
                        przycisk.Width = przycisk.ActualWidth + iloscPikseliSzerokosciMenu;
                }

                UpdateLayout();
            }
            catch (Exception ex)
            {
                MyInfoDialog.MyError.Pokaz(ex.Message, false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DopasujDopelnienieMenu()
        {
            // Layout is refreshed first so that TranslatePoint reads the filler border's current
            // position and not a stale one.
            UpdateLayout();

            double szerokoscEkranu = SystemParameters.PrimaryScreenWidth;
            double wysokoscEkranu = SystemParameters.PrimaryScreenHeight;
            Point pozycja = borderDopelenienieMenu.TranslatePoint(new Point(0d, 0d), this);

            if (PolozenieMenu == AppBarEdge.Top || PolozenieMenu == AppBarEdge.Bottom)
            {
                // For a top or bottom bar, the filler runs from its left edge to the screen's
                // right edge plus 2, e.g. 1920 − 1500 + 2 = 422 before scaling; negative results
                // are clamped to zero.
                double szerokosc = szerokoscEkranu - pozycja.X + 2d;
                if (szerokosc < 0d)
                    szerokosc = 0d;

                borderDopelenienieMenu.Width = szerokosc * scaleWidth;
                borderDopelenienieMenu.Height = Height * scaleHeight;
            }
            else if (PolozenieMenu == AppBarEdge.Left || PolozenieMenu == AppBarEdge.Right)
            {
                // For a left or right bar, the filler takes the window width and the height
                // remaining below its top edge; any other edge value leaves the border unchanged.
                borderDopelenienieMenu.Width = Width * scaleWidth;

                double wysokosc = wysokoscEkranu - pozycja.Y;
                if (wysokosc < 0d)
                    wysokosc = 0d;

                borderDopelenienieMenu.Height = wysokosc * scaleHeight;
                RefreshVisual(borderDopelenienieMenu);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool AcceptAnyCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Returns true only when the TLS validation reported no policy errors, so any
            // certificate problem rejects the connection.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAnimationTimer()
        {
            // The 20-minute timer is created and wired here but not started; OnAnimationTick stops
            // it after it fires once.
            HideTimer = new DispatcherTimer();
            HideTimer.Interval = TimeSpan.FromMinutes(20d);
            HideTimer.Tick += new EventHandler(OnAnimationTick);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartSignalsTimer()
        {
            // Thread-pool timer: first callback after 30 seconds, then every 10 seconds until the
            // callback disposes it.
            clockTimer = new Timer(new TimerCallback(CheckSignalsUpdate), null, 30000, 10000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckSignalsUpdate(object state)
        {
            // Compares the date stored in the registry with the VisibleDateFrom of the first
            // signal, and only when there is at least one signal.
            var sygnaly = Signals;

            if (sygnaly != null && sygnaly.Content != null && sygnaly.Content.Count > 0)
            {
                string dataSygnalow = ObslugaRejestru.SignalsDate;
                sygnaly = Signals;

                if (dataSygnalow != sygnaly.Content[0].VisibleDateFrom)
                {
                    // The callback runs on a thread-pool thread, so RefreshSignalsDate is
                    // marshalled to the UI thread with a synchronous Invoke.
                    Dispatcher.Invoke(new Action(RefreshSignalsDate), DispatcherPriority.Normal);
                }
            }

            // Disposing here stops the periodic ticks after the first callback, whether or not a
            // refresh was needed.
            clockTimer.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAnimationTick(object sender, EventArgs e)
        {
            // Resets menu backgrounds and buttons, empties the recent-items collection, then stops
            // the timer so the reset runs once per start.
            ClearMenuBackgrounds();
            ResetMenuButtons();
            GetRecentItems().Clear();
            HideTimer.Stop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScheduleNotifications()
        {
            // When the podcast or forum content is loaded, the start-up sequence is deferred by a
            // 2-second DispatcherTimer and PokazPowiadomienia is not called from this path.
            if (isPodcastLoaded || isForumLoaded)
            {
                forumRefreshTimer = new DispatcherTimer();
                forumRefreshTimer.Interval = TimeSpan.FromSeconds(2d);
                forumRefreshTimer.Tick += new EventHandler(RunStartupSequence);
                forumRefreshTimer.Start();
                return;
            }

            PokazPowiadomienia();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PokazPowiadomienia()
        {
            // The XML timer is initialised before the welcome-window setting is read, so it starts
            // even when the welcome window is turned off.
            InicjujTimerXml();

            // Defaults to showing the welcome window when there is no program configuration or no
            // general section in it.
            bool pokazOknoPowitalne = true;

            if (KonfiguracjaProgramu != null && GetGeneralConfiguration(KonfiguracjaProgramu) != null)
                pokazOknoPowitalne = ((KonfiguracjaOgolna)GetGeneralConfiguration(KonfiguracjaProgramu)).PokazOknoPowitalnePoUruchomieniuProgramu;

            if (!pokazOknoPowitalne)
                return;

            // Starts the 2-second timer whose TimerMigania_Tick handler takes over the welcome
            // flow.
            menuTimer = new DispatcherTimer();
            menuTimer.Interval = TimeSpan.FromSeconds(2d);
            menuTimer.Tick += new EventHandler(TimerMigania_Tick);
            menuTimer.Start();
        }
    }
}
