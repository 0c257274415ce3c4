/*
 * Groups the Uri values for one radio entry: web page, stream, image and an optional spare stream.
 * Both constructors set the first three through the same code.
 */
using System;

namespace TalviRix.Klasy
{
    public class AdresRadio
    {
        public Uri WebSiteAddress { get; set; }
        public Uri StreamAddress { get; set; }
        public Uri ImageUrl { get; set; }
        /// <summary>
        /// Stays null after the three-argument constructor; only the four-argument one, which first
        /// chains to it, assigns it.
        /// </summary>
        public Uri SpareStreamAddress { get; set; }

        public AdresRadio(Uri webSiteAddress, Uri stremAddress, Uri imageUrl)
        {
            
            WebSiteAddress = webSiteAddress;
            StreamAddress = stremAddress;
            ImageUrl = imageUrl;
        }

        /// <summary>
        /// As the three-address form, with a second stream address kept in reserve.
        /// </summary>
        public AdresRadio(Uri webSiteAddress, Uri stremAddress, Uri imageUrl, Uri spareStreamAddress) : this(webSiteAddress, stremAddress, imageUrl)
        {
            SpareStreamAddress = spareStreamAddress;
        }
    }
}
