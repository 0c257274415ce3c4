// Zastępnik: usługi sieciowe programu uruchomione na tym komputerze (stubs/Services, README).
using System;
using System.Configuration;

namespace Services
{
    /// <summary>
    /// Uruchamia zastępnik usług pod adresami z ustawień "adres" i "adresHttp" i czeka na Enter.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            using (var serwer = new Serwer(new Uri(ConfigurationManager.AppSettings["adres"]), new Uri(ConfigurationManager.AppSettings["adresHttp"])))
            {
                serwer.Start();
                Console.WriteLine("Usługi działają pod adresem {0}. Enter kończy.", serwer.Adres);
                Console.ReadLine();
            }
        }
    }
}
