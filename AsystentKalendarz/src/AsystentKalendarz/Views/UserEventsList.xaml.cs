using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

using AsystentBazaDanych.Entities.Terminarz;
using AsystentKalendarz.Entities;
using ClassExtensionProject;
using AsystentBazaDanych.Enums;
using AsystentKalendarz.Enums;
using EventOperations;

namespace AsystentKalendarz.Views
{
	/// <summary>
	/// Interaction logic for UserEventsList.xaml
	/// </summary>
	/// <remarks>
	/// Display simply list of the items.
	/// </remarks>
	public partial class UserEventsList : UserControl, INotifyPropertyChanged
	{
		#region Properties

		/// <summary>
		/// Flag values is true when editing list is enabled.
		/// </summary>
		public bool EnableEditing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return enableEditing; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// An unchanged value returns early, so no change notification fires.
				if (enableEditing == value) return;
				enableEditing = value;
				OnPropertyChanged(MembersOf<UserEventsList>.GetName(v => v.EnableEditing));
			}
		}

		private bool enableEditing;

		/// <summary>
		/// Flag determines if user control inform on this if new events occured
		/// for day in this list.
		/// </summary>
		/// <remarks>
		/// Value of the flag should be set in xaml markup.
		/// </remarks>
		public bool InformAboutNewEvents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return informAboutNewEvents; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (informAboutNewEvents == value) return;
				informAboutNewEvents = value;
				OnPropertyChanged(MembersOf<UserEventsList>.GetName(v => v.InformAboutNewEvents));
			}
		}

		private bool informAboutNewEvents = false;

		/// <summary>
		/// Collection with kinds of the events that are acceptable to display.
		/// </summary>
		public ObservableCollection<EventKind> AcceptableEventKinds
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return EventsListInfo.AcceptableEventKinds; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { EventsListInfo.AcceptableEventKinds = value; }
		}

		/// <summary>
		/// <see cref="ItemsControl"/> for displaying events.
		/// </summary>
		public ItemsControl SelectedDayItemsControl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return selectedDayItemsControl; }
		}

		#region INotifyPropertyChanged and PropertyChanged

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		public EventsListInfo EventsListInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return eventDisplaySource; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Setting this also replaces the control's DataContext, so bindings follow the new
				// instance. The assignment is not compared with the old value, so the change
				// notification always fires.
				eventDisplaySource = value;
				DataContext = value;
				OnPropertyChanged(MembersOf<UserEventsList>.GetName(v => v.EventsListInfo));
			}
		}

		private EventsListInfo eventDisplaySource;

		#endregion

		#region Constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UserEventsList()
		{
			InitializeComponent();
			// A new EventsListInfo is created after InitializeComponent, so its DataContext
			// replaces anything set from markup. User events are then accepted by default.
			EventsListInfo = new EventsListInfo();
			EventsListInfo.AcceptableEventKinds.Add(EventKind.USER);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Forwards the day to EventsListInfo, except in the XAML designer, where no data session
		/// should be touched and the call returns at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DaySetUp(DayInfo dayInfo)
		{
			if (DesignerProperties.GetIsInDesignMode(this)) return;
			EventsListInfo.DaySetUp(dayInfo);
		}

		#endregion

		#region Event methods handling

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void eventFilter(object sender, FilterEventArgs e)
		{
			// The same handler filters both views. Anything that is not an Event, including null,
			// is rejected, so stray items never reach a template that binds event fields.
			Event _event = e.Item as Event;
			if (_event == null)
			{
				e.Accepted = false;
				return;
			}
			// An event is shown only when its kind is in AcceptableEventKinds. An empty collection
			// hides every event.
			if (AcceptableEventKinds.Contains(_event.EventKind))
				e.Accepted = true;
			else e.Accepted = false;
		}

		///<summary>Event handlers for click of image for editing event is kept here.</summary>
		///<param name="sender">Core of mouse handler implementation.</param>
		///<param name="e">Core of mouse handler implementation.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void eventEditHandler(object sender, MouseButtonEventArgs e)
		{
			// The event is marked handled before anything else, so a click on an image does not
			// also bubble up to the enclosing elements.
			e.Handled = true;
			procEvent(sender, EditOperations.EDTIT);
		}

		///<summary>Event handlers for click of image for deleting event is kept here.</summary>
		///<param name="sender">Core of mouse handler implementation.</param>
		///<param name="e">Core of mouse handler implementation.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void eventRemoveHandler(object sender, MouseButtonEventArgs e)
		{
			e.Handled = true;
			procEvent(sender, EditOperations.REMOVE);
		}

		///<summary>Implements core of mouse handlers for images for editing and deleting event.</summary>
		///<param name="sender">Core of mouse handler implementation.</param>
		///<param name="operation">Operation to perform on the event.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void procEvent(object sender, EditOperations operation)
		{
			// Clicks are ignored while editing is off. Both handlers are always wired in the
			// template, so this flag is the only gate.
			if (!EnableEditing) return;

			FrameworkElement element = sender as FrameworkElement;
			if (element == null) return;
			// The clicked element takes its Event from the DataContext inherited from the item
			// template. Elements without one are ignored.
			Event _event = element.DataContext as Event;
			if (_event == null) return;

			StatusOperacji.Status status;
			if (operation == EditOperations.EDTIT)
				status = EventService.GetInstance().Select(_event, Window.GetWindow(this), AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession());
			else if (operation == EditOperations.REMOVE)
				status = EventService.GetInstance().DeleteEvent(_event, AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession());
			else return;

			// On failure the user sees the operation-specific title with the service message.
			// Success needs no further action here.
			if (!status.Success)
			{
				MyInfoDialog.MyError.Pokaz(operation == EditOperations.EDTIT ? AsystentBazaDanych.Texts.Event.ErrorEditingEvent : AsystentBazaDanych.Texts.Event.ErrorDeletingEvent, status.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
				return;
			}
		}
		#endregion
    }
}
