/*
 * Holds one page of other articles together with paging totals. The counts are nullable, so an
 * absent page count or item total stays null and can be told apart from zero.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows;

namespace TalviRix.Klasy
{
    /// <summary>
	/// Other articles with paging data
	/// </summary>
	public class OtherArticles
	{
        private int? _pagesCount;
        private int? _totalItems;
        private List<Article> _articles;

        public int? PagesCount { get => _pagesCount; set => _pagesCount = value; }
        public int? TotalItems { get => _totalItems; set => _totalItems = value; }
        public List<Article> Articles { get => _articles; set => _articles = value; }
    }
}
