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
    }
}
