/*
 * Provides a WPF radio tab that lists radio stations, starts and stops their playback, opens their
 * web sites and controls radio volume through a clickable and draggable level bar. The station
 * list becomes the control's data context and the loaded configuration becomes the level bar's
 * data context. The shared player singleton receives every volume change from the bar's
 * ValueChanged handler. Mouse handlers compute a new level, and ChangeValue clamps it before it is
 * written to the bar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using TalviRix.Radio.Entities;
using TalviRix.Radio.Helpers;
using ASYSTENTUstawienia;
using AsystentDzwieki.Enums;
using AsystentDzwieki.Interfaces;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using System.Diagnostics;

namespace TalviRix.Kontrolki
{
    public partial class ZakladkaRadio : UserControl, IConfigurationObserver
    {
        #region Members
        private AsystentDzwieki.Odtwarzacz player;
        private RadioStationsInfo radioStationsInfo;
        private IConfigurationSupplier cfgSupplier;
        private Konfiguracja config;
        /// <summary>
        /// Holds the level saved by the mute toggle. It starts at 0, so unmuting before any mute
        /// leaves the level at 0.
        /// </summary>
        private double mouseScrollValue;

        public RadioStationsInfo RadioStationsInfo
        {
            get
            {
                return radioStationsInfo;
            }
            private set
            {
                radioStationsInfo = value;
                // Setting the control's DataContext lets bindings inside the tab see the station
                // list.
                base.DataContext = value;
            }
        }

        public Konfiguracja Configuration
        {
            get
            {
                return config;
            }
            set
            {
                config = value;
                // Only the level bar is bound to the configuration, not the whole control.
                this.volumeLevelBar.DataContext = value;
            }
        }

        #endregion

        #region Constructor & Destructor

        public ZakladkaRadio()
        {
            InitializeComponent();
            this.RadioStationsInfo = new RadioStationsInfo(RadioManager.Instance.RadioStations);
            player = AsystentDzwieki.Odtwarzacz.Instance;
            // The tab registers itself as an observer only when a supplier instance exists.
            cfgSupplier = ConfigurationManager.Instance;
            if (cfgSupplier != null)
            {
                cfgSupplier.Subscribe(this);
            }
        }
        #endregion

        public void LoadConfiguration(Konfiguracja config)
        {
            // The configuration is stored even when it is null, but the player's volume is set
            // only when the general section is present.
            this.Configuration = config;
            if (this.Configuration != null && this.Configuration.KonfiguracjaOgolna != null)
            {
                player.UstawGlosnoscRadia(this.Configuration.KonfiguracjaOgolna.PoziomGlosnosci);
            }
        }

        private void txtRadioStationWWW_MouseDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement elem = sender as FrameworkElement;
            if (elem != null)
            {
                RadioStation radioStation = elem.DataContext as RadioStation;
                if (radioStation != null)
                {
                    if (radioStation.WebSiteAddress != null)
                    {
                        // Passes the address text to Process.Start so the system can open it.
                        Process.Start(radioStation.WebSiteAddress.ToString());
                    }
                }
            }
        }

        private void txtLeftRightArrow_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Reads the bar's current level, which is available even before a configuration is
            // loaded.
            if (volumeLevelBar.Value > 0)
            {
                mouseScrollValue = volumeLevelBar.Value;
                this.ChangeValue(0);
            }
            else
            {
                this.ChangeValue(mouseScrollValue);
            }
        }

        private void volumeLevelBar_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.ChangeValueEvent(e);
        }

        private void IncreaseVolume_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The raw sum is written to the bar first and then passed through ChangeValue, which
            // clamps it to the bar's Minimum and Maximum.
            double value = volumeLevelBar.Value = volumeLevelBar.Value + Ustawienia.SoundButtonChange;
            this.ChangeValue(value);
        }

        private void ChangeValue(double value)
        {
            if (value < volumeLevelBar.Minimum)
            {
                value = volumeLevelBar.Minimum;
            }
            else
            {
                if (value > volumeLevelBar.Maximum)
                {
                    value = volumeLevelBar.Maximum;
                }
            }

            volumeLevelBar.Value = value;
        }

        private void VolumeLevelBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Double> e)
        {
            // The cast truncates fractional levels, so 37.8 reaches the player as 37.
            player.UstawGlosnoscRadia((int)volumeLevelBar.Value);
        }

        private void FrameworkElement_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Marking the event handled keeps it from routing further while dragging with the
                // left button.
                e.Handled = true;
                this.ChangeValueEvent(e);
            }
        }

        private void ChangeValueEvent(MouseEventArgs e)
        {
            Point pointPosition = e.GetPosition(volumeLevelBar);
            // Maps the pointer's horizontal offset to a level proportional to the bar's width. For
            // example, X = 50 on a 200-wide bar with Maximum 100 gives 25, which ChangeValue then
            // clamps.
            double value = pointPosition.X / (double)volumeLevelBar.ActualWidth * volumeLevelBar.Maximum;
            this.ChangeValue(value);
        }

        private void VolumeLevelBar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // A click sound is played on every mouse release over the bar.
            player.DzwiekOdtworz(RodzajDzwieku.KlikniecieMyszka);
        }

        private void OpenRodoPage(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }
            RadioStation station = element.DataContext as RadioStation;
            // Clicking a station that is already playing turns the radio off instead of restarting
            // it.
            if (station != null && station.IsPlaying)
            {
                player.RadioWylacz();
                return;
            }
            else if(station != null)
            {
                if (station.DynamicallyGetStreamAddress)
                {
                    // For stations flagged for dynamic lookup, the stream address is resolved
                    // before the null check below, so playback starts only if the lookup produced
                    // an address.
                    station.GetStreamAddress();
                }
            }

            if (station == null || station.StreamAddress == null)
            {
                return;
            }
            player.RadioOdtworz(station);
        }
    }
}
