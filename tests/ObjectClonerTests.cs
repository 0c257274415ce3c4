/*
 * Tests ObjectCloner.Klonuj: with WLASCIWOSCI it returns a new object carrying the same values of
 * the read-write properties, and with NIC or a null source it returns null.
 */
using ObjectCloner;
using Xunit;

namespace TalviRix.Tests
{
    public class ObjectClonerTests
    {
        public class Wpis
        {
            public int Id { get; set; }
            public string Opis { get; set; }
            /// <summary>
            /// This getter-only property has no setter, so cloning has to copy the other properties
            /// without setting this one.
            /// </summary>
            public string TylkoDoOdczytu { get { return "stała"; } }
        }

        [Fact]
        public void Klonuj_KopiujeWlasciwosciDoOdczytuIZapisu()
        {
            var zrodlo = new Wpis { Id = 7, Opis = "urodziny" };

            var kopia = ObjectCloner.ObjectCloner.Klonuj(zrodlo, KlonowaneElementy.WLASCIWOSCI);

            Assert.NotSame(zrodlo, kopia);
            Assert.Equal(7, kopia.Id);
            Assert.Equal("urodziny", kopia.Opis);
        }

        [Fact]
        public void Klonuj_DajeDefaultDlaNicLubBrakuZrodla()
        {
            Assert.Null(ObjectCloner.ObjectCloner.Klonuj(new Wpis { Id = 1 }, KlonowaneElementy.NIC));
            // The type argument is given explicitly because a null source gives nothing to infer
            // it from.
            Assert.Null(ObjectCloner.ObjectCloner.Klonuj<Wpis>(null, KlonowaneElementy.WLASCIWOSCI));
        }
    }
}
