using System;

namespace UrlHistory
{
    /// <summary>
    /// Wpis historii odwiedzin: adres i czas jego zapamiętania. Nazwy metod są takie, jakich używa RecentUrlTracker.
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
        internal DateTimeOffset iYM7reOtY()
        {
            return czasOdwiedzin;
        }

        /// <summary>
        /// Odwiedzony adres.
        /// </summary>
        internal Uri r4SRCsVAU()
        {
            return adres;
        }
    }
}
