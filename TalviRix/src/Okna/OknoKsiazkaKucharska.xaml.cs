/*
 * Shows a window listing recipe entries from the database, filtered by recipe type and ordered by
 * the sort combo box, with a delete confirmation when an entry is clicked. Window_Loaded fills the
 * type list first. Selecting a type then triggers the first load through
 * ComboBoxTypy_SelectionChanged. Three pieces of state tie the handlers together:
 * rodzajAktualnegoTypuPrzepisow (the last loaded type), firstRun (skips one sort event) and X/Y
 * (the last pointer position, used to close the window on a click outside it).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using TalviRix.Kontrolki;
using NHibernate.Linq;
using TalviRix.Narzedziowe;

namespace TalviRix.Okna
{
    /// <summary>
    /// Interaction logic for OknoKsiazkaKucharska.xaml
    /// </summary>
    public partial class OknoKsiazkaKucharska : Window
    {
        /// <summary>
        /// Last pointer position relative to the window, written by Grid_MouseMove and read by
        /// Window_MouseDown.
        /// </summary>
        private double X;
        private double Y;

        public OknoKsiazkaKucharska()
        {
            firstRun = true;
            InitializeComponent();
            
        }

        /// <summary>
        /// Closes when the last recorded position lies outside the window. In a window 300 wide, X
        /// = -5 or X = 310 closes it, while X = 10 does not.
        /// </summary>
        private void Window_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (X < 0 || X > this.Width || Y < 0 || Y > this.Height)
                Close();
        }

        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point position = e.GetPosition(this);
            X = position.X;
            Y = position.Y; 
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Subtree capture keeps mouse events coming to this window while the pointer is
            // outside it, which is how X and Y can fall below zero or past Width and Height.
            Mouse.Capture(this, CaptureMode.SubTree);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The type list must exist before the sort index is set, because the sort handler
            // reads rodzajAktualnegoTypuPrzepisow.
            DodajAnulujPrzepis();
            this.ComboBoxSortowanie.SelectedIndex = 0;
        }

        private void ImageZamknij_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Close();
        }

        private void DodajAnulujPrzepis()
        {
            AsystentBazaDanych.NHibernateSessionManager.Instance.Initialize();

            using (var session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession())
            {
                // Extra entry with id 0 that stands for all types. Its id is what later reaches
                // PobierzPrzepisy as idTypu.
                var wszystkie = new AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow() { RTP_DataModyfikacji = DateTime.Now, RTP_Nazwa = "Wszystkie", RTP_Nazwa_LPoj = "Wszystkie", RTP_Id = 0 };

                // Combines the types from the database with the extra entry, ordered by RTP_Id.
                var items = EnumerableExt.Concat(session.Query<AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow>()
                    .Select(x => x), wszystkie).OrderBy(x => x.RTP_Id);

                ComboBoxTypy.ItemsSource = items;
                ComboBoxTypy.DisplayMemberPath = "RTP_Nazwa";
                ComboBoxTypy.SelectedValuePath = "RTP_Nazwa";

                // Setting SelectedItem raises SelectionChanged while the field below is still
                // null, so the handler sees a new item and loads type 0 with sort 0.
                ComboBoxTypy.SelectedItem = wszystkie;
                rodzajAktualnegoTypuPrzepisow = wszystkie;
            }
        }

        private void PobierzPrzepisy(int idTypu, int kolumnaSortowania)
        {
            List<AsystentBazaDanych.Entities.PoGodzinach.RSS_Pozycje> pozycje = AsystentBazaDanych.Entities.PoGodzinach.RSS_Pozycje.PobierzWszystkiePozycjeZBazy(idTypu, kolumnaSortowania);

            StackPanelPozycje.Children.Clear();

            // A null or empty result shows the BrakPrzepisow placeholder instead of entries.
            if (pozycje != null && pozycje.Any())
            {
                foreach (AsystentBazaDanych.Entities.PoGodzinach.RSS_Pozycje item in pozycje)
                {
                    KsiazkaKucharskaPozycja pozycja = new KsiazkaKucharskaPozycja();
                    pozycja.Pozycja = item;
                    // Every entry shares one handler, which finds its record through sender.
                    pozycja.OnMouseUp += new EventHandler(pozycja_MouseUp);
                    StackPanelPozycje.Children.Add(pozycja);
                }
            }
            else
            {
                BrakPrzepisow brakPrzepisow = new BrakPrzepisow();
                StackPanelPozycje.Children.Add(brakPrzepisow);
            }
        }

        void pozycja_MouseUp(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes.
                if (MyInfoDialog.MyPytanie.Pokaz("Czy chcesz usunąć gotowaliznę?", true) == System.Windows.Forms.DialogResult.Yes)
                {
                    bool Result;

                    TalviRix.Kontrolki.KsiazkaKucharskaPozycja obj = sender as TalviRix.Kontrolki.KsiazkaKucharskaPozycja;
                    if (obj != null && obj.Pozycja != null)
                    {
                        try
                        {
                            AsystentBazaDanych.Entities.PoGodzinach.RSS_Pozycje.UsunPozycjeZBazy(obj.Pozycja.Id);
                            Result = true;
                        }
                        catch (Exception ex)
                        {
                            MyInfoDialog.MyError.Pokaz("Wystąpił poważny błąd!!!", ex.Message, "Powożny problem udowodniony", true);
                            Result = false;
                        }

                        // The list is reloaded only when the delete did not throw. It reuses the
                        // current type and sort index so the view keeps its filter.
                        if (Result)
                        {
                            int TypId = ((AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow)ComboBoxTypy.SelectedItem).RTP_Id;
                            int Sortowanie = this.ComboBoxSortowanie.SelectedIndex;

                            PobierzPrzepisy(TypId, Sortowanie);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
               MyInfoDialog.MyError.Pokaz("Wystąpił poważny błąd!!!", ex.Message, "Powożny problem udowodniony", true);
            }
        }

        private AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow rodzajAktualnegoTypuPrzepisow;
        
        /// <summary>
        /// Loads entries only when a non-null item differs from the last loaded type, then records
        /// it as the current type.
        /// </summary>
        private void ComboBoxTypy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int idTypuPrzepisu = 0;

            if (!this.ComboBoxTypy.HasItems)
            {
                return;
            }

            // This is a reference comparison, so selecting the same entry object again returns
            // without reloading.
            if (rodzajAktualnegoTypuPrzepisow != (AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow)this.ComboBoxTypy.SelectedItem)
            {
                if (this.ComboBoxTypy.SelectedItem != null)
                {
                    idTypuPrzepisu = ((AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow)this.ComboBoxTypy.SelectedItem).RTP_Id;
                }
                else
                {
                    return;
                }

            }
            else
            {
                return;
            }

            PobierzPrzepisy(idTypuPrzepisu, 0);
            rodzajAktualnegoTypuPrzepisow = (AsystentBazaDanych.Entities.PoGodzinach.RSS_Typy_Przepisow)this.ComboBoxTypy.SelectedItem;
        }

        /// <summary>
        /// Set in the constructor so that the first sort change, raised by Window_Loaded, is
        /// ignored.
        /// </summary>
        bool firstRun;

        private void ComboBoxSortowanie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list is already loaded with sort 0 by the type selection, so the first event
            // from setting index 0 would only repeat that load.
            if (firstRun)
            {
                firstRun = false;
                return;
            }
            // Reloads the last loaded type, passing the selected sort index as the sort column.
            PobierzPrzepisy(rodzajAktualnegoTypuPrzepisow.RTP_Id, ComboBoxSortowanie.SelectedIndex);
        }
    }
}
