/*
 * A WPF user control that holds a tab control for the leisure module and reacts when its tab
 * changes. When the selection changes, a tab name stored earlier through the setter is applied
 * once and then cleared. The selected tab is then mapped back to its name constant and reported to
 * the main window's recent-tabs list. Finally the tab headers are recoloured so that the selected
 * one stands out. The remaining members store values that other code reads in bulk for scaling,
 * open the forum address, and return keyboard focus to the tabs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Diagnostics;
using ASYSTENTUstawienia;
using TalviRix.Klasy;
using TalviRix.Enums;
using TalviRix.Okna;

namespace TalviRix.Kontrolki
{
    public partial class PoGodzinach : UserControl
    {
        #region Własności klasy Po Godzinach

        /// <summary>
        /// Przypisany moduł aplikacji - Poza godzinami
        /// </summary>
        internal ModulyAplikacji Modul { get; set; }

        /// <summary>
        /// Holds a tab name to restore on the next selection change; it is cleared after a single
        /// use in Zakladka_SelectionChanged.
        /// </summary>
        string aktualnaNazwaZakladki;

        /// <summary>
        /// Aktualna nazwa otwartej zakładki; Zmienne przechowywana w momencie wejścia na zakładkę.
        /// </summary>
        internal string GetSelectedTabName()
        {
            return aktualnaNazwaZakladki;
        }

        internal void SetSelectedTabName(string value)
        {
            aktualnaNazwaZakladki = value;
        }

        /// <summary>
        /// Referencja do aktualnego okna zawartości w którym umieszczona jest kontrola Po Godzinach
        /// </summary>
        public OknoZawartosc OknoZawartosc { get; set; }

        /// <summary>
        /// Specjalna właściwość która jest używana w celu uproszczenia hurtowego pobierania wartości szerokości okna wszystkich zakładek - skalowanie
        /// </summary>
        /// <returns></returns>
        internal new double Width
        {
            // Because of `new`, this hides FrameworkElement.Width, so a value set through a
            // PoGodzinach reference goes to its own backing field and does not change the laid-out
            // width.
            get;
            set;
        }

        double wysokoscKontrolki;

        /// <summary>
        ///  Specjalna właściwość która jest używana w celu uproszczenia hurtowego pobierania wartości wysokości okna wszystkich zakładek - skalowanie
        /// </summary>
        /// <returns></returns>
        internal double GetHeight()
        {
            return wysokoscKontrolki;
        }

        internal void SetHeight(double value)
        {
            wysokoscKontrolki = value;
        }


        string nazwaOkna;

        internal string GetWindowName()
        {
            return nazwaOkna;
        }

        internal void SetWindowName(string value)
        {
            nazwaOkna = value;
        }
        #endregion

        #region Inicjalizacja kontrolki "PO Godzinach"
        /// <summary>
        /// Konstruktor kontrolki z zakładkami: Kulinaria, Dom i ogród, Turystyka, Radio, Wyślij życzenia
        /// </summary>
        public PoGodzinach()
        {
            InitializeComponent();
        }
        #endregion

        #region Zdarzenia kontrolki "Po Godzinach"
        /// <summary>
        /// Metoda wywołana w momencie zmiany zakładki w kontrolce Po Godzinach
        /// </summary>
        private void Zakladka_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string nazwaObecnejZakladki = string.Empty;

            #region Interpretowanie ostatniego ustawienia zakładki i przypisywanie do selectedItem

            if (string.IsNullOrEmpty(GetSelectedTabName()))
            {
                // The default is only a starting value and does not change the selection; the
                // lookup below overwrites it whenever the selected item matches one of the five
                // tabs.
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachWyslijZyczenia;
            }
            else
            {
                nazwaObecnejZakladki = GetSelectedTabName();

                // An unrecognised stored name falls through every branch, which leaves the current
                // selection as it is.
                if (nazwaObecnejZakladki == ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachKulinaria)
                {
                    Zakladki.SelectedItem = tabItemKulinaria; //Wybór ostatniej używanej zakładki
                }
                else if (nazwaObecnejZakladki == ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachTurystyka)
                {
                    Zakladki.SelectedItem = tabItemTurystyka;
                }
                else if (nazwaObecnejZakladki == ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachDomIOgrod)
                {
                    Zakladki.SelectedItem = tabItemDomIOgrod;
                }
                else if (nazwaObecnejZakladki == ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachRadio)
                {
                    Zakladki.SelectedItem = tabItemRadio;
                }
                else if (nazwaObecnejZakladki == ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachWyslijZyczenia)
                {
                    Zakladki.SelectedItem = tabItemWyslijZyczenia;

                }
            }

            #endregion

            // Clearing here makes the stored name apply to one selection change only, so later
            // user clicks are not forced back to it.
            SetSelectedTabName(string.Empty);
            // Whatever is selected after the restore step, stored or user-chosen, decides the name
            // that is reported.
            TabItem zakladkaObecna = Zakladki.SelectedItem as TabItem;

            if (zakladkaObecna.Name == tabItemKulinaria.Name)
            {
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachKulinaria;
            }
            else if (zakladkaObecna.Name == tabItemTurystyka.Name)
            {
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachTurystyka;
            }
            else if (zakladkaObecna.Name == tabItemDomIOgrod.Name)
            {
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachDomIOgrod;
            }
            else if (zakladkaObecna.Name == tabItemRadio.Name)
            {
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachRadio;
            }
            else if (zakladkaObecna.Name == tabItemWyslijZyczenia.Name)
            {
                nazwaObecnejZakladki = ZakladkiPoGodzinachNazwy.zakladkaPoGodzinachWyslijZyczenia;
            }

            // OknoZawartosc and its main window must be assigned before the first selection
            // change, because this line dereferences both.
            OknoZawartosc.OknoGlowne.UpdateRecentTabs(nazwaObecnejZakladki, ModulyAplikacji.PO_GODZINACH);

            #region Podświetlanie zakładki we wnętrzu
            // The recent-tabs update above has already run, so a sender that is not a TabControl
            // only skips the recolouring.
            TabControl zakladki = sender as TabControl;

            if (zakladki == null)
            {
                return;
            }

            foreach (TabItem item in zakladki.Items)
            {
                // Only headers built as a StackPanel are recoloured; any other header type keeps
                // its colour.
                StackPanel panel = item.Header as StackPanel;

                if (panel == null)
                {
                    continue;
                }

                if (item.IsSelected)
                {
                    // The inherited TextBlock.Foreground property is set on the panel, so every
                    // TextBlock inside the header takes the colour. For example, with Radio
                    // selected, the Radio header turns black and the other four headers turn
                    // white.
                    TextBlock.SetForeground(panel, new SolidColorBrush(Colors.Black));
                }
                else
                {
                    TextBlock.SetForeground(panel, new SolidColorBrush(Colors.White));
                }
            }

            #endregion
        }


        /// <summary>
        /// Zdarzenie otwierające adres forum w przeglądarce
        /// </summary>
        private void btnKulinaria_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Process.Start with an address hands it to the shell, which normally opens it in the
            // default browser.
            System.Diagnostics.Process.Start(Adresy.AdresForum.adres);
        }
        #endregion

        private void lblOpis_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Clicking the description label moves keyboard focus back to the tab control.
            Zakladki.Focus();
        }
    }
}
