using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AsystentBazaDanych.Enums;
using AsystentKalendarz.Entities;
using AsystentKalendarz.Events;
using AsystentKalendarz.Helpers;
using AsystentKalendarz.Interfaces;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentTabControl.Converters;

namespace AsystentKalendarz.Views
{
    /// <summary>
    /// Interaction logic for ExternalEventsView.xaml
    /// </summary>
    public partial class ExternalEventsView : UserControl
    {
        /// <summary>
        /// Rodzaj zdarzenia strony umieszczającej kontrolkę
        /// </summary>
        public event EventHandler<OpenLinkEventArgs> OpenLinkEvent;

        //IEventsTabIsChangingSupplier -> jest używany w oknie dodającym zadnia, żeby móc reagować na zmianę wyboru tabu w tej kontrolce
        //Związane jest to z ifologia kontrolki i jej tabów - jeden tab odnosi się do zadań budżetu, a drugi do "ogólnych" zdarzeń
        //W tym miejscu nie jest implementowana interfejs, implementację (EventsTabSupplier) ustawia konstruktor
        private IEventsTabIsChangingSupplier _eventsTabIsChangingSupplier;

        public ExternalEventsView()
        {
            InitializeComponent();
            generalEventsList.AcceptableEventKinds.Add(EventKind.EXTERNAL_GENERAL);
            budgetEventsList.AcceptableEventKinds.Add(EventKind.EXTERNAL_BUDGET);
            _eventsTabIsChangingSupplier = EventsTabSupplier.Instance;
        }

        /// <summary>
        /// Ustawienia
        /// </summary>
        /// <param name="dayInfo">Dzień</param>
        public void DaySetUp(DayInfo dayInfo)
        {
            // Both lists get the same day whether or not their tab is visible, so showing a tab
            // later does not require reloading.
            generalEventsList.DaySetUp(dayInfo);
            budgetEventsList.DaySetUp(dayInfo);
        }

        /// <summary>
        /// Konfiguracja
        /// </summary>
        /// <param name="configuration">Konfiguracja</param>
        public void Configure(KonfiguracjaTerminarza configuration)
        {
            // With no configuration, visibility, templates and selection stay as declared in XAML.
            if (configuration == null)
                return;

            generalEventsTab.Visibility = configuration.GeneralEventsTabVisibility;

            budgetEventsTab.Visibility = configuration.BudgetEventsTabVisibility;

            // Counts visible tabs. With two tabs and one hidden, width ends as 1; with both
            // visible it stays 2.
            var width = eventsTabControl.Items.Count;

            foreach (object tab in eventsTabControl.Items)
            {
                if (((TabItem)tab).Visibility != Visibility.Visible)
                    width--;
            }

            var converter = new TabItemTemplateConverter();

            var genaralEventsControlTemplate = generalEventsTab.TryFindResource("GeneralEventsControlTemplate") as ControlTemplate;
            var budgetEventsControlTemplate = generalEventsTab.TryFindResource("BudgetEventsControlTemplate") as ControlTemplate;

            // Templates and header layout are applied only when both resources are found;
            // otherwise the tabs keep their XAML look, but visibility and default selection still
            // apply.
            if (genaralEventsControlTemplate != null && budgetEventsControlTemplate != null)
            {
                var parameters = new object[] { eventsTabControl, genaralEventsControlTemplate, budgetEventsControlTemplate };

                //Jako że domyślny tab wybierany jest w konfiguracji, to tylko raz przeprowadzamy konfigurację rozmiaru przycisków dla
                //odpowiedniego stanu przycisku (czy jest wybrany czy nie), bo ustawienia rozmiaru mają odpowiednio wpłynąć na nieaktywne przyciski
                foreach (object tab in eventsTabControl.Items)
                {
                    var tabData = tab as TabItem;
                    if (tabData.Visibility != Visibility.Visible)
                        continue;

                    // When only one tab is visible it is selected here, so the control never opens
                    // on a hidden tab even if the configured default names the hidden one.
                    if (width == 1)
                        tabData.IsSelected = true;

                    tabData.Template = (ControlTemplate)converter.Convert(parameters, typeof(TabItem), null, System.Globalization.CultureInfo.CurrentUICulture);
                    // width > 1 means both tabs are visible, so headers stack vertically; a single
                    // visible tab gets a horizontal header across the full width.
                    SetUpSizeForTabHeader(tabData, width > 1);
                }
            }

            // Runs after the layout loop, so a visible configured default replaces the selection
            // made there. A hidden default is ignored and the current selection stays.
            if (configuration.DefaultScheduleTab == EventKind.EXTERNAL_BUDGET)
            {
                if (budgetEventsTab.Visibility == Visibility.Visible)
                    budgetEventsTab.IsSelected = true;
            }
            else if (configuration.DefaultScheduleTab == EventKind.EXTERNAL_GENERAL)
            {
                if (generalEventsTab.Visibility == Visibility.Visible)
                    generalEventsTab.IsSelected = true;
            }
        }

        /// <summary>
        /// Ustawienie kształtu przycisku - jeżeli jest widoczny jeden tab (zdarzenia ogólne), to przyciski powinny rozciągać się "na całą szerokość kontrolki"
        /// Natomiast jeżeli oba taby są widoczne, to przycisk powinien zmienić się w prostokąt rozłożony pionowo,
        /// ma to odzwierciedlać także nieaktywne przyciski
        /// </summary>
        /// <param name="tab">Tab</param>
        /// <param name="isVisible">Czy widoczne</param>
        private void SetUpSizeForTabHeader(TabItem tab, bool isVisible)
        {
            // Headers that are not a StackPanel keep their layout unchanged.
            StackPanel header = tab.Header as StackPanel;
            if (header != null)
            {
                foreach (var item in LogicalTreeHelper.GetChildren(header))
                {
                    StackPanel panel = item as StackPanel;
                    if (panel != null)
                    {
                        // A single visible tab keeps inner panels horizontal, and continue skips
                        // the vertical setting below.
                        if (!isVisible)
                        {
                            panel.Orientation = Orientation.Horizontal;
                            continue;
                        }

                        panel.Orientation = Orientation.Vertical;
                    }
                }
            }
        }

        //Zmiana koloru tekstu w celu uniknięcia problemów ze zmianą tłą przycisku i nie-widocznym tekstem z powodu nie-zmieny koloru tekstu

        /// <summary>
        /// Progrramowe zmienienie koloru tekstu nagłówka. Ta metoda jest stworzona, żeby uniknąć problemów
        /// ze zmianą tłą przycisku i nie-widocznym tekstem spowodowanym brakiem zmiaany koloru tekstu
        /// </summary>
        /// <param name="sender">Obiekt wysyłający</param>
        /// <param name="e">Zdarzenie związane ze zmianą wybranego taba</param>
        private void Schedule_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tabControl = sender as TabControl;
            if (tabControl != null)
            {
                foreach (var tab in tabControl.Items)
                {
                    TabItem tabData = tab as TabItem;
                    var header = tabData.Header as StackPanel;
                    if (header == null)
                        continue;

                    if (tabData.IsSelected)
                    {
                        // The attached TextBlock.Foreground is set on the header panel so every
                        // text inside inherits it. A new brush is made on each change.
                        TextBlock.SetForeground(header, new SolidColorBrush(Colors.Black)); //Zmiana na czarny, bo przy zmianie tła przycisku na biały, sprawdzany jest tło przycuisku - jest czarny, wiec nie wykryłby definicji stylu z wartością OnSelceted (jest zdefiniowana na biało!)
                    }
                    else
                    {
                        TextBlock.SetForeground(header, new SolidColorBrush(Colors.White));
                    }
                }
            }

            // Runs after the colours are updated and reports both flags, so the receiver sees
            // which tab is now selected. Nothing is reported while no supplier is set.
            if (_eventsTabIsChangingSupplier != null)
                _eventsTabIsChangingSupplier.SelectdTabHasChanged(generalEventsTab.IsSelected, budgetEventsTab.IsSelected);
        }

        /// <summary>
        /// Przekazywanie zdarzenia wygenerowanego w kontrolce
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EventsList_OpenLinkEvent(object sender, OpenLinkEventArgs e)
        {
            // Passes the request on with this view as sender, so the hosting window does not
            // depend on which list raised it.
            if (OpenLinkEvent != null)
                OpenLinkEvent(this, e);
        }
    }
}
