/*
 * Writes a small modules XML file into the roaming settings folder and reads it back by bare file
 * name through XmlSerializacja.Serializacja. It checks the interval, the module ids in file order
 * and the first module's option name. Once the file is deleted, the same call must return null.
 */
using System.IO;
using System.Linq;
using ASYSTENTUstawienia;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Plik ustawień modułów w katalogu programu (%APPDATA%\TalviRix), czytany przez XmlSerializacja.
    /// </summary>
    public class PlikModulowTests
    {
        [Fact]
        public void Serializacja_CzytaPlikModulow_BrakPlikuToNull()
        {
            string nazwa = "ModulyTestowe.xml", sciezka = Path.Combine(Ustawienia.KatalogRoaming, nazwa);
            Directory.CreateDirectory(Ustawienia.KatalogRoaming);
            File.WriteAllText(sciezka, "<Moduly><Interval>900</Interval>"
                + "<Modul><Id>17</Id><Data>2</Data><Nazwa>Reklama pionowa</Nazwa><Opcje><Opcja><Nazwa>1012</Nazwa><Data>1</Data></Opcja></Opcje></Modul>"
                + "<Modul><Id>18</Id><Data>1</Data><Nazwa>Reklama pozioma</Nazwa></Modul></Moduly>");
            try
            {
                var moduly = global::Klasy.XmlSerializacja.Serializacja(nazwa);
                Assert.Equal(900, moduly.Interval);
                Assert.Equal(new[] { 17, 18 }, moduly.ListaModulow.Select(m => m.Id));
                Assert.Equal("1012", moduly.ListaModulow[0].Opcje.Single().Nazwa);
            }
            finally
            {
                // Deleting in finally removes the file even when an assertion fails, and it sets
                // up the missing-file check below.
                File.Delete(sciezka);
            }
            Assert.Null(global::Klasy.XmlSerializacja.Serializacja(nazwa));
        }
    }
}
