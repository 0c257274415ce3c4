using System;
using TalviRix.NordazoAsystentSerwisReference;

namespace TalviRix
{
    /// <summary>
    /// Stan sprawdzania płatnych dostępów (OknoGlowne.RefreshAccessRights): chwila, na którą dostęp
    /// musi być ważny.
    /// </summary>
    internal sealed class AccessCheckState
    {
        /// <summary>
        /// Chwila sprawdzenia (koniec pobierania dostępów).
        /// </summary>
        public DateTime FromDate;

        /// <summary>
        /// Dostęp jest ważny, gdy <see cref="FromDate"/> leży między jego datą od i datą do.
        /// </summary>
        public bool BSNsylZPr5(Dostep dostep)
        {
            return dostep != null && dostep.DataOd <= FromDate && FromDate <= dostep.DataDo;
        }
    }
}
