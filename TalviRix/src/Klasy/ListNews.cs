/*
 * Fetches a list of news items for one topic through the inherited GetData call and prepares them
 * for display. The topic given at construction picks the feed address. On a successful response
 * each item is HTML-decoded and stamped with that topic as its source. Items are then flagged so
 * that only the first of each run of equal FormattedDate values is Visible and the rest are
 * Collapsed.
 */
using System.Collections.Generic;
using TalviRix.Enums;
using TalviRix.Funkcje;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;

namespace TalviRix.Klasy
{
    public class ListNews : ApiClient
    {        
        private string _appTopic;
        private List<News> _newsList;

        public List<News> NewsList
        {
            get
            {
                return _newsList;
            }

            set
            {
                _newsList = value;
            }
        }

        public ListNews(string appTopic)
        {
            _appTopic = appTopic;
        }
        /// <summary>
        /// Picks the feed address from the topic; any topic other than Nordazo or CBA falls back
        /// to the budget feed.
        /// </summary>
        public Response<List<News>> GetNews()
        {
            string reference;
            if(_appTopic == Topics.Nordazo)
                reference = Adresy.LinkNews.adres;
            else if(_appTopic == Topics.CBA)
                reference = Adresy.LinkNews.adres + "?tag=cba";
            else
                reference = Adresy.LinkNewsBudget.adres;

            var newsList = GetData<List<News>>(reference);
            // On a failed response the list is returned as received, with no decoding, source or
            // visibility set.
            if(newsList.Status==true)
            {
                foreach (var item in newsList.Content)
                {
                    item.DeletePatterns();
                    item.Source = _appTopic;
                }
                        
                for (int i = 0; i < newsList.Content.Count; i++)
                {
                    // Each item is compared only with the one before it, so dates A, A, B, A give
                    // Visible, Collapsed, Visible, Visible; grouping holds only when the feed
                    // returns items ordered by date.
                    if (i == 0 || newsList.Content[i].FormattedDate != newsList.Content[i - 1].FormattedDate)
                        newsList.Content[i].IsVisible = Visibility.Visible;
                    else 
                        newsList.Content[i].IsVisible = Visibility.Collapsed;
                }
            }
            return newsList;
        }

    }
}
