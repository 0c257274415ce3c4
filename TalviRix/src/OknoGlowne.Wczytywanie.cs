/*
 * Sets up and starts the main window, and downloads the content it shows. SetMainWindow runs the
 * start in order: it builds the XAML, sets the TLS protocols, hooks system events, subscribes to
 * the configuration manager and checks the regional settings. It then starts the user-event timer,
 * runs the startup steps, loads the module lists and calls TryLoadContent before creating the
 * hidden window's handle. If the culture check or the download fails, an error dialog is shown and
 * the start stops with a shutdown request. LoadAllContent fetches the same feeds again but keeps
 * the old value of each feed whose response fails.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Net;
using TalviRix.Klasy;
using System.ComponentModel;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKalendarz.Helpers;
using ClassExtensionProject;
using TalviRix.Teksty;
using Bledy = TalviRix.Teksty.Bledy;
using AsystentKonfiguracjaProgramu.Interfaces;

namespace TalviRix
{

    public partial class OknoGlowne : Window, INotifyPropertyChanged, IConfigurationObserver
    {

        #region Konstruktor i metoda wczytująca główne okno

        /// <summary>
        /// The setter removes the handler before adding it, so assigning the same object twice
        /// still leaves only one handler attached. It then raises KonfiguracjaProgramu itself.
        /// </summary>
        public Konfiguracja KonfiguracjaProgramu
        {
            get { return configuration; }
            private set
            {
                configuration = value;
                configuration.PropertyChanged -= OnConfigurationPropertyChanged;
                configuration.PropertyChanged += OnConfigurationPropertyChanged;
                RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(o => o.KonfiguracjaProgramu));
            }
        }

        /// <summary>
        /// Each change inside the configuration is raised twice: once under its own name with the
        /// configuration as sender, then as a change of the whole KonfiguracjaProgramu, so bindings
        /// on either path refresh.
        /// </summary>
        private void OnConfigurationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(sender, e.PropertyName);
            RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(o => o.KonfiguracjaProgramu));
        }

        internal bool GetIsLoading()
        {
            return isLoading;
        }

        internal void SetIsLoading(bool value)
        {
            isLoading = value;
        }

        internal bool GetIsInitialized()
        {
            return isInitialized;
        }

        internal void SetIsInitialized(bool value)
        {
            isInitialized = value;
        }

        internal DateTime GetLastSyncTime()
        {
            return lastNewsRefresh;
        }

        internal void SetLastSyncTime(DateTime value)
        {
            lastNewsRefresh = value;
        }

        internal DateTime GetLastSignalTime()
        {
            return lastSignalTime;
        }

        internal void SetLastSignalTime(DateTime value)
        {
            lastSignalTime = value;
        }

        /// <summary>
        /// Informacja że kursor był nad reklamą
        /// </summary>
        public Boolean CzyNajechanoNaReklame
        {
            get
            {
                return isHoveringAd;
            }
            set
            {
                // The notification is raised only on a real change, so setting the same value
                // again fires nothing.
                if (isHoveringAd != value)
                {
                    isHoveringAd = value;
                    RaisePropertyChanged(this, MembersOf<OknoGlowne>.GetName(o => o.CzyNajechanoNaReklame));
                }
            }
        }
        /// <summary>
        /// informacja o tym że podczas reklamy był kursor na reklamie
        /// </summary>
        public Boolean CzyKursorWPrzegladarceZReklama
        {
            get
            {
                return isAdvertVisible;
            }
            set
            {
                // Unlike CzyNajechanoNaReklame, this setter and the next two setters raise no
                // PropertyChanged, so bindings do not see their new values until something else
                // notifies.
                isAdvertVisible = value;
            }
        }

        public Boolean CzySaNoweReklamy
        {
            get
            {
                return hasNewAds;
            }
            set
            {
                hasNewAds = value;
            }
        }

        public Boolean CzyWylaczonoReklameNaSerwerze
        {
            get
            {
                return adsDisabledOnServer;
            }
            set
            {
                adsDisabledOnServer = value;
            }
        }

        internal bool GetIsSubjectSelected()
        {
            return advertFlag;
        }

        internal void SetIsSubjectSelected(bool value)
        {
            advertFlag = value;
        }

        private bool GetHasStartupUrl()
        {
            return hasStartupUrl;
        }

        private void SetHasStartupUrl(bool value)
        {
            hasStartupUrl = value;
        }

        /// <summary>
        /// True when GetValidKey returns a non-empty string. The cast throws InvalidCastException
        /// if that method returns any non-string object; null passes through and counts as not set.
        /// </summary>
        private bool IsStartupUrlSet()
        {
            return !string.IsNullOrEmpty((string)GetValidKey());
        }

        /// <summary>
        /// Metoda wczytująca główne okno
        /// </summary>
        public void SetMainWindow()
        {
            // Runs first, so the named XAML elements exist before any later step touches them.
            InitializeComponent();
            try
            {
                // Enables TLS 1.0, 1.1 and 1.2 for web requests made through ServicePointManager.
                // The empty catch lets the start go on with the default protocols if the
                // assignment throws.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch { }
            // The static SystemEvents handlers keep a reference to this window for as long as they
            // stay attached.
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(OnWindowLoaded);
            SetRecentItems(new List<AdTypes.AdSlot>());
            SetWindowTitle(this, GetProgramName());

            configurationSupplier = AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager.Instance;
            if (configurationSupplier != null)
            {
                // Registers this window as an IConfigurationObserver. The next two lines read
                // KonfiguracjaProgramu, so it must be set by this point, or they throw
                // NullReferenceException.
                configurationSupplier.Subscribe(this);
            }
            // The two flags are exclusive and chosen by the startup key. With a key set and no
            // subject kind selected, isForumLoaded is true and isPodcastLoaded is false. With no
            // key, the values swap. With a subject kind selected, both are false.
            isPodcastLoaded = !IsStartupUrlSet() && (!KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKindSelected);
            isForumLoaded = IsStartupUrlSet() && (!KonfiguracjaProgramu.KonfiguracjaOgolna.ApplicationSubjectKindSelected);
            this.Visibility = Visibility.Hidden;

            // Shutdown only requests exit (the application ends once it runs), so the start stops here.
            if (!Mechanizmy.SprawdzObecnoscCultureInfo(ASYSTENTUstawienia.Ustawienia.NazwaCultureInfo))
            {
                MyInfoDialog.MyError.Pokaz(Bledy.Inne.BladBrakUstawienRegionalnych, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, false);
                Application.Current.Shutdown();
                return;
            }
            else
            {
                // The timer interval comes from the application settings. Removing the handler
                // before adding it keeps a single subscription.
                userEventsTimer = new UserEventsTimer(Properties.Settings.Default.Okno_IntervalUserEventTimer);
                userEventsTimer.ThereIsUserEventEvent -= new EventHandler(OnClockTimerElapsed);
                userEventsTimer.ThereIsUserEventEvent += new EventHandler(OnClockTimerElapsed);
                userEventsTimer.TimerStart();
            }
            Microsoft.Win32.SystemEvents.TimeChanged += new EventHandler(OnHourTick);
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(OnPowerModeChanged);

            // These steps run in sequence after the timer starts and before the module lists and
            // content are loaded.
            EnsureInstallationRecord();
            UpdateDailySignalNotice(false);
            RefreshAccessRights();
            ResetForumState();
            AppUpdate.UpdateManager.CheckAndUpdate();

            // Both results are cast to Moduly, so a null result passes through, but a result of
            // any other type throws InvalidCastException and stops the start.
            activeModules = (Moduly)SerializeToXml(currentModuleName);
            modules = (Moduly)SerializeToXml(budgetModulesPath);
            // The notification windows start empty and the visited-news list starts new, so
            // nothing carries over into this start.
            NotifyWindowForum = null;
            NotifyWindowSignal = null;
            NotifyWindowNews = null;
            VisitedNewsList = new List<VisitedNews>();

            // Without the downloaded content the window is not shown: the start stops after
            // requesting shutdown.
            if (!TryLoadContent())
            {
                MyInfoDialog.MyError.Pokaz(Bledy.Networking.Brakinternetu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, false);
                Application.Current.Shutdown();
                return;
            }
            // Bindings in the XAML resolve against this window's own properties, including
            // KonfiguracjaProgramu and the feed properties filled above.
            this.DataContext = this;
            // The window stays hidden, but its handle is made now: OnSourceInitialized then runs the
            // rest of the start (licence, database, timers, tray icon) and shows the bar at its edge.
            new System.Windows.Interop.WindowInteropHelper(this).EnsureHandle();
        }

        /// <summary>
        /// Pobranie z internetu nowości
        /// </summary>
        private bool TryLoadContent()
        {
            try
            {
                // Each Response is stored whatever its Status, so a failed response without an
                // exception still returns true. The first exception skips the remaining feeds,
                // although the ones already assigned keep their new values.
                NewsFirm = new ListNews(Properties.Settings.Default.OknoWPF_AdresNews).GetNews();
                NewsBudget = new ListNews(Properties.Settings.Default.OknoWPF_AdresNewsBudget).GetNews();
                VideoHelper = new Media(Properties.Settings.Default.OknoWPF_AdresMedia).GetMedia();
                Podcast = new Media(Properties.Settings.Default.OknoWPF_AdresMediaPodcast).GetMedia();
                Signals = new ListSignals().GetSignals();
                ForumPostTopic = new ListForumPost().GetForumPostTopic();
                LatestForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForum).GetForumPost();
                PopularForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForumPopular).GetForumPost();
                LatestCommentsForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForumComments).GetForumPost();
                return true;
            }
            catch
            {
                MyInfoDialog.MyError.Pokaz(Bledy.Networking.Brakinternetu, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, false);
                return false;
            }
        }

        private void LoadAllContent()
        {
            // Each feed is fetched separately and replaces the stored value only when its Status
            // is true. A failed feed keeps its previous data, and the later feeds are still
            // fetched. Exceptions are not caught here, so they propagate to the caller and skip
            // the remaining feeds.
            Response<List<News>> news = new ListNews(Properties.Settings.Default.OknoWPF_AdresNews).GetNews();
            if (news.Status)
            {
                NewsFirm = news;
            }

            Response<List<News>> newsBudget = new ListNews(Properties.Settings.Default.OknoWPF_AdresNewsBudget).GetNews();
            if (newsBudget.Status)
            {
                NewsBudget = newsBudget;
            }

            Response<MediaNews> videoHelper = new Media(Properties.Settings.Default.OknoWPF_AdresMedia).GetMedia();
            if (videoHelper.Status)
            {
                VideoHelper = videoHelper;
            }

            Response<MediaNews> podcast = new Media(Properties.Settings.Default.OknoWPF_AdresMediaPodcast).GetMedia();
            if (podcast.Status)
            {
                Podcast = podcast;
            }

            Response<List<Signals>> signals = new ListSignals().GetSignals();
            if (signals.Status)
            {
                Signals = signals;
            }

            Response<List<ForumPostTopic>> forumPostTopic = new ListForumPost().GetForumPostTopic();
            if (forumPostTopic.Status)
            {
                ForumPostTopic = forumPostTopic;
            }

            // The latest, popular and comment post lists use the same ListForumPost type and
            // differ only in the address taken from the settings.
            Response<List<ForumPosts>> latestForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForum).GetForumPost();
            if (latestForumPosts.Status)
            {
                LatestForumPosts = latestForumPosts;
            }

            Response<List<ForumPosts>> popularForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForumPopular).GetForumPost();
            if (popularForumPosts.Status)
            {
                PopularForumPosts = popularForumPosts;
            }

            Response<List<ForumPosts>> latestCommentsForumPosts = new ListForumPost(Properties.Settings.Default.OknoWPF_AdresForumComments).GetForumPost();
            if (latestCommentsForumPosts.Status)
            {
                LatestCommentsForumPosts = latestCommentsForumPosts;
            }
        }
        #endregion

    }
}
