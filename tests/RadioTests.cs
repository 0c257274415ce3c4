using System;
using System.Linq;
using TalviRix.Radio.Entities;
using TalviRix.Radio.Helpers;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Stacje zakładki radia: adres strumienia stacji z listą serwerów czytany przed odtworzeniem (tak
    /// jak robi to ZakładkaRadio) z list ASX i PLS zastępnika.
    /// </summary>
    public class RadioTests
    {
        [Fact]
        public void AdresStrumienia_ZListyAsxIPls()
        {
            var stacje = RadioManager.Instance.RadioStations.Cast<RadioStation>().ToList();
            RadioStation rmf = stacje.Single(s => s.Id == 4), zlote = stacje.Single(s => s.Id == 5), zet = stacje.Single(s => s.Id == 1);
            Assert.True(rmf.DynamicallyGetStreamAddress);
            Assert.False(zet.DynamicallyGetStreamAddress);
            Assert.NotNull(zet.StreamAddress);

            using (ZastepnikUslug.StartUslugProgramu())
            {
                rmf.GetStreamAddress();
                zlote.GetStreamAddress();
            }

            // ASX wielkimi literami: pierwszy serwer z listy.
            Assert.Equal(new Uri("http://localhost:44381/radio/rmf.mp3"), rmf.StreamAddress);
            // PLS: wpis "file1" małymi literami, adres z "=" w zapytaniu.
            Assert.Equal(new Uri("http://localhost:44381/radio/zloteprzeboje.mp3?jakosc=128"), zlote.StreamAddress);
        }
    }
}
