using System;
using System.IO;
using System.Windows.Media;
using AsystentDzwieki.Enums;
using AsystentDzwieki.Interfaces;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;

namespace AsystentDzwieki
{
    /// <summary>
    /// Jeden odtwarzacz na program: dźwięki programu i strumień stacji radiowej. Tworzy go i woła
    /// wątek okien.
    /// </summary>
    public class Odtwarzacz
    {
        private static Odtwarzacz instance;

        private readonly MediaPlayer dzwiek = new MediaPlayer();
        private readonly MediaPlayer radio = new MediaPlayer();
        private IRadioStation stacja;

        public static Odtwarzacz Instance
        {
            get { return instance ?? (instance = new Odtwarzacz()); }
        }

        /// <summary>
        /// Gra dźwięk programu (plik Dzwieki/&lt;rodzaj&gt;.wav obok programu) z głośnością z ustawień
        /// ogólnych; gdy ustawienia wyłączają dźwięki, nie gra nic.
        /// </summary>
        public void DzwiekOdtworz(RodzajDzwieku rodzaj)
        {
            KonfiguracjaOgolna ogolna = ConfigurationManager.Instance.Configuration?.KonfiguracjaOgolna;
            if (ogolna != null && !ogolna.OdtwarzajDzwieki)
                return;
            Odtworz(rodzaj.ToString(), ogolna);
        }

        /// <summary>
        /// Ogłasza pełną godzinę (plik Dzwieki/Godzina&lt;godzina&gt;.wav obok programu), gdy ustawienia
        /// ogólne każą informować o pełnej godzinie i nie wyłączają dźwięków.
        /// </summary>
        public void GodzinaOdtworz(int godzina)
        {
            KonfiguracjaOgolna ogolna = ConfigurationManager.Instance.Configuration?.KonfiguracjaOgolna;
            if (ogolna == null || !ogolna.InformujGlosowoPelnaGodzina || !ogolna.OdtwarzajDzwieki)
                return;
            Odtworz("Godzina" + godzina, ogolna);
        }

        private void Odtworz(string nazwa, KonfiguracjaOgolna ogolna)
        {
            dzwiek.Open(new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dzwieki", nazwa + ".wav")));
            if (ogolna != null)
                dzwiek.Volume = ogolna.PoziomGlosnosci / 100d;
            dzwiek.Play();
        }

        /// <summary>
        /// Głośność radia, 0-100.
        /// </summary>
        public void UstawGlosnoscRadia(int poziom)
        {
            radio.Volume = poziom / 100d;
        }

        /// <summary>
        /// Gra strumień stacji. Wstrzymaną stację, która nie wymaga ponownego połączenia, wznawia;
        /// inną otwiera pod jej adresem strumienia.
        /// </summary>
        public void RadioOdtworz(IRadioStation station)
        {
            if (stacja != null)
                stacja.IsPlaying = false;
            if (station != stacja || station.NeedRestart)
                radio.Open(station.StreamAddress);
            radio.Play();
            stacja = station;
            stacja.IsPlaying = true;
        }

        /// <summary>
        /// Wyłącza grającą stację: wstrzymuje (StopByPause) albo zatrzymuje strumień.
        /// </summary>
        public void RadioWylacz()
        {
            if (stacja == null)
                return;
            if (stacja.StopByPause)
                radio.Pause();
            else
                radio.Stop();
            stacja.IsPlaying = false;
        }
    }
}
