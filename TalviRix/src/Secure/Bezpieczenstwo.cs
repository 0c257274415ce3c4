using System.Security.Cryptography;
using System.Text;

namespace TalviRix.Secure
{
    /// <summary>
    /// Skróty MD5 i ochrona danych (DPAPI) dla rejestru, aktywacji i zapamiętanych danych logowania.
    /// </summary>
    public class Bezpieczenstwo
    {
        /// <summary>
        /// Skrót MD5 tekstu w UTF-8; brak tekstu liczy się jak tekst pusty.
        /// </summary>
        public static byte[] ComputeMd5Hash(string tekst)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(Encoding.UTF8.GetBytes(tekst ?? string.Empty));
            }
        }

        /// <summary>
        /// Szyfruje dane przez DPAPI; odszyfruje je tylko ten sam użytkownik (lub komputer) w zakresie <paramref name="zakres"/>.
        /// </summary>
        public byte[] ProtectBytes(byte[] dane, DataProtectionScope zakres)
        {
            return ProtectedData.Protect(dane, null, zakres);
        }

        /// <summary>
        /// Odszyfrowuje dane zaszyfrowane przez <see cref="ProtectBytes"/>; cudze lub uszkodzone dane rzucają wyjątek.
        /// </summary>
        public byte[] UnprotectBytes(byte[] dane, DataProtectionScope zakres)
        {
            return ProtectedData.Unprotect(dane, null, zakres);
        }
    }
}
