/*
 * Plain data holders for forum listings are filled by ListForumPost, which inherits GetData from
 * ApiClient, asks it for a typed list at a chosen address and returns the Response wrapper
 * unchanged. Each fetch method works on its own. Only GetForumPost reads the stored bookmark, so
 * that value must be set through the constructor or the property before the call.
 */
using System;
using System.Collections.Generic;

namespace TalviRix.Klasy
{
    /// <summary>
    /// A named category whose Topics list holds its sub-topics; like every reference field here,
    /// Topics is null until something assigns it, so check it before iterating.
    /// </summary>
    public class ForumPostTopic
    {
        #region Pola
        String name;
        Uri link;
        List<Topic> topics;
        #endregion

        #region Polaczenia

        public String Name { get => name; set => name = value; }
        public Uri Link { get => link; set => link = value; }
        public List<Topic> Topics { get => topics; set => topics = value; }

        #endregion
    }

    public class Topic
    {
        #region Pola
        String name;
        Uri link;
        #endregion

        #region Polaczenia

        public String Name { get => name; set => name = value; }
        public Uri Link { get => link; set => link = value; }

        #endregion
    }
    public class ForumPosts
    {
        #region Pola
        String name;
        Uri link;
        #endregion

        #region Polaczenia

        public String Name { get => name; set => name = value; }
        public Uri Link { get => link; set => link = value; }

        #endregion
    }
    /// <summary>
    /// Klasa opisująca obserwowany wątek
    /// </summary>
    public class BookmarksForumPosts
    {
        #region Pola
        String name;
        Uri link;
        /// <summary>
        /// DateTime is a value type, so this is never null and holds DateTime.MinValue when no date
        /// was set.
        /// </summary>
        System.DateTime bookmarksDate;
        LastPost lastPost;
        /// <summary>
        /// Stays zero when the data sets no count.
        /// </summary>
        int newPostCount;
        #endregion

        #region Polaczenia

        public String Name { get => name; set => name = value; }
        public Uri Link { get => link; set => link = value; }
        public DateTime BookmarksDate { get => bookmarksDate; set => bookmarksDate = value; }
        public LastPost LastPost { get => lastPost; set => lastPost = value; }
        public int NewPostCount { get => newPostCount; set => newPostCount = value; }
        #endregion
    }
    public class LastPost
    {
        #region Pola
        String username;
        System.DateTime postDate;
        bool loggedUser;
        #endregion

        #region Polaczenia

        public String Username { get => username; set => username = value; }
        public DateTime PostDate { get => postDate; set => postDate = value; }
        public bool LoggedUser { get => loggedUser; set => loggedUser = value; }

        #endregion
    }
    /// <summary>
    /// Has one list field per kind of listing, but the methods below only return their results and
    /// never store them in these fields.
    /// </summary>
    public class ListForumPost : ApiClient
    {
        #region Pola
        List<ForumPostTopic> listPost;
        List<ForumPosts> listPostsForum;
        List<BookmarksForumPosts> bookmarksForumPosts;
        string bookmark;
        #endregion

        #region Polaczenia

        public List<ForumPostTopic> ListPost { get => listPost; set => listPost = value; }
        public List<ForumPosts> ListPostsForum { get => listPostsForum; set => listPostsForum = value; }
        public List<BookmarksForumPosts> BookmarksForumPosts { get => bookmarksForumPosts; set => bookmarksForumPosts = value; }
        public string Bookmark { get => bookmark; set => bookmark = value; }

        #endregion

        /// <summary>
        /// Leaves the bookmark null, so GetForumPost matches no branch unless Bookmark is assigned
        /// afterwards.
        /// </summary>
        public ListForumPost()
        {
        }

        /// <summary>
        /// Lista wątków jednej zakładki: "latest-topics", "most-popular" albo "latest-comments".
        /// </summary>
        public ListForumPost(string bookmark)
        {
            this.bookmark = bookmark;
        }

        #region Metody
        /// <summary>
        /// Ta metoda pobiera listę forum dla wątków: najnowsze,popularne i ostatnie komentarze
        /// </summary>
        /// <returns>lista obiektów forum</returns>
        public Response<List<ForumPosts>> GetForumPost()
        {
            // Starts empty so that there is a value even when no branch below assigns one.
            string adres = string.Empty;

            // The comparisons are exact and case-sensitive, so "Latest-Topics" matches nothing; a
            // null or unmatched bookmark keeps the empty address and it is still passed to
            // GetData.
            if(Bookmark == "latest-topics")
            {
                adres = Adresy.LinkForumLatestTopicsApi.adres;
            }
            else if (Bookmark == "most-popular")
            {
                adres = Adresy.LinkForumMostPopularApi.adres;
            }
            else if (Bookmark == "latest-comments")
            {
                adres = Adresy.LinkForumLatestCommentsApi.adres;
            }

            // The Response from ApiClient is handed back unchanged, so callers read its Content
            // themselves.
            var response = base.GetData<List<ForumPosts>>(adres);
            return response;
        }

        /// <summary>
        /// Ta metoda pobiera listę forum dla wątków: podział tematyczny
        /// </summary>
        /// <returns>lista obiektów forum</returns>
        public Response<List<ForumPostTopic>> GetForumPostTopic()
        {
            // Uses a fixed address and ignores the Bookmark field.
            var response = base.GetData<List<ForumPostTopic>>(Adresy.LinkForumThematicDivisionApi.adres);
            return response;
        }
        /// <summary>
        /// Ta metoda pobiera listę obserwowanych forum 
        /// </summary>
        /// <returns>lista obiektów forum</returns>
        public Response<List<BookmarksForumPosts>> GetObservedForumPosts(string adres)
        {
            // Unlike the other fetchers, the address comes from the caller, and the Bookmark field
            // plays no part.
            var response = base.GetData<List<BookmarksForumPosts>>(adres);
            return response;
        }
        #endregion
    }
}
