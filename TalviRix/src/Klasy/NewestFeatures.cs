namespace TalviRix.Klasy
{
    /// <summary>
    /// Data class for one feature announcement received from the web service.
    /// </summary>
    public class NewestFeatures
    {
        /// <summary>
        /// Prosta klasa dotycząca pobierania danych dotyczącyc h nowosci.
        /// </summary>

        private int id;
        /// <summary>
        /// Aktywne decides display, Aktywne_nordazo activity, as the property comments state.
        /// </summary>
        private bool aktywne;
        private bool aktywne_nordazo;
        /// <summary>
        /// Announcement date kept as the raw string sent by the service.
        /// </summary>
        private string data_nowosci;
        private string nazwa;
        private string tresc;
        /// <summary>
        /// Portal signature telling which portal the announcement belongs to.
        /// </summary>
        private string portal;

        /// <summary>
        ///  Id featuru w tabeli
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Czy nowość jest wyświetlana.
        /// </summary>
        public bool Aktywne
        {
            get { return aktywne; }
            set { aktywne = value; }
        }

        /// <summary>
        /// Czy nowość jest aktywna.
        /// </summary>
        public bool Aktywne_nordazo
        {
            get { return aktywne_nordazo; }
            set { aktywne_nordazo = value; }
        }

        public string Data_nowosci
        {
            get { return data_nowosci; }
            set { data_nowosci = value; }
        }

        /// <summary>
        /// Nazwa nowości
        /// </summary>
        public string Nazwa
        {
            get { return nazwa; }
            set { nazwa = value; }
        }

        /// <summary>
        /// Treść nowości
        /// </summary>
        public string Tresc
        {
            get { return tresc; }
            set { tresc = value; }
        }
        
        /// <summary>
        /// Sygnatura dotycząca portalu. NORDAZO lub inny portal.
        /// </summary>
        public string Portal
        {
            get { return portal; }
            set { portal = value; }
        }


    }

    /// <summary>
    /// Prosta klasa pobierająca nowosci 
    /// </summary>
    public class GetNewestFeatures : ApiClient
    {
        /// <summary>
        /// Holds an announcement for callers; GetDataNewestFeatures neither reads nor fills it.
        /// </summary>
        private NewestFeatures newestFeatures;

        public NewestFeatures NewestFeatures
        { get 
        { return newestFeatures; } 
            set
        { newestFeatures = value; } }


        /// <summary>
        /// Fetches the newest announcement from the fixed LinkNewestFeature address; the result
        /// comes back inside Response, whose Status tells whether Content can be used.
        /// </summary>
        public Response<NewestFeatures> GetDataNewestFeatures()
        {
            return this.GetData<NewestFeatures>(Adresy.LinkNewestFeature.adres);
        }
    }
}
