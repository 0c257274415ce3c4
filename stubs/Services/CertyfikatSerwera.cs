// Zastępnik: usługi sieciowe programu uruchomione na tym komputerze (stubs/Services, README).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Mono.Security.Authenticode;
using Mono.Security.X509;

namespace Services
{
    /// <summary>
    /// Certyfikat HTTPS serwera zastępczego. HttpListener Mono bierze certyfikat portu z plików
    /// ~/.config/.mono/httplistener/&lt;port&gt;.cer i &lt;port&gt;.pvk; tu powstają przy pierwszym starcie
    /// (samopodpisany certyfikat dla localhost), a kolejne starty ich używają.
    /// </summary>
    internal static class CertyfikatSerwera
    {
        public static X509Certificate2 Przygotuj(int port)
        {
            string katalog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "httplistener");
            string plikCer = Path.Combine(katalog, port + ".cer"), plikPvk = Path.Combine(katalog, port + ".pvk");
            if (!File.Exists(plikCer) || !File.Exists(plikPvk))
            {
                Directory.CreateDirectory(katalog);
                var klucz = new RSACryptoServiceProvider(2048);
                var certyfikat = new X509CertificateBuilder(3)
                {
                    SerialNumber = Guid.NewGuid().ToByteArray(),
                    IssuerName = "CN=localhost",
                    SubjectName = "CN=localhost",
                    NotBefore = DateTime.UtcNow.AddDays(-1),
                    NotAfter = DateTime.UtcNow.AddYears(10),
                    SubjectPublicKey = klucz,
                    Hash = "SHA256"
                };
                new PrivateKey { RSA = klucz }.Save(plikPvk);
                File.WriteAllBytes(plikCer, certyfikat.Sign(klucz));
            }
            return new X509Certificate2(plikCer);
        }
    }
}
