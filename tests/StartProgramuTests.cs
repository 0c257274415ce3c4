using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using AppUpdate;
using ASYSTENTUstawienia;
using Services;
using TalviRix.Aktualizacja;
using TalviRix.Aktywacja;
using TalviRix.AktywacjaWebService;
using TalviRix.Enums;
using TalviRix.NordazoAsystentSerwisReference;
using TalviRix.Rejestr;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Zadania startu programu, które okno główne (WPF, pod Mono się nie wczytuje) woła przez klasy bez
    /// WPF: darmowa rejestracja (bramka licencji), płatne dostępy, informacja o wersji, plik modułów.
    /// Pod Mono InternetConnection.SprawdzPolaczenie zawsze zwraca false (czyta ustawienia z WPF-owym
    /// Visibility), więc tam, gdzie program najpierw sprawdza połączenie, test woła dalszy krok sam.
    /// </summary>
    public class StartProgramuTests
    {
        [Fact]
        public void RejestracjaDarmowa_OdmowionaINicNieZapisano_StartSieKonczy()
        {
            RejestrTests.UsunKluczProgramu();
            using (ZastepnikUslug.StartUslugProgramu())
            {
                // Tak jak OknoGlowne.RegisterFreeVersion i InitializeMainWindow.
                var aktywacja = new AktywacjaAplikacji();
                bool zarejestrowano = true, pokazanoBlad = false;
                MyInfoDialogTests.Odpowiedz(() =>
                {
                    zarejestrowano = aktywacja.RegisterApplication(RodzajRejestracji.DARMOWA_Z_REJESTRACJA,
                        new AktywacjaAplikacjiInfo { Imie = string.Empty, Nazwisko = string.Empty, Firma = string.Empty, Email = string.Empty });
                    return DialogResult.None;
                }, okno => pokazanoBlad = true);

                Assert.False(zarejestrowano);
                Assert.True(pokazanoBlad);
                // Następny start znów nie ma rejestracji (rodzaj 0), więc znów prosi serwer licencji.
                Assert.Equal(0, aktywacja.CreateAppInfo(true).RodzajAktywacjiInt);
                Assert.Equal(RodzajRejestracji.BRAK_DANYCH, ObslugaRejestru.RodzajAktywacji);
            }
        }

        [Fact]
        public void DostepyPlatne_DomyslnieBrak_DostepWaznyTylkoWSwoichDatach()
        {
            RejestrTests.UsunKluczProgramu();
            using (ZastepnikUslug.StartUslugProgramu())
                Assert.Null(Logowanie.Logowanie.PobierzDostepy());

            // Warunek OknoGlowne.RefreshAccessRights: dostęp ważny w chwili sprawdzenia.
            var stan = new AccessCheckState { FromDate = new DateTime(2030, 6, 1) };
            Assert.True(stan.BSNsylZPr5(new Dostep { DataOd = new DateTime(2030, 1, 1), DataDo = new DateTime(2030, 12, 31) }));
            Assert.False(stan.BSNsylZPr5(new Dostep { DataOd = new DateTime(2029, 1, 1), DataDo = new DateTime(2030, 5, 31) }));
            Assert.False(stan.BSNsylZPr5(new Dostep { DataOd = new DateTime(2030, 6, 2), DataDo = new DateTime(2031, 1, 1) }));
        }

        /// <summary>
        /// Informacja o wersji z serwera aktualizacji, czytana tak jak w AktualizacjaAplikacji (ta klasa ma
        /// pola okien WPF, więc pod Mono się nie wczytuje; jej UrlPlikInfoAktualizacja to to ustawienie).
        /// </summary>
        private static AktualizacjaInfo PobierzInformacjeOWersji()
        {
            using (Stream strumien = new WebClient().OpenRead(Properties.Settings.Default.AdresInfoAktualizacji))
                return (AktualizacjaInfo)new XmlSerializer(typeof(AktualizacjaInfo)).Deserialize(strumien);
        }

        [Fact]
        public void InformacjaOWersji_TaSamaBezOferty_NowszaZgloszona()
        {
            // AktualizacjaAplikacji.AktualnaWersja: wersja programu (TalviRix.exe).
            Version wersjaProgramu = typeof(AktualizacjaInfo).Assembly.GetName().Version;
            using (Serwer serwer = ZastepnikUslug.StartUslugProgramu())
            {
                AktualizacjaInfo taSama = PobierzInformacjeOWersji();
                Assert.False(taSama.JestBlad);
                Assert.Equal(0, taSama.NumerWersji.CompareTo(wersjaProgramu));

                serwer.PlikiAktualizacji.Pliki["AsystentInfo.xml"] = Encoding.UTF8.GetBytes(
                    "<AktualizacjaInfo><Major>2</Major><Minor>0</Minor><Build>11</Build><Revision>0</Revision>"
                    + "<SciezkaExe>https://localhost:44380/pliki/TalviRixSetup.exe</SciezkaExe></AktualizacjaInfo>");
                AktualizacjaInfo nowsza = PobierzInformacjeOWersji();
                Assert.True(nowsza.NumerWersji.CompareTo(wersjaProgramu) > 0);
                Assert.False(string.IsNullOrWhiteSpace(nowsza.SciezkaExe));
            }
        }

        [Fact]
        public void PlikModulow_PobranySprawdzonySchematem_ZmianaOpcjiWykrytaIZapisana()
        {
            // Nazwy pliku modułów programu i pliku trybu (napisy 1608 i 1640, README).
            string plik = Path.Combine(Ustawienia.KatalogRoaming, "1608"), tryb = Path.Combine(Ustawienia.KatalogRoaming, "1640");
            Directory.CreateDirectory(Ustawienia.KatalogRoaming);
            try
            {
                using (ZastepnikUslug.StartUslugProgramu())
                    UpdateManager.DownloadUpdateFile();

                // Schemat obok programu, jak w UpdateManager.CheckAndUpdate.
                var ustawienia = new XmlReaderSettings { ValidationType = ValidationType.Schema, XmlResolver = null };
                ustawienia.Schemas.Add(null, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "32736"));
                using (XmlReader czytnik = XmlReader.Create(tryb, ustawienia))
                    new XmlDocument().Load(czytnik);
                using (XmlReader czytnik = XmlReader.Create(new StringReader("<Moduly><Modul><Id>1</Id></Modul></Moduly>"), ustawienia))
                    Assert.Throws<XmlSchemaValidationException>(() => new XmlDocument().Load(czytnik));

                // Tak jak OknoGlowne.ReloadNewsData: opcja sygnałów dnia (napis 1028) zmieniona na serwerze.
                var programu = global::Klasy.XmlSerializacja.Serializacja("1608");
                var serwera = global::Klasy.XmlSerializacja.Serializacja("1640");
                Assert.False(UpdateManager.CompareModuleOptions(programu, serwera, ModulyAplikacji.SYGNALY_DNIA, ModuleLoadFlags.AccessLevel.Name));
                serwera.ListaModulow.Find(m => m.Id == (int)ModulyAplikacji.SYGNALY_DNIA).Opcje[0].Data = "0";
                Assert.True(UpdateManager.CompareModuleOptions(programu, serwera, ModulyAplikacji.SYGNALY_DNIA, ModuleLoadFlags.AccessLevel.Name));
                Assert.False(UpdateManager.CompareModuleOptions(programu, serwera, ModulyAplikacji.TERMINARZ, ModuleLoadFlags.AccessLevel.Module));

                UpdateManager.SaveModuleOption(programu, 2, "0", "1028");
                Assert.False(UpdateManager.CompareModuleOptions(global::Klasy.XmlSerializacja.Serializacja("1608"), serwera,
                    ModulyAplikacji.SYGNALY_DNIA, ModuleLoadFlags.AccessLevel.Name));
            }
            finally
            {
                File.Delete(plik);
                File.Delete(tryb);
            }
        }
    }
}
