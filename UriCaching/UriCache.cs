using System;
using System.Collections.Concurrent;

namespace UriCaching
{
    /// <summary>
    /// Pamięć podręczna adresów proxy wyznaczonych dla adresów docelowych.
    /// </summary>
    public class UriCache
    {
        private readonly ConcurrentDictionary<Uri, Uri> adresy = new ConcurrentDictionary<Uri, Uri>();

        /// <summary>
        /// Zapamiętany adres proxy dla adresu docelowego albo null.
        /// </summary>
        public Uri Resolve(Uri cel)
        {
            Uri proxy;
            return adresy.TryGetValue(cel, out proxy) ? proxy : null;
        }

        /// <summary>
        /// Zapamiętanie adresu proxy dla adresu docelowego.
        /// </summary>
        public void Store(Uri cel, Uri proxy)
        {
            adresy[cel] = proxy;
        }

        /// <summary>
        /// Konfiguracja się zmieniła: zapamiętane adresy są nieaktualne.
        /// </summary>
        public void NeedToUpdateConfig()
        {
            adresy.Clear();
        }
    }
}
