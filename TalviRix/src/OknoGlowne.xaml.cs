/*
 * Holds the main window's state in one part of the partial class: notifying properties for the
 * subscription name, the open module and the menu edge, cached response objects and notify
 * windows, timers, and flags for ads, forum and podcast. The three notifying properties have
 * private setters, so only this class changes them, and they raise a change notice only when the
 * value actually differs. The other public properties and fields are plain pass-throughs, so other
 * code can read or replace them without any notice being raised. Two timer kinds are kept:
 * DispatcherTimer ticks run on the UI thread, while System.Threading.Timer callbacks run on the
 * thread pool.
 */
#region Pliki using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using AsystentKalendarz.Helpers;
using AsystentKonfiguracjaProgramu;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Kontrolki;
using TalviRix.Okna;
using System.Threading;
using System.Windows.Media.Animation;
using TalviRix.Enums;
using System.ServiceModel;
using ConfigurableProxy;
using TalviRix.NordazoAsystentSerwisReference;
using System.Windows.Forms;
using CefSharp.Wpf;
using TalviRix.Klasy;
using Nordazo.Szyfrowanie;
using Newtonsoft.Json;
using System.Net.Http;
using AdTypes;
using CefSharp;
using ClassExtensionProject;
#endregion Pliki using

#nullable enable

namespace TalviRix
{
	#region class OknoGlowne
	public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
	{
		#region Zmienne
		/// <summary>
		/// Declared non-nullable but starts as null through default!, so it must be assigned before
		/// first use or a NullReferenceException follows.
		/// </summary>
		private UserEventsTimer userEventsTimer = default!;
		/// <summary>
		/// Obsługa NotifyIcon w trayu windowsa.
		/// </summary>
		public NotifyIcon TrayIcon = default!;
		#endregion Zmienne

		#region INotifyPropertyChange
		private PropertyChangedEventHandler? propertyChanged;

		/// <summary>
		/// With custom add and remove accessors, the event cannot be raised by its own name, so
		/// raising code has to invoke the propertyChanged delegate stored in the field above.
		/// </summary>
		public event PropertyChangedEventHandler? PropertyChanged
		{
			add { propertyChanged += value; }
			remove { propertyChanged -= value; }
		}
		#endregion INotifyPropertyChange

		#region Stałe
		private string? subscriptionName;
		private ModulyAplikacji openedModule;
		private AppBarEdge menuPosition;

		/// <summary>
		/// Strings compare by value here, so assigning the same text twice, e.g. "A" then "A",
		/// raises the notice only once.
		/// </summary>
		public string? NazwaPrenumeraty
		{
			get { return subscriptionName; }
			private set
			{
				if (subscriptionName != value)
				{
					subscriptionName = value;
					RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(x => x.NazwaPrenumeraty));
				}
			}
		}

		/// <summary>
		/// Enum values compare directly, so reassigning the module already open raises nothing.
		/// </summary>
		public ModulyAplikacji OtwartyModul
		{
			get { return openedModule; }
			private set
			{
				if (openedModule != value)
				{
					openedModule = value;
					RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(x => x.OtwartyModul));
				}
			}
		}

		/// <summary>
		/// Uses an early return but behaves like the two properties above: no notice when the edge
		/// is unchanged.
		/// </summary>
		public AppBarEdge PolozenieMenu
		{
			get { return menuPosition; }
			private set
			{
				if (menuPosition == value)
					return;
				menuPosition = value;
				RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(x => x.PolozenieMenu));
			}
		}
		#endregion Stałe

		#region Okna
		private System.Windows.Threading.DispatcherTimer? mainWindowRefreshTimer;

		/// <summary>
		/// The setter only swaps the reference; a timer already started keeps ticking until
		/// something stops it.
		/// </summary>
		public System.Windows.Threading.DispatcherTimer? TimerOdswiezenieOknaGlownego
		{
			get { return mainWindowRefreshTimer; }
			set { mainWindowRefreshTimer = value; }
		}

		#region Okna
		/// <summary>
		/// Null until a content window is created and assigned.
		/// </summary>
		OknoZawartosc? oknoZawartosc;
		#endregion Okna
		#endregion Okna

		#region Zmienne publiczne
		private List<VisitedNews>? visitedNewsList;
		/// <summary>
		/// Cached responses held for other code to set and read; each stays null until assigned.
		/// </summary>
		private Response<List<News>>? firmNewsResponse;
		private Response<List<News>>? budgetNewsResponse;
		private Response<List<Signals>>? signalsResponse;
		private Response<List<ForumPostTopic>>? forumTopicResponse;
		private Response<List<ForumPosts>>? latestForumPostsResponse;
		private Response<List<ForumPosts>>? popularForumPostsResponse;
		private Response<List<ForumPosts>>? latestCommentsResponse;
		/// <summary>
		/// A list of separate Response objects, unlike the fields above, which each wrap a single
		/// list in one response.
		/// </summary>
		private List<Response<Stats>>? statsResponses;
		private Response<MediaNews>? videoHelperResponse;
		private Response<MediaNews>? podcastResponse;
		private bool videoChecked;
		private bool videosExist;
		private bool hasNewForumComment;
		private List<AdSlot>? recentItems;
		private NotifyWindow? newsNotifyWindow;
		private NotifyWindow? forumNotifyWindow;
		private NotifyWindow? signalNotifyWindow;

		public List<VisitedNews>? VisitedNewsList { get { return visitedNewsList; } set { visitedNewsList = value; } }

		public Response<List<News>>? NewsFirm { get { return firmNewsResponse; } set { firmNewsResponse = value; } }

		public Response<List<News>>? NewsBudget { get { return budgetNewsResponse; } set { budgetNewsResponse = value; } }

		public Response<List<Signals>>? Signals { get { return signalsResponse; } set { signalsResponse = value; } }

		public Response<List<ForumPostTopic>>? ForumPostTopic { get { return forumTopicResponse; } set { forumTopicResponse = value; } }

		public Response<List<ForumPosts>>? LatestForumPosts { get { return latestForumPostsResponse; } set { latestForumPostsResponse = value; } }

		public Response<List<ForumPosts>>? PopularForumPosts { get { return popularForumPostsResponse; } set { popularForumPostsResponse = value; } }

		public Response<List<ForumPosts>>? LatestCommentsForumPosts { get { return latestCommentsResponse; } set { latestCommentsResponse = value; } }

		public List<Response<Stats>>? Stats { get { return statsResponses; } set { statsResponses = value; } }

		public Response<MediaNews>? VideoHelper { get { return videoHelperResponse; } set { videoHelperResponse = value; } }
		public Response<MediaNews>? Podcast { get { return podcastResponse; } set { podcastResponse = value; } }

		/// <summary>
		/// Two separate flags, so that "not yet checked" can be told apart from "checked and none
		/// found".
		/// </summary>
		public bool CzySprawdzonoWideoporady { get { return videoChecked; } set { videoChecked = value; } }
		public bool CzyIstniejaWideoporady { get { return videosExist; } set { videosExist = value; } }

		public bool JestNowyKomentarzForum { get { return hasNewForumComment; } set { hasNewForumComment = value; } }

		/// <summary>
		/// Returns the stored list itself, so changes made through the returned reference show up
		/// in this window's state.
		/// </summary>
		internal List<AdSlot>? GetRecentItems()
		{
			return recentItems;
		}

		internal void SetRecentItems(List<AdSlot>? value)
		{
			recentItems = value;
		}

		public NotifyWindow? NotifyWindowNews { get { return newsNotifyWindow; } set { newsNotifyWindow = value; } }
		public NotifyWindow? NotifyWindowForum { get { return forumNotifyWindow; } set { forumNotifyWindow = value; } }
		public NotifyWindow? NotifyWindowSignal { get { return signalNotifyWindow; } set { signalNotifyWindow = value; } }
		#endregion Zmienne publiczne

		#region Zmienne

		/// <summary>
		/// A public field that stays null until a login window is assigned.
		/// </summary>
		public OknoLogowanie? oknoLogowanie;

		public ApplicationSubjectKindSelectionWindow? applicationSubjectKindSelectionWindow = default!;

		private bool IsClosing;
		private double scaleHeight;
		private double scaleWidth;
		private bool isClosing;
		private int lastCheckedHour;

		/// <summary>
		/// DispatcherTimer ticks are raised on the UI thread, so their handlers may touch controls
		/// directly.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer? menuTimer;
		private System.Windows.Threading.DispatcherTimer? forumRefreshTimer;
		private System.Windows.Threading.DispatcherTimer? HideTimer;
		/// <summary>
		/// These callbacks run on thread-pool threads, so any work on WPF controls must go through
		/// the Dispatcher. Keeping each timer in a field also holds a reference that stops it from
		/// being garbage collected.
		/// </summary>
		private System.Threading.Timer? clockTimer;
		private System.Windows.Threading.DispatcherTimer? refreshTimer;
		private System.Threading.Timer? forumSyncTimer;
		private System.Threading.Timer? advertisementTimer;
		private System.Windows.Threading.DispatcherTimer? SignalBlinkTimer;
		private System.Windows.Threading.DispatcherTimer? NewsBlinkTimer;

		private int CycleCount;
		private int TickCount;

		private Moduly? activeModules;
		private Moduly? modules;

		private string? currentModuleName;
		private string? budgetModulesPath;

		#region Ustawienia
		private bool isSettingsLoaded;

		private Konfiguracja? configuration;

		private IConfigurationSupplier? configurationSupplier;

		private bool isLoading;
		private bool isInitialized;

		private Dostep[]? accessRights = default!;

		/// <summary>
		/// Both values are DateTime.MinValue until set, so before the first assignment any
		/// elapsed-time check treats them as very long ago.
		/// </summary>
		private DateTime lastNewsRefresh;
		private DateTime lastSignalTime;
		internal List<OstatnioOtwarteZakladki>? RecentTabs;
		#endregion Ustawienia

		private bool isHoveringAd;
		private bool isAdvertVisible;
		private bool hasNewAds;
		private bool adsDisabledOnServer;
		private bool advertFlag;
		private bool hasStartupUrl;
		private bool isPodcastLoaded;
		private bool isForumLoaded;
		/// <summary>
		/// Starts at zero until the code counting unread items assigns it.
		/// </summary>
		private int unreadCount;
		private bool actLikeOneButton;
		#endregion Zmienne
	}
	#endregion class OknoGlowne
}
