/*
 * A WPF user control that shows one news item at a time, filling its title and teaser text from a
 * list given by the caller. Next and previous clicks move a shared index through that list with
 * wraparound and redraw the text. Clicking the teaser opens the current item's link, while
 * clicking the grid brings up the main window on its news module.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Okna;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla klasy NewsAlert.xaml
    /// </summary>
    public partial class NewsAlert : UserControl
    {
        /// <summary>
        /// Index of the shown item in _newsList; the list must hold at least one item, since the
        /// display indexes it directly.
        /// </summary>
        private int _i;
        private readonly List<News> _newsList;
        private OknoGlowne _window;

        private NotifyWindow _notifyWindow;

        public NotifyWindow NotifyWindow
        {
            get { return _notifyWindow; }
            set { _notifyWindow = value; }
        }

        public NewsAlert(List<News> listNews, OknoGlowne window)
        {
            InitializeComponent();
            _newsList = listNews;
            _window = window;

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Each load starts again from the first item.
            _i = 0;
            WywolajMetodyZmieniajaceDaneWPochodnychFormatkach();
        }



        private void WywolajMetodyZmieniajaceDaneWPochodnychFormatkach()
        {

            Title.Text = _newsList[_i].Title;
            Teaser.Text = _newsList[_i].Teaser;

        }

        private void NewsTextTeaser_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Logowanie.Logowanie.OtworzStrone(Convert.ToString(_newsList[_i].Link), _window.GetIsInitialized());
        }

        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A hidden main window is shown first, so the module opens in a visible window.
            if (_window.Visibility == Visibility.Hidden)
            {
                _window.OpenWindow();
            }

            _window.OpenModuleFromButton(_window.btnAktualnosci, ModulyAplikacji.AKTUALNOSCI);
        }


        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _i++;

            // Indexes wrap over the list: stepping forward from the last item returns to 0.
            if (_i > _newsList.Count - 1)
            {
                _i = 0;
            }

            WywolajMetodyZmieniajaceDaneWPochodnychFormatkach();

        }

        private void TextBlock_MouseDownPrev(object sender, MouseButtonEventArgs e)
        {
            // With three items, stepping back from 0 gives -1, which becomes 2.
            _i--;

            // Stepping back from 0 goes to the last item.
            if (_i < 0)
            {
                _i = _newsList.Count - 1;
            }

            WywolajMetodyZmieniajaceDaneWPochodnychFormatkach();

        }
    }
}
