/*
 * Holds one news item as read from the feed, plus display state: whether it is shown or collapsed
 * and whether the user has opened it. Only IsVisited raises PropertyChanged, so a bound view does
 * not refresh when any other property is changed after binding. DeletePatterns decodes HTML
 * entities in the title and teaser in place. VisitedNews pairs an item id with the topic it came
 * from.
 */
using System;
using System.Web;
using System.ComponentModel;
using System.Windows;

namespace TalviRix.Klasy
{
    public class News: INotifyPropertyChanged
    {
        private int _id;
        private string _title;
        private string _teaser;
        private Uri _link;
        private string _visibleDateFrom;
        private string _formattedDate;
        private Visibility _isVisible;
        private string _source;
        private bool _isVisited;

        public int Id { get => _id; set => _id = value; }
        public string Title { get => _title; set => _title = value; }
        public string Teaser { get => _teaser; set => _teaser = value; }
        public Uri Link { get => _link; set => _link = value; }
        public string VisibleDateFrom { get => _visibleDateFrom; set => _visibleDateFrom = value; }
        public string FormattedDate { get => _formattedDate; set => _formattedDate = value; }
        public Visibility IsVisible { get => _isVisible; set => _isVisible = value; }
        public string Source { get => _source; set => _source = value; }       
        public event PropertyChangedEventHandler PropertyChanged;
        public bool IsVisited
        {
            get { return _isVisited; }
            set
            {
                // Assigning the current value returns early, so no change event is raised when
                // nothing changed.
                if (_isVisited == value)
                    return;
                _isVisited = value;
                OnProperyChanged(nameof(IsVisited));
            }
        }
        private void OnProperyChanged(string propertyName)
        {
            // Copying the handler to a local first means that a subscriber removed between the
            // null check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler == null)
            {
                return;
            }
            handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public void DeletePatterns()
        {
            // Decoding turns entity text such as "&amp;" into "&". Running it twice would also
            // decode text that the first pass produced.
            Teaser = HttpUtility.HtmlDecode(Teaser);
            Title = HttpUtility.HtmlDecode(Title);
        }
    }

    public class VisitedNews
    {
        private int _id;
        private string _source;

        public int Id { get => _id; set => _id = value; }
        public string Source { get => _source; set => _source = value; }

        public VisitedNews(int id, string source)
        {
            _id = id;
            _source = source;
        }
    }
}
