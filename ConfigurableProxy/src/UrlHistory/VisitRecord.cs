using System;

namespace UrlHistory
{
    /// <summary>
    /// Wpis historii odwiedzin: adres i czas jego zapamiętania.
    /// </summary>
    internal sealed class VisitRecord
    {
        private readonly Uri adres;
        private readonly DateTimeOffset czasOdwiedzin;

        internal VisitRecord(Uri adres, DateTimeOffset czasOdwiedzin)
        {
            this.adres = adres;
            this.czasOdwiedzin = czasOdwiedzin;
        }

        /// <summary>
        /// Czas odwiedzin.
        /// </summary>
        internal DateTimeOffset VisitTime()
        {
            return czasOdwiedzin;
        }

        /// <summary>
        /// Odwiedzony adres.
        /// </summary>
        internal Uri Url()
        {
            return adres;
        }
    }
}
