/*
 * Handles the main window's module buttons, notifications and blinking icons. RefreshModuleView
 * packs the caller's module and button into a BlinkState and chooses one path: close the open
 * content window, show tray notifications while the main window is hidden, or hand blink work to
 * the dispatcher. Once-per-second DispatcherTimers made by InicjujTimerMiganie call ToggleBlink,
 * which alternates an icon's colour and counts ticks. StopBlink ends the blinking when the count
 * reaches Ustawienia.IloscTickMiganie. OpenModule switches the single content window between
 * modules, and the last two methods turn names and edges into style paths and resource texts.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using TalviRix.Enums;
using TalviRix.Kontrolki;
using TalviRix.Okna;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using AsystentKonfiguracjaProgramu.Enums;
using ASYSTENTUstawienia;

namespace TalviRix
{
    public partial class OknoGlowne
    {
        /// <summary>
        /// The order of checks matters. Any button other than btnSygnalyDnia is treated as the news
        /// button, which picks NewsBlinkTimer and the news voice setting. When the module is
        /// already open, the method returns unless a content window exists and IsClosing is set.
        /// Because of that early return, later code only sees a module different from OtwartyModul.
        /// </summary>
        private void RefreshModuleView(Enums.ModulyAplikacji aplikacja, Button btn, Enums.ModulyAplikacji poprzedniModul)
        {
            var stan = new BlinkState();
            stan.Window = this;
            stan.BlinkButton = btn;
            stan.ModuleKind = aplikacja;
            if (stan.BlinkButton == btnSygnalyDnia)
            {
                stan.BlinkTimer = SignalBlinkTimer;
                stan.IsBlinkOn = configuration.KonfiguracjaOgolna.InformujGlosowoOSygnalachDnia;
            }
            else
            {
                stan.BlinkTimer = NewsBlinkTimer;
                stan.IsBlinkOn = configuration.KonfiguracjaOgolna.InformujGlosowoOAktualnosciach;
            }
            if (OtwartyModul == stan.ModuleKind)
            {
                if (oknoZawartosc == null)
                {
                    return;
                }
                if (!IsClosing)
                {
                    return;
                }
                // Dispatcher.Invoke runs the delegate synchronously at ContextIdle priority, so
                // the caller waits until higher-priority queued work and the delegate have both
                // finished.
                Dispatcher.Invoke(new Action(stan.CloseWindowOnce), DispatcherPriority.ContextIdle);
                StopBlink(stan.BlinkButton);
                return;
            }
            // While the main window is hidden, nothing blinks on screen. Instead the tray icon
            // shows the exclamation image, and the voice setting decides whether a sound plays.
            if (!IsVisible)
            {
                if (TrayIcon == null)
                {
                    return;
                }
                TrayIcon.Icon = new System.Drawing.Icon(Properties.Resources.notifyicon_wykrzyknik, Properties.Resources.notifyicon_wykrzyknik.Size);
                ShowNotifications(stan.BlinkButton, stan.IsBlinkOn);
                return;
            }
            if (!IsClosing)
            {
                // Any exception thrown by UpdateBlinkState on the dispatcher is caught here and
                // discarded.
                try
                {
                    Dispatcher.Invoke(new Action(stan.UpdateBlinkState), DispatcherPriority.ContextIdle);
                }
                catch
                { }
                return;
            }
            if (oknoZawartosc != null && OtwartyModul == stan.ModuleKind)
            {
                Dispatcher.Invoke(new Action(stan.CloseAndReset), DispatcherPriority.ContextIdle);
                StopBlink(stan.BlinkButton);
                return;
            }
            Dispatcher.Invoke(new Action(stan.RunBlinkLoop), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// When the flag is true, the sound plays first, even if no window follows. Each kind has
        /// at most one notification window: a non-null NotifyWindowSignal or NotifyWindowNews stops
        /// a second one from opening. The stored reference is what marks the window as shown.
        /// </summary>
        private void ShowNotifications(Button btn, bool nieZapobiegajPowtornemuOdtwarzaniu)
        {
            if (btn == btnSygnalyDnia)
            {
                if (nieZapobiegajPowtornemuOdtwarzaniu)
                {
                    Odtwarzacz.Instance.DzwiekOdtworz(RodzajDzwieku.SygnalyDnia);
                }
                if (!configuration.KonfiguracjaSygnalyDnia.ZawszePokazujKomunikatMaszNowySygnal)
                {
                    return;
                }
                if (NotifyWindowSignal != null)
                {
                    return;
                }

                TrayIcon.Icon = new System.Drawing.Icon(Properties.Resources.notifyicon_wykrzyknik, Properties.Resources.notifyicon_wykrzyknik.Size);
                NotifyWindow notyfikacjaSygnalyDnia;
                SygnalyDniaPowiadomienie control;
                // The control and the window point at each other. The control gets its
                // NotifyWindow before Show so it can reach its host window.
                control = new SygnalyDniaPowiadomienie(this); notyfikacjaSygnalyDnia = new NotifyWindow(this, control, scaleHeight);
                control.NotifyWindow = notyfikacjaSygnalyDnia;
                notyfikacjaSygnalyDnia.Show();
                NotifyWindowSignal = notyfikacjaSygnalyDnia;
            }
            else
            {
                if (nieZapobiegajPowtornemuOdtwarzaniu)
                {
                    Odtwarzacz.Instance.DzwiekOdtworz(RodzajDzwieku.Aktualnosci);
                }
                // Company subjects read NewsFirm. Every other ApplicationSubjectKind reads
                // NewsBudget.
                var response = configuration.KonfiguracjaOgolna.ApplicationSubjectKind == ApplicationSubjectKind.COMPANY
                    ? NewsFirm
                    : NewsBudget;
                var newsControlBudget = new NewsAlert(response.Content, this);
                if (!configuration.KonfiguracjaOgolna.ZawszePokazujKomunikatAktualnosci)
                {
                    return;
                }
                if (NotifyWindowNews != null)
                {
                    return;
                }
                TrayIcon.Icon = new System.Drawing.Icon(Properties.Resources.notifyicon_wykrzyknik, Properties.Resources.notifyicon_wykrzyknik.Size);
                NotifyWindow notyfikacjaSygnalyDnia = new NotifyWindow(this, newsControlBudget, scaleHeight);
                newsControlBudget.NotifyWindow = notyfikacjaSygnalyDnia;
                notyfikacjaSygnalyDnia.Show();
                NotifyWindowNews = notyfikacjaSygnalyDnia;
            }
        }

        /// <summary>
        /// Each call creates and starts a new one-second timer for the matching button. Buttons
        /// other than the two known ones are ignored.
        /// </summary>
        public void InicjujTimerMiganie(Button button)
        {
            if (button == btnSygnalyDnia)
            {
                SignalBlinkTimer = new DispatcherTimer();
                SignalBlinkTimer.Interval = TimeSpan.FromSeconds(1);
                SignalBlinkTimer.Tick += OnSignalBlinkTick;
                SignalBlinkTimer.Start();
                return;
            }
            if (button != btnAktualnosci)
            {
                return;
            }
            NewsBlinkTimer = new DispatcherTimer();
            NewsBlinkTimer.Interval = TimeSpan.FromSeconds(1);
            NewsBlinkTimer.Tick += OnNewsBlinkTick;
            NewsBlinkTimer.Start();
        }

        private void OnSignalBlinkTick(object sender, EventArgs e)
        {
            ToggleBlink(btnSygnalyDnia);
        }

        private void OnNewsBlinkTick(object sender, EventArgs e)
        {
            ToggleBlink(btnAktualnosci);
        }

        /// <summary>
        /// The counter rises on every tick, even while the window is hidden, so hidden time still
        /// uses up the blink limit. With a limit of N, blinking stops after about N seconds.
        /// </summary>
        private void ToggleBlink(Button btn)
        {
            if (btn == btnSygnalyDnia)
            {
                CycleCount++;
                if (!IsVisible)
                {
                    return;
                }
                // The brush's string form is compared with a resource text. A match swaps in one
                // colour and anything else swaps in the other, so the icon alternates on each
                // tick.
                if (Convert.ToString(SygnalyDniaIcon.Foreground) == (string)GetResourceText(1078))
                {
                    SygnalyDniaIcon.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString((string)GetResourceText(1100)));
                }
                else
                {
                    SygnalyDniaIcon.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString((string)GetResourceText(1118)));
                }
                // Once the counter reaches the limit, StopBlink restores the icon and stops the
                // timer.
                if (CycleCount < Ustawienia.IloscTickMiganie)
                {
                    return;
                }
                StopBlink(btn);
                return;
            }
            if (btn != btnAktualnosci)
            {
                return;
            }
            TickCount++;
            if (!IsVisible)
            {
                return;
            }
            // Same alternation as the signal branch, but it uses TickCount and the news icon.
            if (Convert.ToString(AktualnosciIcon.Foreground) == (string)GetResourceText(1078))
            {
                AktualnosciIcon.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString((string)GetResourceText(1100)));
            }
            else
            {
                AktualnosciIcon.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString((string)GetResourceText(1118)));
            }
            if (TickCount < Ustawienia.IloscTickMiganie)
            {
                return;
            }
            StopBlink(btn);
        }

        /// <summary>
        /// Acts only when the matching timer exists and is running, so calling it again after
        /// blinking has stopped does nothing.
        /// </summary>
        private void StopBlink(Button btn)
        {
            if (btn == btnSygnalyDnia && SignalBlinkTimer != null && SignalBlinkTimer.IsEnabled)
            {
                // Removing the locally set Foreground lets the style's value apply again. The
                // style is then reloaded from its resource key.
                SygnalyDniaIcon.ClearValue(TextBlock.ForegroundProperty);
                SygnalyDniaIcon.Style = FindResource(GetResourceText(1136)) as Style;
                SignalBlinkTimer.Stop();
                // Resetting the counter lets the next blink run for the full limit.
                CycleCount = 0;
                return;
            }
            if (btn != btnAktualnosci)
            {
                return;
            }
            if (NewsBlinkTimer == null || !NewsBlinkTimer.IsEnabled)
            {
                return;
            }
            AktualnosciIcon.ClearValue(TextBlock.ForegroundProperty);
            AktualnosciIcon.Style = FindResource(GetResourceText(1136)) as Style;
            NewsBlinkTimer.Stop();
            TickCount = 0;
        }

        /// <summary>
        /// Any existing content window is closed first. Asking for the module already open works as
        /// a toggle: the window is closed and OtwartyModul goes back to BRAK_DANYCH, so the next
        /// request opens it anew.
        /// </summary>
        private void OpenModule(Enums.ModulyAplikacji modul, string jsonSygnalyDnia)
        {
            UpdateDailySignalNotice(false);
            RefreshAccessRights();
            if (oknoZawartosc != null)
            {
                IsClosing = false;
                oknoZawartosc.Close();
            }
            if (IsClosing || OtwartyModul == modul)
            {
                if (oknoZawartosc == null)
                {
                    return;
                }
                oknoZawartosc.Close();
                IsClosing = false;
                OtwartyModul = ModulyAplikacji.BRAK_DANYCH;
                return;
            }
            // Opening a module stops HideTimer. IsClosing is then set to true, and
            // RefreshModuleView checks it later.
            HideTimer.Stop();
            OtwartyModul = modul;
            IsClosing = true;
            oknoZawartosc = new OknoZawartosc();
            // As the owner, the main window keeps the content window above it and minimises it
            // along with itself.
            oknoZawartosc.Owner = this;
            oknoZawartosc.Modul = modul;
            // The string parameter is passed on as the window's search text.
            oknoZawartosc.SetSearchText(jsonSygnalyDnia);
            oknoZawartosc.PolozenieMenu = PolozenieMenu;
            oknoZawartosc.OknoGlowne = this;
            oknoZawartosc.Show();
        }

        private void ZaladujStyl(string nazwa)
        {
            // The path is folder/name/prefix+name+suffix under App.Directory, with each part
            // except the name taken from resource texts. For the name X it becomes
            // <dir>/<folder>/X/<prefix>X<suffix>.
            string sciezka = string.Concat(new string[]
            {
                Path.Combine(App.Directory, (string)GetResourceText(1160)),
                Path.DirectorySeparatorChar.ToString(),
                nazwa,
                Path.DirectorySeparatorChar.ToString(),
                (string)GetResourceText(1174),
                nazwa,
                (string)GetResourceText(1208)
            });
            App.Instance.LoadStyleDictionaryFromFile(sciezka);
        }

        private string GetAppBarEdgeName(AppBarEdge krawedz)
        {
            string nazwa = (string)GetResourceText(1222);
            // Left and Right give the same text as the default. Top and Bottom give a second text,
            // and any other value keeps the default.
            switch (krawedz)
            {
                case AppBarEdge.Left:
                case AppBarEdge.Right:
                    nazwa = (string)GetResourceText(1222);
                    break;
                case AppBarEdge.Top:
                case AppBarEdge.Bottom:
                    nazwa = (string)GetResourceText(1242);
                    break;
            }
            return nazwa;
        }
    }
}
