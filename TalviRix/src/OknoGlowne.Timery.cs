/*
 * Timer callbacks for the main window. A one-shot menu timer shows the welcome window, and a
 * startup handler opens a login or subject-kind dialog and selects the matching tab. A threading
 * timer polls the clock to play an hourly chime and refresh content. A second threading timer
 * reloads the module XML and news, then reschedules itself. Two dispatcher timers drive ad
 * rotation and the retry for new ads. Threading-timer callbacks run on pool threads, so every UI
 * call goes through Dispatcher.Invoke, and they share lastCheckedHour, activeModules and modules
 * with the rest of the class.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using TalviRix.Klasy;
using TalviRix.Rejestr;
using System.Threading;
using MyInfoDialog.Teksty;
using TalviRix.Teksty;
using Bledy = TalviRix.Teksty.Bledy;
using TalviRix.Enums;
using System.ComponentModel;
using System.Web.Script.Serialization;
using TalviRix.Okna;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;
using System.Windows.Interop;
using WpfSkalowanie;
using ExceptionExtensionProject;
using TalreTra;
using Nordazo.Szyfrowanie;
using System.Collections.Generic;
using System.Net.Http;
using CefSharp;
using AppUpdate;

namespace TalviRix
{
    /// <summary>
    /// Interaction logic for OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
    {
        #region OknoGlowne

        #region Delegaty

        /// <summary>
        /// Pokazuje okno powitalne, o ile okno jest widoczne i nie jest zamykane, a następnie zatrzymuje stoper.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerMigania_Tick(object sender, EventArgs e)
        {
            // Both closing flags must be false and the window visible, otherwise the welcome
            // window is skipped for this tick.
            if (!IsClosing && this.IsVisible && !isClosing)
            {
                ShowWelcomeWindow(btnOknoPowitalne);
            }

            // The timer is stopped on every tick whether or not the window was shown, so it acts
            // as a one-shot delay.
            menuTimer.Stop();
        }

        /// <summary>
        /// <para>Sekwencja startowa okna głównego.</para>
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie.</param>
        /// <param name="e">Argumenty zdarzenia.</param>
        private void RunStartupSequence(object sender, EventArgs e)
        {
            try
            {
                // Neither source is loaded yet, so nothing happens; the finally block still stops
                // forumRefreshTimer on this and the next early return.
                if (!isPodcastLoaded && !isForumLoaded)
                {
                    return;
                }

                if (!IsWithinBounds(textBlockData, stackPanelStartData))
                {
                    return;
                }

                // Topmost is cleared before the modal dialogs below so they can appear above the
                // main window.
                Topmost = false;

                // If both flags are set, the podcast branch wins and only the login window opens.
                if (isPodcastLoaded)
                {
                    oknoLogowanie = new OknoLogowanie()
                    {
                        oknoGlowne = this
                    };

                    // ShowDialog blocks until the dialog closes, so the tab choice below reads the
                    // configuration as the dialog left it.
                    oknoLogowanie.ShowDialog();
                }
                else if (isForumLoaded)
                {
                    applicationSubjectKindSelectionWindow = new ApplicationSubjectKindSelectionWindow()
                    {
                        oknoGlowne = this
                    };

                    applicationSubjectKindSelectionWindow.ShowDialog();
                }

                // COMPANY selects the Firma tab; any other subject kind selects the Budzet tab.
                if(KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKind == ApplicationSubjectKind.COMPANY)
                {
                    HeaderFirma.IsSelected = true;
                }
                else
                { 
                    HeaderBudzet.IsSelected = true;
                }

                PokazPowiadomienia();
            }
            finally
            {
                forumRefreshTimer.Stop();
            }
        }
        #endregion

        #region Metody

        /// <summary>
        /// <para>Metoda inicjuje i uruchamia WYŁĄCZNIE <see cref="advertisementTimer"/></para>
        /// </summary>
        /// <seealso cref="OnHourTimerTick(object)"/>
        public void InicjujTimerGodzina()
        {
            // -1 matches no real hour (0–23), so the first full hour after start always plays the
            // chime.
            lastCheckedHour = -1;
            // First callback after 30 s, then every 5 s on a pool thread.
            advertisementTimer = new System.Threading.Timer(OnHourTimerTick, null, 30000, 5000);
        }

        /// <summary>
        /// <para>Metoda która wykonuje się po wywołaniu Stopera <see cref="advertisementTimer"/></para>
        /// <para>O pełnej godzinie przekazuje nową godzinę, a za każdym razem odświeża zawartość okna</para>
        /// </summary>
        /// <param name="state">Obiekt wywołujący zdarzenie.</param>
        /// <seealso cref="InicjujTimerGodzina()"/>
        private void OnHourTimerTick(object state)
        {
            DateTime NOW;

            NOW = DateTime.Now;

            /// Instrukcja wykona się tylko wtedy gdy zmieniła się godzina.
            if (NOW.Minute == 0 && NOW.Hour != lastCheckedHour)
            {
                // Minute 0 lasts 60 s, so about twelve ticks land in it; storing the hour lets
                // only the first play. Example: 14:00:03 plays and stores 14, and 14:00:08 is
                // skipped.
                lastCheckedHour = NOW.Hour;

                // The player belongs to the UI thread, so the chime goes through the Dispatcher too.
                int godzina = NOW.Hour;
                // The hour is copied into a local so the lambda passes the value read at this
                // tick.
                Dispatcher.Invoke(new Action(() => AsystentDzwieki.Odtwarzacz.Instance.GodzinaOdtworz(godzina)));
            }

            // Content is refreshed on every 5 s tick, not only at full hours.
            Dispatcher.Invoke(new Action(RefreshContent));
        }

        /// <summary>
        /// <para>Metoda inicjuje Timer <see cref="forumSyncTimer"/> i uruchamia go ze zdarzeniem <see cref="ReloadNewsData(object)"/></para>
        /// </summary>
        public void InicjujTimerXml()
        {
            // A period of 0 makes this fire once after 2 s; ReloadNewsData sets the real schedule
            // with Change.
            forumSyncTimer = new System.Threading.Timer(ReloadNewsData, null, 2000, 0);
        }

        /// <summary>
        /// <para>Metoda wykonywana po zdarzeniu Timera <see cref="forumSyncTimer"/></para>
        /// <para>Metoda wczytuje moduły, aktualizuje zmienione moduły oraz odświeża aktualności i reklamy</para>
        /// </summary>
        /// <param name="state">Obiekt wywołujący zdarzenie.</param>
        /// <seealso cref="InicjujTimerXml()"/>
        private void ReloadNewsData(object state)
        {
            // Both module sets are read before the try. Every comparison below uses activeModules
            // against modules from budgetModulesPath.
            activeModules = (Moduly)SerializeToXml(currentModuleName);
            modules = (Moduly)SerializeToXml(budgetModulesPath);

            LoadAllContent();

            try
            {
                // If either read gave null, the timer retries every 60 s and no news or module
                // work is done.
                if (activeModules == null || modules == null)
                {
                    forumSyncTimer.Change(60000, 60000);
                    return;
                }

                int interval = new RefreshInterval.IntervalClient().GetInterval();
                // Seconds are converted to milliseconds, e.g. 300 s gives 300000. A value above
                // int.MaxValue ms throws, and the outer catch handles it.
                int intervalMs = Convert.ToInt32(TimeSpan.FromSeconds(interval).TotalMilliseconds);
                // Due time and period are equal, so after this the callback repeats at the
                // server-given interval.
                forumSyncTimer.Change(intervalMs, intervalMs);

                Response<List<News>> DatNews;

                /// Pobiera Aktualności Firmat
                if (KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKind == ApplicationSubjectKind.COMPANY)
                {
                    DatNews = NewsFirm;
                    // News is reloaded only when the request succeeded and the first item's
                    // VisibleDateFrom differs from the date held in the registry.
                    if (DatNews.Status == true)
                    {
                        /// Sprawdzanie czy data otrzymana z serwera różni się od daty zapisanej w rejestrze
                        if (ObslugaRejestru.NewsFirmDate != DatNews.Content[0].VisibleDateFrom)
                        {
                            this.Dispatcher.Invoke(new Action(LoadFirmNews), DispatcherPriority.Normal);
                        }
                    }
                }
                else
                {
                    DatNews = NewsBudget;
                    if (DatNews.Status == true)
                    {
                        /// Sprawdzanie czy data otrzymana z serwera różni się od daty zapisanej w rejestrze
                        if (ObslugaRejestru.NewsBudgetDate != DatNews.Content[0].VisibleDateFrom)
                        {
                            this.Dispatcher.Invoke(new Action(LoadBudgetNews), DispatcherPriority.Normal);
                        }
                    }
                }

                // The signals timer is started on each pass, whatever the news result.
                StartSignalsTimer();

                /// Wczytywanie modułu Terminarz
                if (UpdateManager.CompareModuleOptions(activeModules, modules, ModulyAplikacji.TERMINARZ, ModuleLoadFlags.AccessLevel.Module))
                {
                    try
                    {
                        // Calendar sync runs on the UI thread before the option is saved.
                        Dispatcher.Invoke(new Action(Shell.CalendarSyncer.GetInstance().SyncCalendarEvents), DispatcherPriority.Normal);

                        string terminarz = (string)GetModuleData(modules.ListaModulow.Find((Modul modul) => modul.Id == (int)ModulyAplikacji.TERMINARZ));
                        UpdateManager.SaveModuleOption(activeModules, 5, terminarz, string.Empty);
                    }
                    catch
                    {
                    }
                }

                /// Wczytywanie modułu Start
                if (UpdateManager.CompareModuleOptions(activeModules, modules, ModulyAplikacji.START, ModuleLoadFlags.AccessLevel.Value))
                {
                    try
                    {
                        // The welcome window is shown when the START option differs at value
                        // level.
                        Dispatcher.Invoke(new Action(() => ShowWelcomeWindow(btnOknoPowitalne)), DispatcherPriority.Normal);

                        string start = modules.ListaModulow.Find((Modul modul) => modul.Id == (int)ModulyAplikacji.START).Opcje.Find((Opcja opcja) => opcja.Nazwa == (string)GetResourceText(1012)).Data;
                        UpdateManager.SaveModuleOption(activeModules, 1, start, (string)GetResourceText(1012));
                    }
                    catch
                    {
                    }
                }

                /// Wczytywanie modułu Sygnały dnia
                if (UpdateManager.CompareModuleOptions(activeModules, modules, ModulyAplikacji.SYGNALY_DNIA, ModuleLoadFlags.AccessLevel.Name))
                {
                    try
                    {
                        string sygnaly = modules.ListaModulow.Find((Modul modul) => modul.Id == (int)ModulyAplikacji.SYGNALY_DNIA).Opcje.Find((Opcja opcja) => opcja.Nazwa == (string)GetResourceText(1028)).Data;
                        UpdateManager.SaveModuleOption(activeModules, 2, sygnaly, (string)GetResourceText(1028));

                        // Ads are enabled only after the signals option has been saved.
                        Dispatcher.Invoke(new Action(EnableAds), DispatcherPriority.Normal);
                    }
                    catch
                    {
                    }
                }

                /// Wczytywanie modułu Reklama - Horizontal
                try
                {
                    // Horizontal ads apply only with no subject selected and the menu on the top
                    // or bottom edge. They are checked when the module options differ or the
                    // module data equals resource text 732.
                    if (!GetIsSubjectSelected() &&
                        (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top))
                    {
                        if (UpdateManager.CompareModuleOptions(activeModules, modules, ModulyAplikacji.REKLAMA_HORIZONTAL, ModuleLoadFlags.AccessLevel.Module) ||
                            (string)GetModuleData(modules.ListaModulow.Find((Modul modul) => modul.Id == (int)ModulyAplikacji.REKLAMA_HORIZONTAL)) == (string)GetResourceText(732))
                        {
                            Dispatcher.Invoke(new Action(CheckNewAds), DispatcherPriority.Normal);
                        }
                    }
                }
                catch
                {
                }

                /// Wczytywanie modułu Reklama - Vertical
                try
                {
                    // Vertical ads mirror the horizontal case for a menu on the left or right
                    // edge.
                    if (!GetIsSubjectSelected() &&
                        (PolozenieMenu == AppBarEdge.Left || PolozenieMenu == AppBarEdge.Right))
                    {
                        if (UpdateManager.CompareModuleOptions(activeModules, modules, ModulyAplikacji.REKLAMA_VERTICAL, ModuleLoadFlags.AccessLevel.Module) ||
                            (string)GetModuleData(modules.ListaModulow.Find((Modul modul) => modul.Id == (int)ModulyAplikacji.REKLAMA_VERTICAL)) == (string)GetResourceText(732))
                        {
                            Dispatcher.Invoke(new Action(CheckAdsAvailability), DispatcherPriority.Normal);
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Forum content is updated on every successful pass.
                    Dispatcher.Invoke(new Action(UpdateForumContent), DispatcherPriority.Normal);
                }
                catch
                {
                }
            }
            catch (Exception Exception)
            {
                // Exceptions not caught by the inner blocks show the error dialog with the full
                // exception text. If the throw came after the Change call, the timer keeps its new
                // interval.
                MyInfoDialog.MyError.Pokaz(Bledy.Inne.BladAplikacji, Exception.ToString(), NapisyOk.ZamknijOkno, true);
            }
        }
        #endregion

        #endregion

        #region OknoWitalne

        /// <summary>
        /// Metoda inicjuje stoper (co 0.5 sekundy) uruchamiający rotację reklam.
        /// </summary>
        private void InitRefreshTimer()
        {
            // Runs on the UI thread every 0.5 s, but it is only created here; something else must
            // start it.
            refreshTimer = new DispatcherTimer();
            refreshTimer.Interval = TimeSpan.FromSeconds(0.5); // Sekund
            refreshTimer.Tick += new EventHandler(OnRefreshTimerTick);
        }
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // The tick is already on the UI thread, so Invoke runs RunAdRotation synchronously at
            // Render priority.
            Dispatcher.Invoke(new Action(this.RunAdRotation), DispatcherPriority.Render);
        }

        /// <summary>
        /// Timer odpowiedzialny za odświeżenie okna głównego.
        /// </summary>
        private void InitWindowRefreshTimer()
        {
            TimerOdswiezenieOknaGlownego = new DispatcherTimer();
            // An interval of 0 makes the first tick come as soon as the timer is started.
            TimerOdswiezenieOknaGlownego.Interval = TimeSpan.FromSeconds(0);
            TimerOdswiezenieOknaGlownego.Tick += new EventHandler(OnWindowRefreshTimerTick);
        }

        /// <summary>
        /// Metoda wykonuje się po zakończeniu odliczania timera. Odświeżanie okna głównego, kolejne odliczanie co minutę.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWindowRefreshTimerTick(object sender, EventArgs e)
        {
            /// Sprawdzanie czy jest łączność z serwerem
            if (CheckConnection(GetLoginAddress(Adresy.AdresAsystent)))
            {
                // New ads are shown only when the server check succeeds, and then the timer stops.
                // On failure it keeps ticking.
                this.Dispatcher.Invoke(new Action(ShowNewAds), DispatcherPriority.Normal);

                TimerOdswiezenieOknaGlownego.Stop();
            }

            // Set after every tick, including the one that stopped the timer, so failed checks
            // retry each 60 s and a restarted timer also waits 60 s.
            TimerOdswiezenieOknaGlownego.Interval = TimeSpan.FromSeconds(60);
        }
        #endregion
    }
}
