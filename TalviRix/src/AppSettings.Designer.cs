namespace TalviRix.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Numer programu w usługach wydawcy (rejestracja, aktywacja, dostępy, sumy kontrolne).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int IdAplikacja
        {
            get
            {
                return ((int)(this["IdAplikacja"]));
            }
        }

        /// <summary>
        /// Adres pliku z informacją o najnowszej wersji programu (AktualizacjaAplikacji).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://localhost:44380/pliki/AsystentInfo.xml")]
        public string AdresInfoAktualizacji
        {
            get
            {
                return ((string)(this["AdresInfoAktualizacji"]));
            }
        }

        /// <summary>
        /// Adres witryn i usług wydawcy, na którym stoją adresy programu (Nordazo.WlasnyXmlZasobow.Zasoby).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:44381")]
        public string AdresSerwisow
        {
            get
            {
                return ((string)(this["AdresSerwisow"]));
            }
        }

        /// <summary>
        /// Co ile sekund okno główne sprawdza przypomnienia wydarzeń użytkownika (UserEventsTimer).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int Okno_IntervalUserEventTimer
        {
            get
            {
                return ((int)(this["Okno_IntervalUserEventTimer"]));
            }
        }

        /// <summary>
        /// Kanał aktualności dla firm (ListNews: Topics.Nordazo).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("nordazo")]
        public string OknoWPF_AdresNews
        {
            get
            {
                return ((string)(this["OknoWPF_AdresNews"]));
            }
        }

        /// <summary>
        /// Kanał aktualności dla budżetu (ListNews: inny niż Topics.Nordazo i Topics.CBA).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("budzet")]
        public string OknoWPF_AdresNewsBudget
        {
            get
            {
                return ((string)(this["OknoWPF_AdresNewsBudget"]));
            }
        }

        /// <summary>
        /// Wideoporada (Media: "api").
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("api")]
        public string OknoWPF_AdresMedia
        {
            get
            {
                return ((string)(this["OknoWPF_AdresMedia"]));
            }
        }

        /// <summary>
        /// Podcast (Media: inny niż "api").
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("podcast")]
        public string OknoWPF_AdresMediaPodcast
        {
            get
            {
                return ((string)(this["OknoWPF_AdresMediaPodcast"]));
            }
        }

        /// <summary>
        /// Najnowsze wątki forum (ListForumPost).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("latest-topics")]
        public string OknoWPF_AdresForum
        {
            get
            {
                return ((string)(this["OknoWPF_AdresForum"]));
            }
        }

        /// <summary>
        /// Najpopularniejsze wątki forum (ListForumPost).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("most-popular")]
        public string OknoWPF_AdresForumPopular
        {
            get
            {
                return ((string)(this["OknoWPF_AdresForumPopular"]));
            }
        }

        /// <summary>
        /// Wątki forum z najnowszymi komentarzami (ListForumPost).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("latest-comments")]
        public string OknoWPF_AdresForumComments
        {
            get
            {
                return ((string)(this["OknoWPF_AdresForumComments"]));
            }
        }
    }
}
