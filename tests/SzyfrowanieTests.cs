/*
 * Round-trips a fixed text through Szyfrowanie.Szyfruj and Deszyfruj, using a random Base64 key
 * and IV, at 128 and 256 bits.
 */
using System;
using System.Security.Cryptography;
using Nordazo.Szyfrowanie;
using Xunit;

namespace TalviRix.Tests
{
    public class SzyfrowanieTests
    {
        private static string Losowe(int bajty)
        {
            var dane = new byte[bajty];
            using (var generator = RandomNumberGenerator.Create())
                generator.GetBytes(dane);
            return Convert.ToBase64String(dane);
        }

        [Theory]
        [InlineData(128)]
        [InlineData(256)]
        public void SzyfrujIDeszyfruj_OdtwarzaTekst(int bity)
        {
            // The key and IV sizes come from bits divided by 8, so 128 gives 16 random bytes each
            // and 256 gives 32.
            string klucz = Losowe(bity / 8), iv = Losowe(bity / 8);
            // At 256 bits the two-argument overload is used; 128 bits passes both sizes
            // explicitly.
            RijndaelManaged algorytm = bity == 256
                ? Szyfrowanie.CreateAlgorithm(klucz, iv)
                : Szyfrowanie.CreateAlgorithm(bity, bity, klucz, iv);
            // Polish diacritics and "=" check that non-ASCII and punctuation survive the round
            // trip.
            const string tekst = "Zażółć gęślą jaźń, login=jan";

            string zaszyfrowany = Szyfrowanie.Szyfruj(tekst, algorytm);

            Assert.NotEqual(tekst, zaszyfrowany);
            Assert.Equal(tekst, Szyfrowanie.Deszyfruj(zaszyfrowany, algorytm));
        }
    }
}
