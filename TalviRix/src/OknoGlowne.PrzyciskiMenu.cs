using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Runtime.CompilerServices;
using TalviRix.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;
using AsystentKonfiguracjaProgramu.Enums;
namespace TalviRix
{
    /// <summary>
    /// Logika interakcji dla klasy OknoGlowne.xaml
    /// </summary>
    public partial class OknoGlowne : 
        // zmiana ustawień aplikacji
        IConfigurationObserver
  
    {
        #region Wewnętrzne metody
        
        /// <summary>
        /// Ustawia styl "kliknietej ikony modułu" i zapamiętuje ją jako ostatnio wybraną.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyMenuStyle(string nazwaStylu, Control kontrolka)
        {
            // The timer is stopped before any restyling so it cannot fire while the menu is half
            // updated; it is started again only at the end.
            HideTimer.Stop();

            ClearMenuBackgrounds();

            // poprzednio kliknięta ikona - jeżeli nie była kliknięta cała lista jest pusta
            if (GetRecentItems().Any()
                && GetRecentItems()[GetRecentItems().Count - 1].GetControl() == kontrolka
                && IsClosing)
            {
                ApplyDefaultBackgrounds();
                RefreshMenuIcons();
            }
            else
            {
                // This must run before the list is cleared, because it walks the previously
                // remembered icon and gives it back its unclicked style and border.
                RefreshMenuIcons();

                // pobieram styl dla kliknietego buttona np. "RoundIconButtonClicked" 
                Style style = this.FindResource(nazwaStylu) as Style;

                // ustawiam styl dla kontrolki
                kontrolka.Style = style;

                // ramka kontrolki
                Border ramka = kontrolka.Parent as Border;
                // An icon may sit outside a Border; then only its style changes.
                if (ramka != null)
                {
                    //zmieniam grubość ramki
                    ramka.BorderThickness = new Thickness(0);
                }

                // The slot keeps the control together with its clicked style name, so later passes
                // can rebuild both the clicked and the unclicked look.
                AdTypes.AdSlot element = new AdTypes.AdSlot(kontrolka, nazwaStylu);
                // Clear then Add means the list never holds more than one icon after this branch.
                GetRecentItems().Clear();
                GetRecentItems().Add(element);

                // The background is applied after the list is updated, so it lands on the newly
                // remembered icon.
                ApplyDefaultBackgrounds();
            }

            HideTimer.Start();
            // This forces a layout pass right away, so the new look shows before the module opens.
            UpdateLayout();
        }
        /// <summary>
        /// Przywraca styl, ramkę i tło zapamiętanych ikon menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ZaznaczKliknietyButton()
        {
            // Backgrounds of all menu buttons are cleared first, so only the remembered icons end
            // up with the background set below.
            ClearMenuBackgrounds();

            foreach (AdTypes.AdSlot item in GetRecentItems())
            {
                string nazwaStylu = item.GetLabel();

                // zmieniam styl ikony menu
                item.GetControl().Style = this.FindResource(nazwaStylu) as Style;
                // grubość ikony na ekranie
                ((Border)item.GetControl().Parent).BorderThickness = new Thickness(0);
                // tło
                item.GetControl().Background = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1266));
            }
        }
        /// <summary>
        /// Pokazuje wszystkie ikony elementów menu
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshMenuIcons()
        {
            // ikony menu
            foreach (AdTypes.AdSlot obj in GetRecentItems())
            {
                // border ikony
                Border objBorder = obj.GetControl().Parent as Border;

                if (objBorder != null)
                {
                    objBorder.BorderThickness = GetEdgeThickness();

                    // The unclicked style name is the clicked name without "Button", e.g.
                    // "RoundIconButtonClicked" becomes "RoundIconClicked"; that resource must
                    // exist or FindResource throws.
                    string nazwaStylu = obj.GetLabel().Replace("Button", string.Empty);

                    // ikona
                    obj.GetControl().Style = this.FindResource(nazwaStylu) as Style;

                    // The day signals and news icons have extra round icons whose look is reset
                    // along with the menu button.
                    if (obj.GetControl().Name == "btnSygnalyDnia")
                    {
                        SygnalyDniaIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1100));
                        // ClearValue drops the local foreground assigned just above, so the
                        // foreground comes from the style set next.
                        SygnalyDniaIcon.ClearValue(Control.ForegroundProperty);
                        SygnalyDniaIcon.Style = this.FindResource("RoundWhiteButton") as Style;
                    }
                    else if (obj.GetControl().Name == (string)GetResourceText(1338))
                    {
                        AktualnosciIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1100));
                        AktualnosciIcon.ClearValue(Control.ForegroundProperty);
                        AktualnosciIcon.Style = this.FindResource("RoundWhiteButton") as Style;
                    }
                }

                // This runs once per remembered icon, so each change is laid out before the next.
                UpdateLayout();
            }
        }
        /// <summary>
        /// Przywraca style przycisków menu i grubość ramek ich kafelków.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetMenuButtons()
        {
            foreach (var iterAp in
            stackPanelMenu.Children)
            {
                //tło dla"kafelka" co by to nie wyglądało tak topornie
                Border border = iterAp as Border;

                // Children that are not Borders are skipped without change.
                if (border == null)
                { continue; }

                // zmieniam kolory menu
                string nazwaStylu = string.Empty;

                if (border.Child is Button)
                {
                    // ikona menu
                    var buttons1 = border.Child as Button;

                    // Only the news button gets the unclicked white style; every other button in
                    // the panel gets the clicked variant.
                    if (buttons1.Name == "btnAktualnosci")
                    {
                        nazwaStylu = "RoundWhiteButton";
                    }
                    else
                    {
                        nazwaStylu = "RoundWhiteButtonClicked";
                    }
                    buttons1.Style = this.FindResource(nazwaStylu) as Style;
                }
                // A Border whose child is not a Button still gets the edge thickness.
                border.BorderThickness = GetEdgeThickness();
            }

            UpdateLayout();

        }
        /// <summary>
        /// Czyści tło przycisków menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearMenuBackgrounds()
        {
            foreach (var element in
                 stackPanelMenu.Children)
            {
                // ikona Border
                var ramka = element as Border;
                if (ramka != null)
                {
                    // ikona w środku
                    var button = ramka.Child as Button;
                    // ClearValue removes only the local background, so the style or the inherited
                    // value shows again.
                    if (button != null)
                        button.ClearValue(Control.BackgroundProperty);
                }
            }
        }
        /// <summary>
        /// Ustawia domyślne tło zapamiętanych ikon menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyDefaultBackgrounds()
        {
            foreach (AdTypes.AdSlot item in GetRecentItems())
            {
                // ustawiam tło
                item.GetControl().Background = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1496));
            }
        }
        /// <summary>
        /// Metoda przylicza krawędź marginesu - margines okna NavigateAppBar
        /// na podstawie krawędzi ekranu, na której NavigateAppBar jest wyświetlany.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Thickness GetEdgeThickness()
        {
            Thickness? marginEdge = null;

            // The 2-unit line is drawn on the side facing away from the screen edge the bar is
            // docked to, e.g. Left gives (0,0,2,0). Any other value gives no border.
            switch (PolozenieMenu)
            {
                case AppBarEdge.Left:
                    marginEdge = new Thickness(0, 0, 2, 0);
                    break;
                case AppBarEdge.Top:
                    marginEdge = new Thickness(0, 0, 0, 2);
                    break;
                case AppBarEdge.Right:
                    marginEdge = new Thickness(2, 0, 0, 0);
                    break;
                case AppBarEdge.Bottom:
                    marginEdge = new Thickness(0, 2, 0, 0);
                    break;
                default:
                    marginEdge = new Thickness();
                    break;
            }
            return (Thickness)marginEdge;
        }
        #endregion
        #region Wewnętrzne zdarzenia okna
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę TERMINARZA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnScheduleButtonClick(object sender, RoutedEventArgs e)
        {

            // kontrolka na klikniecie none oknem
            Control control = sender as Control;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", control);
            // uaktualnienie zwartości okno GLOWNE:TERMINARZ
            OpenLoginModule(ModulyAplikacji.TERMINARZ);

        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę SYGNAŁÓW DNIA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDaySignalsClick(object sender, RoutedEventArgs e)
        {
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            // uaktualnienie zwartości okno GLOWNE:SYGNALY_DNIA
            OpenLoginModule(ModulyAplikacji.SYGNALY_DNIA);

            // Blinking is stopped only after the module has been asked to open.
            StopBlink(kontrolka);

            // If this module is the one shown and IsClosing is true, the icon takes the alternate
            // color and the style reset below is skipped.
            if (oknoZawartosc.Modul == ModulyAplikacji.SYGNALY_DNIA && IsClosing)
            {
                SygnalyDniaIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1118));
                return;
            }

            SygnalyDniaIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1100));

            // ikona na klikniecie musi zostać zawsze ustawiona
            SygnalyDniaIcon.ClearValue(Control.ForegroundProperty);
            SygnalyDniaIcon.Style = this.FindResource("RoundWhiteButton") as Style;
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę "Aktualności".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNewsClick(object sender, RoutedEventArgs e)
        {
            // The news field is restyled whatever the sender is, so this handler can also be
            // raised from other controls.
            Button kontrolka = btnAktualnosci;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            // uaktualnienie zwartości okno GLOWNE:AKTUALNOSCI
            OpenLoginModule(ModulyAplikacji.AKTUALNOSCI);

            // Blinking is stopped only after the module has been asked to open.
            StopBlink(kontrolka);

            // Same rule as for day signals: an open module with IsClosing set keeps the alternate
            // color and returns early.
            if (oknoZawartosc.Modul == ModulyAplikacji.AKTUALNOSCI && IsClosing)
            {
                AktualnosciIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1118));
                return;
            }

            AktualnosciIcon.Foreground = (SolidColorBrush)new BrushConverter().ConvertFrom(GetResourceText(1100));

            // ikona na klikniecie musi zostać zawsze ustawiona
            AktualnosciIcon.ClearValue(Control.ForegroundProperty);
            AktualnosciIcon.Style = this.FindResource("RoundWhiteButton") as Style;
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę MENU - NARZĘDZIA Aplikacji.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToolsClick(object sender, RoutedEventArgs e)
        {
            // kontrolka na klikniecie none oknem
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            // Tools, user zone, offer and subscription all mark their icon first and then open
            // their module; the order keeps the icon state set before the module content changes.
            OpenLoginModule(ModulyAplikacji.NARZEDZIA);
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę MENU - STREFA UŻYTKOWNIKA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUserZoneClick(object sender, RoutedEventArgs e)
        {
            // kontrolka na klikniecie none oknem
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            OpenLoginModule(ModulyAplikacji.STREFA_UZYTKOWNIKA);
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w przycisk forum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDefaultButtonClick(object sender, RoutedEventArgs e)
        {
            // The forum button opens its tab without changing any menu icon style.
            OpenForumTab();
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę OFERTA DLA CIEBIE Aplikacji.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOfferClick(object sender, RoutedEventArgs e)
        {

            // kontrolka na klikniecie none oknem
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            OpenLoginModule(ModulyAplikacji.OFERTA_DLA_CIEBIE);
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę MENU - PRENUMERATA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSubscriptionClick(object sender, RoutedEventArgs e)
        {
            // kontrolka na klikniecie none oknem
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            OpenLoginModule(ModulyAplikacji.PRENUMERATA);
        }
        /// <summary>
        /// Metoda zostaje uruchomiona - po kliknięciu w ikonę MENU - SKLEP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShopClick(object sender, RoutedEventArgs e)
        {
            // The shop first closes the current content window, before any icon is restyled.
            OknoZawartoscZamknij();

            // kontrolka na klikniecie none oknem
            Button kontrolka = sender as Button;

            // ikona na klikniecie musi zostać zawsze zmieniona
            ApplyMenuStyle("RoundIconButtonClicked", kontrolka);

            // The list now holds the shop button, so this call gives it back its unclicked style
            // right after it was marked as clicked.
            RefreshMenuIcons();

            OpenLoginModule(ModulyAplikacji.SKLEP);
        }
        #endregion

    }
}
