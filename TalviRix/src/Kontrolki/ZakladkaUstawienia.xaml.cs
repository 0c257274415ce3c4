using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using StatusOperacji;
using TalviRix.Rejestr;
using TalviRix.Teksty.Bledy;
using MyInfoDialog;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using System.Windows.Input;
using TalviRix.Klasy;
using AsystentKonfiguracjaProgramu.Interfaces;
using AsystentKonfiguracjaProgramu.Helpers;
using TalviRix.Okna;
using System.Windows.Documents;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for ZakladkaUstawienia.xaml
    /// </summary>
    public partial class ZakladkaUstawienia : UserControl, INotifyPropertyChanged
    {
        #region Zdarzenia

        /// <summary>Zdarzenie informujące o zmianie wartości właściwości.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Prywatne pola klasy

        /// <summary>
        /// Zawiera informację czy w ustawieniach zaszły zmiany.
        /// </summary>
        bool _thereAreChanges = false;

        /// <summary>
        /// Zawiera poziom głośności od którego nastąpiła zmiana suwaka.
        /// </summary>
        double _sliderDotMousedownValue = 0;

        /// <summary>
        /// Zawiera aktualną konfigurację programu.
        /// </summary>
        Konfiguracja _configuration;

        /// <summary>
        /// Zawiera instancję menażera konfiguracji programu.
        /// </summary>
        IConfigurationSupplier _conf;

        /// <summary>
        /// Informuje czy pasek suwaka głośności posiada wartość większą od zera.
        /// </summary>
        bool _volumeBarValueHighterThanZero = false;

        /// <summary>
        /// Zawiera listę kontrolek z powiązaniami.
        /// </summary>
        List<BindingExpression> _bindingExpressions = null;

        /// <summary>
        /// Zawiera instancję okna zawartości.
        /// </summary>
        OknoZawartosc _oknoZawartosc;

        #endregion

        #region Właściwości

        /// <summary>
        /// Informuje o tym czy w ustawieniach zaszły zmiany.
        /// </summary>
        public bool ThereAreChanges
        {
            get
            {
                return _thereAreChanges;
            }

            // Changes are ignored until the control is loaded, so the reset in the constructor
            // does not touch the flag; the reset that counts comes from DataContextChanged and
            // from a successful save.
            private set
            {
                //Jeżeli formatka nie jest załadowana
                if (this.IsLoaded == false)
                    return;

                _thereAreChanges = value;

                if (this.PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("ThereAreChanges"));

                // Only a reset to "no changes" empties the list, so the next save pushes only
                // bindings edited after this point.
                if (_thereAreChanges)
                    return;

                //Brak zmian - wyczyszczenie listy powiązań
                if ((_bindingExpressions != null) && (_bindingExpressions.Any()))
                {
                    _bindingExpressions.Clear();
                }
            }
        }

        /// <summary>
        /// Zawiera konfigurację programu.
        /// </summary>
        public Konfiguracja Configuration
        {
            get
            {
                return _configuration;
            }

            // The new configuration must not be null, because the handler is detached and attached
            // on it directly.
            set
            {
                _configuration = value;
                
                //Przepisanie konfiguracji
                this.DataContext = value;

                //Usunięcie poprzednich zdarzeń
                _configuration.PropertyChanged -= konfiguracja_PropertyChanged;

                //Dodanie nowego zdarzenia
                _configuration.PropertyChanged += konfiguracja_PropertyChanged;

                // This marks the tab as changed, but only once it is loaded, because the setter of
                // ThereAreChanges returns early before that.
                this.Configuration_PropertyChanged(this, "Configuration");
            }
        }

        public OknoZawartosc OknoZawartosc
        {
            get { return _oknoZawartosc; }
            set { _oknoZawartosc = value; }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public ZakladkaUstawienia()
        {
            #region Inicjalizacja komponentów

            InitializeComponent();
            #endregion

            _bindingExpressions = new List<BindingExpression>();

            #region Inicjalizacja menadżera konfiguracji programu

            _conf = ConfigurationManager.Instance;
            this.Configuration = _conf.Configuration;

            #endregion

            //automatyczny start - settings
            applicationAutoStartCheckBox.IsChecked = ObslugaRejestru.ReadStartupFlag();

            ThereAreChanges = false;
            _volumeBarValueHighterThanZero = false;

            if (_configuration.KonfiguracjaOgolna.PoziomGlosnosci > 0 && _configuration.KonfiguracjaOgolna.OdtwarzajDzwieki)
            {
                _volumeBarValueHighterThanZero = true;
            }

            DesignSettingsTabItemsWidth();
        }

        #endregion

        #region Zdarzenia obiektu

        /// <summary>
        /// Zdarzenie występuje gdy jakaś właściwość w konfiguracji używanego programu został zmieniony.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zawierający zdarzenie.</param>
        private void konfiguracja_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The changed property name is forwarded first, then "Configuration", so bindings to
            // the whole object are refreshed as well.
            this.Configuration_PropertyChanged(sender, e.PropertyName);
            this.Configuration_PropertyChanged(this, "Configuration");
        }

        /// <summary>
        /// Zdarzenie występuje gdy przycisk zapisu zostanie kliknięty.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Zapisz();
        }

        /// <summary>
        /// Zdarzenie występuje po zmianie wartości właściwości.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="propertyName">Nazwa zmienionej właściwości.</param>
        private void Configuration_PropertyChanged(object sender, string propertyName)
        {
            // Any change in the configuration, including one made by code, counts as an unsaved
            // change.
            ThereAreChanges = true;

            if (this.PropertyChanged != null)
                this.PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Zdarzenie występuje gdy wartość powiązań z właściwości aktualizuje źródło.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zawierający zdarzenie.</param>
        private void Configuration_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ThereAreChanges = true;
        }

        /// <summary>
        /// Zdarzenie występuje gdy kontrolka zostaje zaznaczona lub odznaczona.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {
            CheckBox ckb = sender as CheckBox;

            if (ckb != null)
            {
                //Dodanie powiązań z kontrolki
                BindingExpression expression = BindingOperations.GetBindingExpression(ckb, ToggleButton.IsCheckedProperty);
                AddNewBindingExpression(expression);

                //Jeżeli flaga używania adresu http jako domyślnego dla zabezpieczonego
                if ((ckb == proxyUseHTTPAdressAsDefault) && (proxyUseHTTPAdressAsDefault.IsChecked.Value))
                {
                    ChangeSslPortAndAdress();
                }
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy kontrolka zostaje zaznaczona lub odznaczona.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            ThereAreChanges = true;
        }

        /// <summary>
        /// Zdarzenie występuje gdy zmienia się zaznaczenie kontrolki.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void RadioButtonExtended_CheckedChanged(object sender, RoutedEventArgs e)
        {
            RadioButtonExtended rbe = sender as RadioButtonExtended;

            if (rbe == null)
                return;

            //Dodanie powiązań z kontrolki
            BindingExpression expression = BindingOperations.GetBindingExpression(rbe, RadioButtonExtended.IsCheckedRealProperty);
            AddNewBindingExpression(expression);

            //Wyłączenie dźwięku - zapamiętanie poziomu i wyzerowanie suwaka
            if ((volumeLevelBar.Value > 0) && (radioButtonSoundOff.IsChecked.Value))
            {
                _sliderDotMousedownValue = volumeLevelBar.Value;
                WytworzWartoscPaskaSuwaka(0);
                return;
            }

            //Włączenie dźwięku - przywrócenie zapamiętanego poziomu
            if (radioButtonSoundOn.IsChecked.Value)
            {
                // The level is restored only when a level above zero was kept and the bar was not
                // muted from the icon, which clears the flag.
                if ((_sliderDotMousedownValue > 0) && (_volumeBarValueHighterThanZero))
                {
                    WytworzWartoscPaskaSuwaka(_sliderDotMousedownValue);
                }
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy zmieni się kontekst danych kontrolki.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void userControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A new data context means freshly loaded values, so they are not treated as unsaved
            // changes.
            ThereAreChanges = false;
        }

        /// <summary>
        /// Zdarzenie występuje gdy ikona głośności zostanie kliknięta.
        /// Wycisza dźwięk albo przywraca zapamiętany poziom głośności.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void ScrollBarMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The icon toggles mute only while sound is on. For example, a level of 60 is kept and
            // the bar goes to 0; a second click brings back 60.
            if (radioButtonSoundOn.IsChecked.Value)
            {
                if (volumeLevelBar.Value > 0)
                {
                    _sliderDotMousedownValue = volumeLevelBar.Value;
                    _volumeBarValueHighterThanZero = false;
                    WytworzWartoscPaskaSuwaka(0);
                }
                else
                {
                    WytworzWartoscPaskaSuwaka(_sliderDotMousedownValue);
                    _volumeBarValueHighterThanZero = true;
                }
            }
        }

        /// <summary>
        /// Funkcja ustalająca wartość zadeklarowaną jako aktualna na suwaku głośności.
        /// </summary>
        /// <param name="vol">Zadeklarowana wartość na suwaku</param>
        private void WytworzWartoscPaskaSuwaka(double vol)
        {
            //Jeżeli wartość paska jest mniejsza niż jego dolna wartość
            if (vol < volumeLevelBar.Minimum)
            {
                //Przypisanie wartości dolnej
                vol = volumeLevelBar.Minimum;
            }
            else if (vol > volumeLevelBar.Maximum)
            {
                //Przypisanie wartości górnej
                vol = volumeLevelBar.Maximum;
            }

            //Przypisanie wartości do wartości aktualnej suwaka
            volumeLevelBar.Value = vol;

            //Przypisanie właściwości poziomu głośności
            _configuration.KonfiguracjaOgolna.PoziomGlosnosci = (int)vol;
        }

        /// <summary>
        /// Zdarzenie występuje gdy wskazanik myszy zostanie poruszony.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void volumeLevelBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Marking the event handled keeps the bar's own drag handling from changing the
                // value a second time.
                e.Handled = true;

                //Wytworzenie wartości suwaka bazuje na punkcie wskazanika myszy
                VolumeSet(e);
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy wskazanik myszy zostanie kliknięty pojedynczo
        /// na pasku głośności.
        /// Pojedyncze kliknięcie powoduje zmiany wartości suwaka na tej, która jest
        /// wskazana przez wskaźnik myszy.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void volumeLevelBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //Wytworzenie wartości suwaka bazuje na punkcie wskazanika myszy
            VolumeSet(e);
        }
        
        /// <summary>
        /// Funkcja ma uaktualnić zmiany wartości suwaka w zależności od tego gdzie ostatnie
        /// znajdował się wskaźnik myszy.
        /// </summary>
        /// <param name="e">Obiekt wywoływanej funkcji.</param>
        private void VolumeSet(MouseEventArgs e)
        {
            double volume = 0;

            //Punkt aktualny wskazania myszy na kontrolce
            Point mousePositionAtScrollBar = e.GetPosition(volumeLevelBar);

            //Wartość głośności jest wyznaczana na podstawie stosunku x wskazania myszy w aktualnej szerokości kontrolki oraz stosunku w maksymalnej wartości
            volume = (mousePositionAtScrollBar.X / volumeLevelBar.ActualWidth) * volumeLevelBar.Maximum;

            //Poziom głośności = wartość głośności
            _sliderDotMousedownValue = volume;

            //Gdy wynik głośności jest większy niż 0
            if (volume > 0)
            {
                //Flaga zmiany = TRUE
                _volumeBarValueHighterThanZero = true;
            }
            else
            {
                //Flaga zmiany = FALSE
                _volumeBarValueHighterThanZero = false;
            }

            //Wytworzenie wartości suwaka bazuje na podanej wartości
            WytworzWartoscPaskaSuwaka(volume);
        }

        /// <summary>
        /// Zdarzenie występuje gdy aktualizuje się wartość wskaźnika suwaka.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void volumeLevelBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ScrollBar bar = sender as ScrollBar;
            if (bar != null)
            {
                BindingExpression expression = BindingOperations.GetBindingExpression(bar, ScrollBar.ValueProperty);

                //Dodanie powiązań z kontrolki
                AddNewBindingExpression(expression);
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy zmienia się dostępność kontrolki.
        /// Niedostępna kontrolka zostaje odznaczona.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void CheckBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CheckBox ckb = sender as CheckBox;

            if (ckb != null)
            {
                // A disabled box is unchecked, so an option that cannot be used is never saved as
                // on.
                if (ckb.IsEnabled == false)
                {
                    //Przypisanie właściwości FALSE dla domyślnej flagi
                    ckb.IsChecked = false;
                }   
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy kontrolka zostanie kliknięta.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void loginURL_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The pin window is closed before the page with the pin functions is opened.
            OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();

            Logowanie.Logowanie.OtworzStrone(Adresy.AdresFunkcjePinezki.adres, false);
        }

        /// <summary>
        /// Zdarzenie występuje gdy wprowadzony tekst w kontrolce zostanie zmieniony.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            BindingExpression expression = null;

            TextBox textBox = sender as TextBox;

            if (textBox == null)
                return;

            expression = BindingOperations.GetBindingExpression(textBox, TextBox.TextProperty);

            //Dodanie powiązań z kontrolki
            AddNewBindingExpression(expression);

            //Jeżeli flaga używania adresu http jako domyślnego dla zabezpieczonego
            if ((((bool)proxyUseHTTPAdressAsDefault.IsChecked == true) && (String.Compare(textBox.Name, proxyHttpAdres.Name) == 0)))
            {
                ChangeSslPortAndAdress();
            }
        }

        /// <summary>
        /// Zdarzenie występuje gdy wprowadzona wartość w kontrolce zostanie zmieniona.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void IntegerUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            Xceed.Wpf.Toolkit.IntegerUpDown iud = sender as Xceed.Wpf.Toolkit.IntegerUpDown;

            if (iud != null)
            {
                BindingExpression expression = BindingOperations.GetBindingExpression(iud, Xceed.Wpf.Toolkit.IntegerUpDown.ValueProperty);

                //Dodanie powiązań z kontrolki
                AddNewBindingExpression(expression);

                //Jeżeli flaga używania adresu http jako domyślnego dla zabezpieczonego
                if ((proxyUseHTTPAdressAsDefault.IsChecked == true) && string.Compare(iud.Name, proxyHttpAdresPort.Name) == 0)
                {
                    ChangeSslPortAndAdress();
                }
            }
        }

        /// <summary>
        /// Dodaje nowe powiązanie z kontrolki by sprawdzać zmieżone wartości.
        /// </summary>
        /// <param name="expression">Zadeklarowane powiązanie.</param>
        private void AddNewBindingExpression(BindingExpression expression)
        {
            //Jeżeli formatka nie jest załadowana
            if (this.IsLoaded == false)
                return;

            //Jeżeli zadeklarowane wiązanie jest nie ustawione
            if (expression == null)
                return;

            //Jeżeli lista połączeń nie jest ustawiona
            //To ustaw ją
            if (_bindingExpressions == null)
                _bindingExpressions = new List<BindingExpression>();

            //Jeżeli lista powiązań nie zawiera przekazane powiązanie
            if (_bindingExpressions.Contains(expression) == false)
                _bindingExpressions.Add(expression);

            // Any recorded edit, including one from code such as the SSL copy, marks the tab as
            // changed.
            ThereAreChanges = true;
        }

        /// <summary>
        /// Funkcja uaktualnia numer portu i adres HTTPS w zależności od adresu HTTP
        /// oraz portu HTTP.
        /// </summary>
        private void ChangeSslPortAndAdress()
        {
            //Jeżeli flaga używania adresu HTTP dla adresu HTTPS jest wyłączona
            if (proxyUseHTTPAdressAsDefault.IsChecked == false)
                return;

            // Assigning the secure fields raises their own change events, which record their
            // bindings too, so the copied values are saved with the rest.
            proxySslAdresPort.Value = proxyHttpAdresPort.Value;
            proxySslAdres.Text = proxyHttpAdres.Text;
        }

        /// <summary>
        /// Zapisuje zmiany wprowadzone w ustawieniach.
        /// </summary>
        public void Zapisz()
        {
            //Jeżeli nie zaszły żadne zmiany
            if (!ThereAreChanges)
                return;

            // The status starts as success, so with no recorded bindings the save step is skipped
            // and the rest still runs.
            StatusOperacji.Status status = new StatusOperacji.Status(true);

            if (_bindingExpressions != null)
            {
                if (_bindingExpressions.Any())
                {
                    //Iteracja zmiennej Data dla właściwości _bindingExpressions
                    //Uaktualnienie wszystkich powiązań w odpowiedni sposób
                    foreach (var Data in _bindingExpressions)
                    {
                        // Values reach the configuration only here, so nothing edited in the tab
                        // changes the stored configuration before the user saves.
                        Data.UpdateSource();
                    }

                    //Uaktualnienie przypisanych wszystkich wartości przez funkcje
                    //wyżej do konfiguracji przez menadżer
                    if (_conf != null)
                        status = _conf.SaveConfiguration();
                }
            }

            //Jeżeli nie udało się zapisać
            if (status.Success == false)
            {
                // On a failed save the autostart entry and the proxy are left untouched and the
                // changes stay pending.
                MyError.Pokaz(UstawieniaProgramu.NieUdaloSieZapisacZmian, status.Message, string.Empty, false);
                return;
            }

            //Przypisanie ustawienia automatyczniego startu dla programu
            // pod systemem Windows
            ObslugaRejestru.WriteStartupFlag((bool)applicationAutoStartCheckBox.IsChecked);

            // Clearing the flag also empties the list of recorded bindings.
            ThereAreChanges = false;

            //Wytworzenie konfiguracji proxy dla ustawień internetu
            Narzedziowe.InternetConnection.ApplyProxyConfig(Configuration.KonfiguracjaProxy);
        }

        /// <summary>
        /// Zdarzenie występuje gdy zmieniane jest zaznaczenie w elemenie tabControl_Settings.
        /// </summary>
        /// <param name="sender">Obiekt zdarzenia.</param>
        /// <param name="e">Obiekt zdarzenia.</param>
        private void tabControl_Settings_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Pobranie rzutowania typu TabControl z obiektu
            TabControl tc = sender as TabControl;

            if (tc != null)
            {
                //Pobranie wszyskich zakładek elementu
                foreach (TabItem tbi in tc.Items)
                {
                    // Only headers built as a StackPanel are recolored; the selected tab gets
                    // black text and the others white.
                    StackPanel sp = tbi.Header as StackPanel;

                    if (sp != null)
                    {
                        //Jeżeli zakładka posiada właściwość zaznaczenia, to ustaw tekst zakładki w kolorze czarnym
                        //W przeciwnym wypadku w kolorze białym
                        if (tbi.IsSelected)
                        {
                            TextBlock.SetForeground(sp, new SolidColorBrush(Colors.Black));
                        }
                        else
                        {
                            TextBlock.SetForeground(sp, new SolidColorBrush(Colors.White));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funkcja wytwarza szerokość zakładek w elemencie ZakładkaUstawienia.
        /// </summary>
        private void DesignSettingsTabItemsWidth()
        {
            //Szerokość całego obiektu 
            double widthForEachTabItem = 0;

            //Szerokość dwóch obiektów zakładek
            double twoTabItemsWidth = tabItemSettings.Width + tabItemProxy.Width;

            // The free width of the tab control is split equally between both tabs. For example, a
            // control 400 wide with tabs 100 and 100 wide gives each tab 100 more, so both become
            // 200.
            widthForEachTabItem = (Zakladki.Width - twoTabItemsWidth) / 2;            

            //Ustawienie marginesów szerokości
            tabItemSettings.Width = tabItemSettings.Width + widthForEachTabItem;
            tabItemProxy.Width = tabItemProxy.Width + widthForEachTabItem;
        }

        /// <summary>
        /// Odtwarza dźwięk po zwolnieniu przycisku myszy na suwaku głośności.
        /// </summary>
        /// <param name="sender">Obiekt ze zdarzeniem</param>
        /// <param name="e">Obiekt ze zdarzeniem myszy</param>
        private void volumeLevelBar_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A sound plays when the button is released, so the user hears the newly chosen level.
            Odtwarzacz.Instance.DzwiekOdtworz(RodzajDzwieku.OknoDzwiekZmianaSekcji);
        }

        #endregion
    }
}
