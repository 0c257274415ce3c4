using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;

namespace TalviRix.Klasy
{
    /// <summary>
    /// Only IsChecked raises PropertyChanged; the Id and link properties change silently, so bound
    /// views see only selection changes.
    /// </summary>
    public class WishesCard : INotifyPropertyChanged 
    {
        // implementacja INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed; the caller supplies
        /// the sender.
        /// </summary>
        private void notifyPropertyChanged(Object sender, String name)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(sender, new PropertyChangedEventArgs(name));
        }

        // id
        int _Id = 0;
        public int Id { get { return _Id; } set { _Id = value; } }

        // link do miniaturki
        Uri _ThumbnailLink;
        public Uri ThumbnailLink { get { return _ThumbnailLink; } set { _ThumbnailLink = value; } }

        // link do podglądu
        Uri _PreviewLink;
        public Uri PreviewLink { get { return _PreviewLink; } set { _PreviewLink = value; } }

        // link do pełnego obrazu
        Uri _FullImage;
        public Uri FullImage { get { return _FullImage; } set { _FullImage = value; } }

        // czy zdjęcie jest wybrane
        bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                _IsChecked = value;
                // The property name comes from a lambda, so it follows a rename of IsChecked.
                notifyPropertyChanged(this, ClassExtensionProject.MembersOf<WishesCard>.GetName(o => o.IsChecked));
            }
        }
    }
    /// <summary>
    /// GetWishesCards builds and returns a separate collection instead of filling this instance.
    /// </summary>
    public class WishesCards : ObservableCollection<WishesCard>
    {
        /// <summary>
        /// Metoda zwraca listę wszystkich dostępnych kartek z życzeniami
        /// </summary>
        public Response<ObservableCollection<WishesCard>> GetWishesCards()
        {
            try
            {
                WebRequest request = WebRequest.Create(Adresy.LinkWishesCards.adres);
                request.Method = "GET";
                request.ContentType = "application/json";
                // A failed request or an HTTP error status throws here and ends in the catch
                // below.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                string bufor = null;
                using (Stream stream =
                    response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    bufor = reader.ReadToEnd();
                    reader.Close();
                }
                // deserializajca
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                // The JSON size limit is set to the length of the text just read, so a large list
                // is not rejected by the serializer's default limit.
                serializer.MaxJsonLength = bufor.Length;
                var stringList = (ObservableCollection<WishesCard>)serializer.Deserialize(bufor, typeof(ObservableCollection<WishesCard>));

                // ustawiam izChecked na false
                foreach (var it in stringList)
                {
                    // Each card starts unselected whatever the JSON held.
                    it.IsChecked = false;
                }
                return new Response<ObservableCollection<WishesCard>>(true, stringList);

            }
            catch
            {
                // Any exception, from the network, the reading or the deserialization, becomes a
                // failure response with no list.
                return new Response<ObservableCollection<WishesCard>>(false);
            }
        }

        public WishesCards() { }
    }
}
