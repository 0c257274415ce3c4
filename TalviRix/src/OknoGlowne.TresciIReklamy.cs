/*
 * Handles content refresh and advertising for the main window, plus a set of static helpers. The
 * handlers refresh a module's view and button, then store the first content item's VisibleDateFrom
 * in ObslugaRejestru, or save a module option and then refill the ad area through
 * UzupelnijReklameOknoGlowne. RunAdRotation controls refreshTimer: it either stops the timer or
 * resets its interval from a stored option, read as minutes. Each helper in the Funkcje region
 * takes and returns plain objects. It casts its arguments to one concrete WPF, CefSharp, registry
 * or assembly type and forwards to a single member, so passing the wrong type throws
 * InvalidCastException.
 */
#region Using
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using System.Configuration;
using System.Xml.Serialization;
using TalviRix.Kontrolki;
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Rejestr;
using TalviRix.Enums;
using TalviRix.Teksty;
using ASYSTENTUstawienia;
using MyInfoDialog.Teksty;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using System.ComponentModel;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using AsystentKalendarz.Helpers;
using Microsoft.Win32;
#endregion

namespace TalviRix
{
    /// <summary>
    /// Interaction logic for OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : Window, IConfigurationObserver, INotifyPropertyChanged
    {
        #region Własne Metody
        /// <summary>
        /// Refreshes the daily-signals module view, then records the first signal's VisibleDateFrom
        /// in the registry wrapper.
        /// </summary>
        private void RefreshSignalsDate()
        {
            RefreshModuleView(ModulyAplikacji.SYGNALY_DNIA, btnSygnalyDnia, ModulyAplikacji.MASZ_SYGNAL);
            // Reads index 0 directly, so it requires Signals.Content to hold at least one item;
            // with an empty collection this line throws.
            ObslugaRejestru.SignalsDate = Signals.Content[0].VisibleDateFrom;
        }
        private void RefreshContent()
        {
            // Only the clock is updated here; no module content is reloaded.
            UpdateClock();
        }
        private void LoadFirmNews()
        {
            // Company news and budget news share the AKTUALNOSCI view and btnAktualnosci. Either
            // loader refreshes that same view and differs only in which registry date it stores.
            RefreshModuleView(ModulyAplikacji.AKTUALNOSCI, btnAktualnosci, ModulyAplikacji.MASZ_AKTUALNOSCI);

            // Like the signals date, this needs NewsFirm.Content to be non-empty.
            ObslugaRejestru.NewsFirmDate = NewsFirm.Content[0].VisibleDateFrom;
        }
        private void LoadBudgetNews()
        {
            RefreshModuleView(ModulyAplikacji.AKTUALNOSCI, btnAktualnosci, ModulyAplikacji.MASZ_AKTUALNOSCI);

            // Needs NewsBudget.Content to be non-empty, or this line throws.
            ObslugaRejestru.NewsBudgetDate = NewsBudget.Content[0].VisibleDateFrom;
        }
        private void EnableAds()
        {
            // The only step is calling UpdateDailySignalNotice with true.
            UpdateDailySignalNotice(true);
        }
        private void CheckNewAds()
        {
            // Takes Data from the module matched by MatchesIdEighteen. If no module matches and
            // Find yields null, reading Data throws before anything is saved.
            string data = modules.ListaModulow.Find(DelegateCache.Instance.MatchesIdEighteen).Data;
            // Saves that Data back as option 18 of activeModules, with an empty string as the last
            // argument.
            AppUpdate.UpdateManager.SaveModuleOption(activeModules, 18, data, string.Empty);

            // The flag is set before the refill, so UzupelnijReklameOknoGlowne sees that new ads
            // are available.
            CzySaNoweReklamy = true;

            UzupelnijReklameOknoGlowne();
        }
        private void CheckAdsAvailability()
        {
            // Same sequence as CheckNewAds, but it uses the module matched by HasKindSeventeen and
            // saves it as option 17.
            string data = modules.ListaModulow.Find(DelegateCache.Instance.HasKindSeventeen).Data;
            AppUpdate.UpdateManager.SaveModuleOption(activeModules, 17, data, string.Empty);

            CzySaNoweReklamy = true;

            UzupelnijReklameOknoGlowne();
        }
        private void UpdateForumContent()
        {
            // Forwards directly to the forum refill; this method does nothing else.
            UzupelnijForumOknoGlowne();
        }
        /// <summary>
        /// Runs on each refreshTimer cycle. It rotates the ad and then either stops the timer or
        /// reloads its interval, because the stored wait time may have changed since the last tick.
        /// </summary>
        private void RunAdRotation()
        {
            // Any exception in this block is caught and ignored. The timer then keeps whatever
            // running state and interval it had before the failure.
            try
            {
                bool stopTimer = false;

                // If a subject is selected or ads are switched off on the server, the ad is not
                // refilled at all and the timer is stopped.
                if (GetIsSubjectSelected() || CzyWylaczonoReklameNaSerwerze)
                {
                    stopTimer = true;
                }
                else
                {
                    UzupelnijReklameOknoGlowne();
                    // Called only after the ad has been refilled, and only in the branch that
                    // keeps rotating.
                    SetHasStartupUrl(true);

                    //Sprawdzanie zapamiętanych ustawień czasu oczekiwania
                    string value = modules.ListaModulow.Find(DelegateCache.Instance.HasKindTwentyTwo)
                        .Opcje.Find(DelegateCache.Instance.MatchesOptionName35228).Data;

                    double interval;
                    // An empty option, or one equal to resource text 1670, stops the timer instead
                    // of setting an interval.
                    if (string.IsNullOrEmpty(value) || value == (string)GetResourceText(1670))
                        stopTimer = true;
                    else if (double.TryParse(value, out interval))
                        refreshTimer.Interval = TimeSpan.FromMinutes(Convert.ToDouble(value));
                    else
                        stopTimer = true;
                }

                // This is the only place the timer is stopped, and every stop condition above
                // arrives here.
                if (stopTimer)
                    refreshTimer.Stop();
            }
            catch
            {
            }
        }
        private void ShowNewAds()
        {
            // Same as the tail of CheckNewAds, without saving a module option first.
            CzySaNoweReklamy = true;
            UzupelnijReklameOknoGlowne();
        }
        /// <summary>
        /// Compares the pinned module's Modul number with OtwartyModul cast to int.
        /// MatchesOpenModuleId below applies the identical test.
        /// </summary>
        private bool MatchesOpenModule(AsystentKonfiguracjaProgramu.Klasy.ModulPineska modul)
        {
            return modul.Modul == (int)OtwartyModul;
        }
        private bool MatchesOpenModuleId(AsystentKonfiguracjaProgramu.Klasy.ModulPineska modul)
        {
            return modul.Modul == (int)OtwartyModul;
        }
        #endregion

        #region Funkcje
        /// <summary>
        /// Returns object, so each caller casts the result; RunAdRotation, for example, casts it to
        /// string. The lookup itself is delegated to Resources2.ResourceStrings.
        /// </summary>
        internal static object GetResourceText(int id)
        {
            return Resources2.ResourceStrings.u62qixKY9I(id);
        }

        /// <summary>
        /// Removes the handler with -=, which only succeeds if the same delegate instance was added
        /// earlier. A different delegate is silently not removed.
        /// </summary>
        internal static void UnsubscribeConfigurationChanged(object configuration, object handler)
        {
            ((AsystentKonfiguracjaProgramu.Entities.Konfiguracja)configuration).PropertyChanged -= (PropertyChangedEventHandler)handler;
        }

        internal static object GetValidKey()
        {
            return ObslugaRejestru.PlatneKlucz;
        }

        internal static void SetSecurityProtocol(SecurityProtocolType protocol)
        {
            // ServicePointManager.SecurityProtocol is process-wide, so this changes the protocols
            // for every connection opened after the call, not just one request.
            ServicePointManager.SecurityProtocol = protocol;
        }

        internal static object GetProgramName()
        {
            return ASYSTENTUstawienia.Ustawienia.NazwaProgramu;
        }

        internal static void SetWindowTitle(object window, object title)
        {
            ((Window)window).Title = (string)title;
        }

        internal static object GetConfigurationManager()
        {
            return AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance;
        }

        /// <summary>
        /// Casts both arguments to their interfaces, so the observer must implement
        /// IConfigurationObserver, as OknoGlowne does.
        /// </summary>
        internal static void SubscribeConfiguration(object supplier, object observer)
        {
            ((IConfigurationSupplier)supplier).Subscribe((IConfigurationObserver)observer);
        }

        internal static object GetGeneralConfiguration(object configuration)
        {
            return ((AsystentKonfiguracjaProgramu.Entities.Konfiguracja)configuration).KonfiguracjaOgolna;
        }

        internal static object GetCultureInfoName()
        {
            return ASYSTENTUstawienia.Ustawienia.NazwaCultureInfo;
        }

        internal static object GetCloseWindowText()
        {
            return MyInfoDialog.Teksty.NapisyOk.ZamknijOkno;
        }

        internal static object GetCurrentApplication()
        {
            return Application.Current;
        }

        internal static object GetUserEventsTimer()
        {
            return AsystentKalendarz.Helpers.UserEventsTimer.Instance;
        }

        /// <summary>
        /// The handler must be the same EventHandler that was attached, or the subscription stays
        /// in place.
        /// </summary>
        internal static void UnsubscribeUserEvent(object timer, object handler)
        {
            ((AsystentKalendarz.Helpers.UserEventsTimer)timer).ThereIsUserEventEvent -= (EventHandler)handler;
        }

        internal static void SubscribePowerModeChanged(object handler)
        {
            // SystemEvents is static, so the handler and anything it references stay reachable
            // until the handler is removed again.
            SystemEvents.PowerModeChanged += (PowerModeChangedEventHandler)handler;
        }

        internal static void ResetForumState()
        {
            // Only calls UpdateManager.DeleteOldFiles; nothing here touches forum state directly.
            AppUpdate.UpdateManager.DeleteOldFiles();
        }

        internal static object SerializeToXml(object text)
        {
            // Casts the argument to string and returns whatever XmlSerializacja.Serializacja
            // produces for it.
            return global::Klasy.XmlSerializacja.Serializacja((string)text);
        }

        internal static object GetApiDataErrorText()
        {
            return TalviRix.Teksty.Bledy.Aktywacja.BladPobraniaDanychApi;
        }

        internal static int GetForumUserId()
        {
            return ObslugaRejestru.ForumIdUser;
        }

        internal static object GenerateGuid()
        {
            return TalviRix.Logowanie.Logowanie.GenerujGuid();
        }

        internal static object GetObservedForumDate()
        {
            return ObslugaRejestru.ObservedForumDate;
        }

        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static void SetObservedForumDate(object date)
        {
            // Casts to string, so the value passed must already be a string, not a DateTime.
            ObslugaRejestru.ObservedForumDate = (string)date;
        }

        internal static PowerModes GetPowerMode(object args)
        {
            return ((PowerModeChangedEventArgs)args).Mode;
        }

        internal static bool ChangeTimer(object timer, int dueTime, int period)
        {
            // System.Threading.Timer.Change takes milliseconds; passing Timeout.Infinite (-1) as
            // dueTime halts the timer. It returns true when the timer was updated.
            return ((System.Threading.Timer)timer).Change(dueTime, period);
        }

        internal static object GetConfiguration(object manager)
        {
            return ((AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager)manager).Configuration;
        }

        internal static object GetSignalsConfiguration(object configuration)
        {
            return ((AsystentKonfiguracjaProgramu.Entities.Konfiguracja)configuration).KonfiguracjaSygnalyDnia;
        }

        /// <summary>
        /// ActualWidth is the rendered width and stays 0 until the element has been laid out.
        /// GetWidth returns the requested Width instead, which may be NaN when unset.
        /// </summary>
        internal static double GetActualWidth(object element)
        {
            return ((FrameworkElement)element).ActualWidth;
        }

        internal static void SetWidth(object element, double width)
        {
            ((FrameworkElement)element).Width = width;
        }

        internal static void SetTextBlockText(object textBlock, object text)
        {
            ((TextBlock)textBlock).Text = (string)text;
        }

        internal static bool GetAlwaysShowForumCommentMessage(object configuration)
        {
            // Expects the KonfiguracjaOgolna object, such as the one GetGeneralConfiguration
            // returns, not the full Konfiguracja.
            return ((AsystentKonfiguracjaProgramu.Entities.KonfiguracjaOgolna)configuration).ZawszePokazujKomunikatKomentarzForum;
        }

        internal static object GetNotifyIconResource()
        {
            return TalviRix.Properties.Resources.notifyicon_wykrzyknik;
        }

        internal static System.Drawing.Size GetIconSize(object icon)
        {
            // The size comes from the Icon object itself, so the resource must already be a
            // System.Drawing.Icon when passed in.
            return ((System.Drawing.Icon)icon).Size;
        }

        internal static object GetDispatcher(object dispatcherObject)
        {
            return ((DispatcherObject)dispatcherObject).Dispatcher;
        }

        internal static object InvokeOnDispatcher(object dispatcher, object method, DispatcherPriority priority, object args)
        {
            // Dispatcher.Invoke is synchronous, so the calling thread blocks until the delegate
            // finishes on the dispatcher's thread. The args array is passed through as the
            // delegate's parameters.
            return ((Dispatcher)dispatcher).Invoke((Delegate)method, priority, (object[])args);
        }

        internal static void PlaySound(object player, RodzajDzwieku sound)
        {
            ((AsystentDzwieki.Odtwarzacz)player).DzwiekOdtworz(sound);
        }

        internal static double GetWidth(object element)
        {
            return ((FrameworkElement)element).Width;
        }

        internal static void SetParentWindow(object newsPage, object window)
        {
            ((TalviRix.Kontrolki.NewsMainPage)newsPage).OknoGlowne = (OknoGlowne)window;
        }

        internal static void SetVisibility(object element, Visibility visibility)
        {
            ((UIElement)element).Visibility = visibility;
        }

        internal static double GetScreenResolutionWidth()
        {
            return TalviRix.Klasy.Mechanizmy.PobierzRozdzielczoscSzerokosc();
        }

        internal static double GetScreenResolutionHeight()
        {
            return TalviRix.Klasy.Mechanizmy.PobierzRozdzielczoscWysokosc();
        }

        internal static object GetModuleData(object modul)
        {
            return ((TalviRix.Klasy.Modul)modul).Data;
        }

        internal static object GetHorizontalAdAddress()
        {
            return TalviRix.Klasy.Adresy.AdresReklamaHorizontal;
        }

        internal static object GetLoginAddress(object adresLogowanie)
        {
            // Reads the lowercase adres member of AdresLogowanie as is.
            return ((TalviRix.Klasy.AdresLogowanie)adresLogowanie).adres;
        }

        internal static bool CheckConnection(object address)
        {
            return TalviRix.Narzedziowe.InternetConnection.SprawdzPolaczenie((string)address);
        }

        internal static void SetDoNotSaveLocally(object browser, bool value)
        {
            ((BrowserWebPage)browser).NieZapisujPlikuLokalnie = value;
        }

        internal static void SetLifeSpanHandler(object browser, object handler)
        {
            ((CefSharp.Wpf.ChromiumWebBrowser)browser).LifeSpanHandler = (CefSharp.ILifeSpanHandler)handler;
        }

        internal static Visibility GetVisibility(object element)
        {
            return ((UIElement)element).Visibility;
        }

        internal static void RefreshVisual(object element)
        {
            ((UIElement)element).InvalidateVisual();
        }

        internal static object GetBrowserAddress(object browser)
        {
            return ((CefSharp.Wpf.ChromiumWebBrowser)browser).Address;
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Both arguments are cast to string, so == compares contents ordinally rather than
            // references. Two nulls compare equal.
            return (string)first == (string)second;
        }

        internal static object GetVerticalAdAddress()
        {
            return TalviRix.Klasy.Adresy.AdresReklamaVertical;
        }

        internal static void NavigateBrowser(object browser, object link, ModulyAplikacji modul)
        {
            ((BrowserWebPage)browser).NavigateToPage((string)link, modul);
        }

        internal static void SetMenuHandler(object browser, object handler)
        {
            ((CefSharp.Wpf.ChromiumWebBrowser)browser).MenuHandler = (CefSharp.IContextMenuHandler)handler;
        }
        #endregion
    }
}
