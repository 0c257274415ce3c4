/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with zero padding, passing ciphertext
 * around as Base64. CreateAlgorithm builds a configured instance from a Base64 key and IV, and
 * Szyfruj and Deszyfruj both take that instance, so both directions must use the same key, IV and
 * block size. Decryption removes the zero padding by cutting the text at its first null character.
 */
using System;
using System.Security.Cryptography;
using System.IO;

namespace Nordazo.Szyfrowanie
{
    /// <summary>
    /// Zbiór funkcji szyfrujących.
    /// </summary>
    /// <remarks>http://security.stackexchange.com/a/33095 </remarks>
    public static class Szyfrowanie
    {
        /// <summary>
        /// Metoda fabrykująca obiekt instancji algorytmu szyfrowania, zaś ten z kolei
        /// służy do szyfrowania i deszyfrowania.
        /// </summary>
        /// <param name="klucz"></param>
        /// <param name="wartoscInicjujaca"></param>
        /// <returns></returns>
        public static RijndaelManaged CreateAlgorithm(string klucz, string wartoscInicjujaca)
        {
            // The default is a 256-bit block and key, so both Base64 strings must decode to 32
            // bytes each.
            return CreateAlgorithm(256, 256, klucz, wartoscInicjujaca);
        }
        /// <summary>
        /// Sizes are in bits and are set before Key and IV, so the decoded arrays must match them:
        /// keySize/8 bytes for the key and blockSize/8 bytes for the IV.
        /// </summary>
        public static RijndaelManaged CreateAlgorithm(int blockSize, int keySize, string key, string initialValue)
        {
            return new RijndaelManaged()
            {
                BlockSize = blockSize,
                KeySize = keySize,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.Zeros,
                Key = Convert.FromBase64String(key),
                IV = Convert.FromBase64String(initialValue)
            };
        }

        /// <summary>
        /// Szyfrowanie stringa.
        /// </summary>
        /// <param name="tekst"></param>
        /// <param name="algorytm"></param>
        /// <returns></returns>
        public static string Szyfruj(string tekst, RijndaelManaged algorytm)
        {
            // A null input is encrypted as an empty string.
            if (tekst == null)
                tekst = string.Empty;
            string zaszyfrowanyTekst = string.Empty;
            ICryptoTransform encryptor = algorytm.CreateEncryptor(algorytm.Key, algorytm.IV);
            using (MemoryStream memory = new MemoryStream())
            using (CryptoStream cs = new CryptoStream(memory, encryptor, CryptoStreamMode.Write))
            {
                // The writer is disposed before the buffer is read, so its buffered text and the
                // final zero-padded block are pushed through the CryptoStream. For example, "abc"
                // becomes 3 UTF-8 bytes, padded to one 32-byte block, which gives 44 Base64
                // characters.
                using (StreamWriter sw = new StreamWriter(cs))
                {
                    sw.Write(tekst);
                }
                zaszyfrowanyTekst = Convert.ToBase64String(memory.ToArray());
            }
            return zaszyfrowanyTekst;
        }

        /// <summary>
        /// Deszyfrowanie stringa.
        /// </summary>
        /// <param name="tekst"></param>
        /// <param name="algorytm"></param>
        /// <returns></returns>
        public static string Deszyfruj(string tekst, RijndaelManaged algorytm)
        {
            return Deszyfruj(tekst,algorytm,true);
        }
        /// <summary>
        /// When throwExceptions is false, a failure such as bad Base64 or a wrong key gives back an
        /// empty string.
        /// </summary>
        public static string Deszyfruj(string tekst, RijndaelManaged algorytm, bool throwExceptions)
        {
            string zniszczonyZaszyfrowanyTekst = string.Empty;
            if (tekst == null)
                tekst = string.Empty;

            try
            {
                ICryptoTransform encryptor = algorytm.CreateDecryptor(algorytm.Key, algorytm.IV);
                using (MemoryStream memory = new MemoryStream(Convert.FromBase64String(tekst)))
                using (CryptoStream cs = new CryptoStream(memory, encryptor, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs))
                {
                    zniszczonyZaszyfrowanyTekst = sr.ReadToEnd();
                    // Zero padding leaves null characters after the plaintext. For example, "abc"
                    // is followed by 29 nulls, the first one is at index 3, and the result is
                    // "abc". Any text that itself contains a null is also cut at that point.
                    if (algorytm.Padding == PaddingMode.Zeros)
                    {
                        int indexNulla = zniszczonyZaszyfrowanyTekst.IndexOf("\0");
                        if (indexNulla > -1)
                            zniszczonyZaszyfrowanyTekst = zniszczonyZaszyfrowanyTekst.Substring(0, indexNulla);
                    }
                }
            }
            catch
            {
                if (throwExceptions)
                    throw;
                else
                    tekst = string.Empty;
            }
            return zniszczonyZaszyfrowanyTekst;
        }
    }
}
