using System;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Single news item of a video or podcast feed as shown in the assistant.
    /// </summary>
    public class MediaNews
    {
        /// <summary>
        /// Title of the item or series; Link opens the portal page on click, ImageUrl is the icon
        /// beside the title.
        /// </summary>
        private string title;
        private Uri link;
        private Uri imageUrl;

        /// <summary>
        /// Tytuł wiadomsoci lbu serii.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// Adres do strony w portalu, gdy kliknięto na tytuł wiadomości w asystencie.
        /// </summary>
        public Uri Link
        {
            get { return link; }
            set { link = value; }
        }

        /// <summary>
        /// Adres do ikony wyświetlanej obok tytułu wiadomości.
        /// </summary>
        public Uri ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }
    }
}
