/*
 * A WPF list control that shows calendar events for a chosen day, hides events whose kind is not
 * accepted, and reports clicked links to its owner. The constructor creates an EventsListInfo and
 * makes it the DataContext. DaySetUp passes the day to it and then recomputes which panels show.
 * The collection view filter keeps only Event items whose kind is in AcceptableEventKinds. Each
 * binding target update re-runs the visibility check.
 */
using System;
using System.Linq;
using AsystentBazaDanych.Enums;
using AsystentKalendarz.Entities;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using AsystentBazaDanych.Entities.Terminarz;
using AsystentKalendarz.Events;
using System.Windows.Input;
using ClassExtensionProject;

namespace AsystentKalendarz.Views
{
    public partial class ExternalEventsList : UserControl, INotifyPropertyChanged
    {
        private EventsListInfo eventsListInfo;

        public event EventHandler<OpenLinkEventArgs> OpenLinkEvent;
        /// <summary>
        /// Reads and writes pass straight through to the current EventsListInfo, so the filter
        /// always checks that object's collection.
        /// </summary>
        public ObservableCollection<EventKind> AcceptableEventKinds
        {
            get { return EventsListInfo.AcceptableEventKinds; }
            set { EventsListInfo.AcceptableEventKinds = value; }
        }

        public ItemsControl SelectedDayItemsControl
        {
            get { return selectedDayItemsControl; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public EventsListInfo EventsListInfo
        {
            get { return eventsListInfo; }
            // Setting DataContext here makes every binding follow the new EventsListInfo at the
            // same time as listeners are notified.
            private set
            {
                eventsListInfo = value;
                this.DataContext = value;
                OnPropertyChanged(MembersOf<ExternalEventsList>.GetName(x => x.EventsListInfo));
            }
        }

        public ExternalEventsList()
        {
            InitializeComponent();
            EventsListInfo = new EventsListInfo();
        }

        public void DaySetUp(DayInfo dayInfo)
        {
            // In the designer no data is loaded, but the visibility check still runs on the empty
            // lists.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                eventsListInfo.DaySetUp(dayInfo);
            }
            SetVisibilities();
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            var _event = e.Item as Event;
            // Items that are not Event objects are never shown.
            if (_event == null)
            {
                e.Accepted = false;
                return;
            }
            if (AcceptableEventKinds.Contains(_event.EventKind))
                e.Accepted = true;
            else
                e.Accepted = false;
        }

        private void ItemsControl_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            SetVisibilities();
        }

        private void SetVisibilities()
        {
            // The nearest-day panel shows only when the selected day has no items and the nearest
            // day has some. For example, 0 and 3 make it visible, while 2 and 3, or 0 and 0,
            // collapse it.
            if (selectedDayItemsControl.Items.Count != 0
                || nearestDayItemsControl.Items.Count <= 0)
                nearestDayItemsPanel.Visibility = Visibility.Collapsed;
            else
                nearestDayItemsPanel.Visibility = Visibility.Visible;
        }

        private void ItemControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
                return;
            var senderItem = sender as FrameworkElement;
            if (senderItem == null)
                return;
            var _event = senderItem.DataContext as Event;
            // Events without a link are ignored, so owners only ever receive non-null links.
            if (_event == null || _event.Link == null)
                return;
            if (OpenLinkEvent != null)
                this.OpenLinkEvent(this, new OpenLinkEventArgs(_event.Link));
        }

        private void ItemsControl_RequestBringIntoView(object sender, System.Windows.RequestBringIntoViewEventArgs e)
        {
            // Marking the request handled stops it bubbling up, so an enclosing scroll viewer does
            // not jump to the clicked item.
            e.Handled = true;
        }
    }
}
