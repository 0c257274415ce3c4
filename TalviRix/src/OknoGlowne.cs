/*
 * Shows or hides the browser panels beside the main window's menu, depending on the menu edge, the
 * scaled screen size, entries in a module list read from disk, and a reachability check on each
 * panel's address. The branch taken decides which one of the plain or "Srodek" horizontal or
 * vertical panels is shown and navigated. Every case where no panel can be shown, or where an
 * exception occurs, sets a flag that runs one shared fallback after the try block. A second method
 * reloads access rights at most once a day and stores whether any of them passes a check.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Narzedziowe;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;

namespace TalviRix
{
    public partial class OknoGlowne : Window, IConfigurationObserver
    {
        /// <summary>
        /// Picks and loads at most one panel for the current menu edge. The new-content flag, the
        /// startup URL and an empty browser address decide whether a browser is re-navigated or
        /// keeps its current page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UzupelnijReklameOknoGlowne()
        {
            // The module list is re-read from budgetModulesPath on every call, so edits to that
            // file take effect on the next refresh. A null result sends the method straight to the
            // fallback.
            modules = global::Klasy.XmlSerializacja.Serializacja(budgetModulesPath);
            double szerokosc = GetScreenResolutionWidth();
            double wysokosc = GetScreenResolutionHeight();
            // Set by every branch that ends without a shown panel, and acted on once after the try
            // block.
            bool odswiezMenu = false;

            try
            {
                // Checked first so that the later ListaModulow.Find calls never run on a null
                // list.
                if (modules == null || GetIsSubjectSelected())
                {
                    odswiezMenu = true;
                }
                else if (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top)
                {
                    // For a top or bottom menu, every panel is hidden first, and the branches
                    // below turn on only the ones they need.
                    stackpanelReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                    przegladarkaReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                    stackpanelReklamaVertical.Visibility = Visibility.Collapsed;
                    przegladarkaReklamaVertical.Visibility = Visibility.Collapsed;
                    stackpanelReklamaHorizontal.Visibility = Visibility.Collapsed;

                    // Width is scaled before the comparison. For example, 1280 × 1.25 = 1600 is
                    // below 1620, so nothing is shown and the fallback runs.
                    if (szerokosc * scaleWidth < 1620)
                    {
                        odswiezMenu = true;
                    }
                    else if (modules.ListaModulow.Find(DelegateCache.Instance.MatchesIdEighteen).Data != Resources2.ResourceStrings.u62qixKY9I(732))
                    {
                        // Reached when the module found by MatchesIdEighteen has Data different
                        // from the resource string. This path uses the plain horizontal browser.
                        CzyWylaczonoReklameNaSerwerze = false;
                        stackpanelReklamaVertical.Visibility = Visibility.Collapsed;
                        // If the address cannot be reached, the browser is not touched and the
                        // fallback runs instead.
                        if (!InternetConnection.SprawdzPolaczenie(Adresy.AdresReklamaHorizontal.adres))
                        {
                            odswiezMenu = true;
                        }
                        else
                        {
                            stackpanelReklamaHorizontal.Visibility = Visibility.Visible;
                            przegladarkaReklamaHorizontal.Visibility = Visibility.Visible;
                            stackpanelReklamaHorizontal.InvalidateVisual();
                            // The browser gets fresh handlers and is re-navigated only when new
                            // content is flagged, a startup URL exists, or it has no address yet.
                            // Otherwise the loaded page is kept.
                            if (CzySaNoweReklamy || GetHasStartupUrl() || przegladarkaReklamaHorizontal.Address == null)
                            {
                                przegladarkaReklamaHorizontal.LifeSpanHandler = new BrowserHandlers.LifeSpanHandler();
                                przegladarkaReklamaHorizontal.MenuHandler = new BrowserHandlers2.ContextMenuHandler();
                                przegladarkaReklamaHorizontal.Address = Adresy.AdresReklamaHorizontal.adres;
                            }
                            if (stackpanelReklamaHorizontal.Visibility != Visibility.Visible)
                            {
                                stackpanelReklamaHorizontal.Visibility = Visibility.Visible;
                                przegladarkaReklamaHorizontal.Visibility = Visibility.Visible;
                            }
                            // Hides the "Srodek" horizontal panel so that only one horizontal
                            // panel is visible.
                            stackpanelReklamaHorizontalSrodek.Visibility = Visibility.Collapsed;
                            przegladarkaReklamaHorizontalSrodek.Visibility = Visibility.Collapsed;
                            stackpanelReklamaHorizontalSrodek.InvalidateVisual();
                        }
                    }
                    else if (modules.ListaModulow.Find(DelegateCache.Instance.HasKindTwenty).Data == Resources2.ResourceStrings.u62qixKY9I(732))
                    {
                        // A matching HasKindTwenty entry marks the panel as switched off and falls
                        // back.
                        CzyWylaczonoReklameNaSerwerze = true;
                        odswiezMenu = true;
                    }
                    else
                    {
                        // The remaining top/bottom case uses the "Srodek" horizontal browser,
                        // which is navigated through NavigateToPage with a module identifier
                        // instead of by setting Address.
                        CzyWylaczonoReklameNaSerwerze = false;
                        stackpanelReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                        if (!InternetConnection.SprawdzPolaczenie(Adresy.AdresReklamaHorizontal.adres))
                        {
                            odswiezMenu = true;
                        }
                        else
                        {
                            // The panel starts Hidden, which keeps its layout space but draws
                            // nothing. The check below then makes it Visible.
                            stackpanelReklamaHorizontalSrodek.Visibility = Visibility.Hidden;
                            przegladarkaReklamaHorizontalSrodek.Visibility = Visibility.Hidden;
                            stackpanelReklamaHorizontalSrodek.InvalidateVisual();
                            // The back-reference and the no-local-file flag are set before any
                            // navigation.
                            przegladarkaReklamaHorizontalSrodek.OknoGlowne = this;
                            przegladarkaReklamaHorizontalSrodek.NieZapisujPlikuLokalnie = true;
                            if (CzySaNoweReklamy || GetHasStartupUrl() || string.IsNullOrEmpty(przegladarkaReklamaHorizontalSrodek.Browser.Address))
                            {
                                przegladarkaReklamaHorizontal.LifeSpanHandler = new BrowserHandlers.LifeSpanHandler();
                                przegladarkaReklamaHorizontalSrodek.NavigateToPage(Adresy.AdresReklamaHorizontal.adres, ModulyAplikacji.REKLAMA_HORIZONTAL);
                            }
                            if (stackpanelReklamaHorizontalSrodek.Visibility != Visibility.Visible)
                            {
                                stackpanelReklamaHorizontalSrodek.Visibility = Visibility.Visible;
                                przegladarkaReklamaHorizontalSrodek.Visibility = Visibility.Visible;
                            }
                            // In this mode the plain horizontal panel and the separator are shown
                            // as well.
                            stackpanelReklamaHorizontal.Visibility = Visibility.Visible;
                            przegladarkaReklamaHorizontal.Visibility = Visibility.Visible;
                            separatorPoReklamieSrodek.Visibility = Visibility.Visible;
                            stackpanelReklamaHorizontal.InvalidateVisual();
                        }
                    }

                    // Showing or hiding panels changes the space available on a top or bottom
                    // menu, so the buttons and the padding are recomputed.
                    LayoutMenuButtons();
                    DopasujDopelnienieMenu();
                    borderDopelenienieMenu.InvalidateVisual();
                }
                else if (wysokosc * scaleHeight < 768)
                {
                    // For any edge other than top or bottom, height is what counts. For example,
                    // 720 × 1.0 = 720 is below 768, so the method falls back.
                    odswiezMenu = true;
                }
                else if (modules.ListaModulow.Find(DelegateCache.Instance.HasKindSeventeen).Data != Resources2.ResourceStrings.u62qixKY9I(732))
                {
                    // Vertical counterpart of the first horizontal branch, keyed on the
                    // HasKindSeventeen entry and the vertical address.
                    CzyWylaczonoReklameNaSerwerze = false;
                    stackpanelReklamaHorizontal.Visibility = Visibility.Collapsed;
                    if (!InternetConnection.SprawdzPolaczenie(Adresy.AdresReklamaVertical.adres))
                    {
                        odswiezMenu = true;
                    }
                    else
                    {
                        stackpanelReklamaVertical.Visibility = Visibility.Visible;
                        stackpanelReklamaVertical.InvalidateVisual();
                        if (CzySaNoweReklamy || GetHasStartupUrl() || przegladarkaReklamaVertical.Address == null)
                        {
                            przegladarkaReklamaVertical.LifeSpanHandler = new BrowserHandlers.LifeSpanHandler();
                            przegladarkaReklamaVertical.MenuHandler = new BrowserHandlers2.ContextMenuHandler();
                            przegladarkaReklamaVertical.Address = Adresy.AdresReklamaVertical.adres;
                        }
                        if (stackpanelReklamaVertical.Visibility != Visibility.Visible)
                        {
                            // Before the panel is shown, the height threshold is checked again and
                            // CanShowAdModule must allow REKLAMA_VERTICAL.
                            if (wysokosc * scaleHeight >= 768 && CanShowAdModule(ModulyAplikacji.REKLAMA_VERTICAL))
                            {
                                stackpanelReklamaVertical.Visibility = Visibility.Visible;
                                przegladarkaReklamaVertical.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                stackpanelReklamaVertical.Visibility = Visibility.Collapsed;
                            }
                        }
                        stackpanelReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                        przegladarkaReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                        stackpanelReklamaVerticalSrodek.InvalidateVisual();
                    }
                }
                else if (modules.ListaModulow.Find(DelegateCache.Instance.HasKindNineteen).Data == Resources2.ResourceStrings.u62qixKY9I(732))
                {
                    // A matching HasKindNineteen entry marks the panel as switched off and falls
                    // back.
                    CzyWylaczonoReklameNaSerwerze = true;
                    odswiezMenu = true;
                }
                else
                {
                    // The remaining side-edge case uses the "Srodek" vertical browser through
                    // NavigateToPage.
                    CzyWylaczonoReklameNaSerwerze = false;
                    stackpanelReklamaHorizontalSrodek.Visibility = Visibility.Collapsed;
                    if (!InternetConnection.SprawdzPolaczenie(Adresy.AdresReklamaVertical.adres))
                    {
                        odswiezMenu = true;
                    }
                    else
                    {
                        stackpanelReklamaVerticalSrodek.Visibility = Visibility.Visible;
                        stackpanelReklamaVerticalSrodek.InvalidateVisual();
                        przegladarkaReklamaVerticalSrodek.OknoGlowne = this;
                        przegladarkaReklamaVerticalSrodek.NieZapisujPlikuLokalnie = true;
                        if (CzySaNoweReklamy || GetHasStartupUrl() || string.IsNullOrEmpty(przegladarkaReklamaVerticalSrodek.Browser.Address))
                        {
                            przegladarkaReklamaVerticalSrodek.NavigateToPage(Adresy.AdresReklamaVertical.adres, ModulyAplikacji.REKLAMA_VERTICAL);
                        }
                        if (stackpanelReklamaVerticalSrodek.Visibility != Visibility.Visible)
                        {
                            if (wysokosc * scaleHeight >= 768 && CanShowAdModule(ModulyAplikacji.REKLAMA_VERTICAL_SRODEK))
                            {
                                stackpanelReklamaVerticalSrodek.Visibility = Visibility.Visible;
                                przegladarkaReklamaVerticalSrodek.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                stackpanelReklamaVerticalSrodek.Visibility = Visibility.Collapsed;
                            }
                        }
                        stackpanelReklamaVertical.Visibility = Visibility.Collapsed;
                        przegladarkaReklamaVertical.Visibility = Visibility.Collapsed;
                        stackpanelReklamaVertical.InvalidateVisual();
                        // In this mode the separator is Hidden, while in the "Srodek" horizontal
                        // mode it is Visible.
                        separatorPoReklamieSrodek.Visibility = Visibility.Hidden;
                    }
                }
            }
            catch
            {
                // Any exception in the selection, such as a missing module entry, ends in the
                // fallback instead of leaving the method.
                odswiezMenu = true;
            }

            if (odswiezMenu)
            {
                // The fallback hands the visibility decision to UpdateAdVisibility. For a top or
                // bottom menu, it also collapses the horizontal browser and lays the menu out
                // again.
                UpdateAdVisibility();
                if (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top)
                {
                    przegladarkaReklamaHorizontal.Visibility = Visibility.Collapsed;
                    LayoutMenuButtons();
                    DopasujDopelnienieMenu();
                    borderDopelenienieMenu.InvalidateVisual();
                }
            }

            // Cleared on every path, so later calls keep the current pages unless the flag is set
            // again.
            CzySaNoweReklamy = false;
        }

        /// <summary>
        /// Reloads access rights from Logowanie.PobierzDostepy at most once per day, measured from
        /// the stored last sync time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshAccessRights()
        {
            TimeSpan roznica = DateTime.Now.Subtract(GetLastSyncTime());

            // For example, a sync 23 hours ago gives TotalDays of about 0.96, so nothing is
            // reloaded.
            if (roznica.TotalDays < 1)
            {
                return;
            }

            AccessCheckState stan = new AccessCheckState();
            // The window counts as not initialized while the rights are fetched. If the fetch
            // throws, it stays that way, and the sync time is not updated, so the next call tries
            // again.
            SetIsInitialized(false);
            accessRights = Logowanie.Logowanie.PobierzDostepy();
            // FromDate is set before the rights are tested with the state's BSNsylZPr5 predicate.
            stan.FromDate = DateTime.Now;

            if (accessRights != null && accessRights.Any())
            {
                // Initialized is true only if at least one access right passes BSNsylZPr5.
                SetIsInitialized(accessRights.Any(stan.BSNsylZPr5));
            }
            else
            {
                // A null or empty rights list leaves the window uninitialized.
                SetIsInitialized(false);
            }
            // The timestamp is stored only after a completed fetch. This restarts the one-day wait
            // whatever the outcome of the check.
            SetLastSyncTime(DateTime.Now);
        }
    }

}
