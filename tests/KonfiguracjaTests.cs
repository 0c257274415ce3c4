/*
 * Tests the general settings section without WPF, through the same XmlSerializer that reads the
 * settings file. The first test round-trips pinned modules, bar edge and subject kind, and reads
 * an older file with no pinned list. The second checks which property changes raise
 * PropertyChanged, and that switching sounds off also switches off some voice announcements.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Klasy;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Sekcje ustawień użytkownika bez WPF. Całego pliku (<see cref="Konfiguracja"/>) Mono nie
    /// wczyta, bo <see cref="KonfiguracjaTerminarza"/> trzyma WPF-owe <c>Visibility</c>; sekcja
    /// ogólna przechodzi przez ten sam <see cref="XmlSerializer"/>, którego używa
    /// <c>ConfigurationManager</c>, i ma w pliku ten sam element.
    /// </summary>
    public class KonfiguracjaTests
    {
        /// <summary>
        /// Serializes into a string, so the test can check the written XML text as well as read it
        /// back.
        /// </summary>
        private static string Zapisz(KonfiguracjaOgolna sekcja)
        {
            var tekst = new StringWriter();
            new XmlSerializer(typeof(KonfiguracjaOgolna)).Serialize(tekst, sekcja);
            return tekst.ToString();
        }

        private static KonfiguracjaOgolna Wczytaj(string xml)
        {
            return (KonfiguracjaOgolna)new XmlSerializer(typeof(KonfiguracjaOgolna)).Deserialize(new StringReader(xml));
        }

        [Fact]
        public void KonfiguracjaOgolna_NowaPrzyjmujePineskiIWracaZPliku()
        {
            // Tak jak przy braku pliku ustawień: sekcja z wartościami domyślnymi.
            var ogolna = new KonfiguracjaOgolna();
            ogolna.ListaModulPineska.Add(new ModulPineska(3, true));
            ogolna.LokalizacjaPaskaProgramu = AppBarEdge.Right;
            ogolna.ApplicationSubjectKind = ApplicationSubjectKind.BUDGET;
            ogolna.ApplicationSubjectKindSelected = true;

            string xml = Zapisz(ogolna);
            var wczytana = Wczytaj(xml);

            // The edge is written as the number 2, not as the enum name.
            Assert.Contains("<LokalizacjaPaskaProgramu>2</LokalizacjaPaskaProgramu>", xml);
            var pineska = Assert.Single(wczytana.ListaModulPineska);
            Assert.Equal(3, pineska.Modul);
            Assert.True(pineska.Wartosc);
            Assert.Equal(AppBarEdge.Right, wczytana.LokalizacjaPaskaProgramu);
            Assert.Equal(ApplicationSubjectKind.BUDGET, wczytana.ApplicationSubjectKind);
            Assert.True(wczytana.ApplicationSubjectKindSelected);

            // Plik zapisany, gdy lista była jeszcze pusta (null), nie ma jej elementu.
            var starsza = Wczytaj("<KonfiguracjaOgolna><PoziomGlosnosci>40</PoziomGlosnosci></KonfiguracjaOgolna>");
            Assert.Equal(40, starsza.PoziomGlosnosci);
            // Exists would throw on a null list, so reading a file without the element must still
            // leave a usable list.
            Assert.False(starsza.ListaModulPineska.Exists(p => p.Modul == 3));
        }

        [Fact]
        public void KonfiguracjaOgolna_ZmianaDochodziDoSluchaczy_WylaczenieDzwiekowWylaczaKomunikatyGlosowe()
        {
            var ogolna = new KonfiguracjaOgolna
            {
                OdtwarzajDzwieki = true,
                InformujGlosowoPelnaGodzina = true,
                InformujGlosowoOSygnalachDnia = true,
                InformujGlosowoOUruchomieniuProgramu = true,
                InformujGlosowoOAktualnosciach = true,
            };
            var zmiany = new List<string>();
            ogolna.PropertyChanged += (s, e) => zmiany.Add(e.PropertyName);

            // Setting the volume to 0 on a fresh section raises no event, so zmiany is still empty
            // when the cascade below is checked.
            ogolna.PoziomGlosnosci = 0;
            Assert.Empty(zmiany);

            ogolna.OdtwarzajDzwieki = false;

            // Turning sounds off raises its own change first, then switches off three voice flags
            // in this order; the news announcement flag stays on and raises nothing.
            Assert.Equal(new[] { "OdtwarzajDzwieki", "InformujGlosowoPelnaGodzina", "InformujGlosowoOSygnalachDnia", "InformujGlosowoOUruchomieniuProgramu" }, zmiany);
            Assert.False(ogolna.InformujGlosowoOSygnalachDnia);
            Assert.True(ogolna.InformujGlosowoOAktualnosciach);
        }
    }
}
