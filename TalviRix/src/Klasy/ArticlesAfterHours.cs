/*
 * Fetches an article listing from one of two API addresses, using ApiClient.GetData for the
 * request and for deserializing into this same type. The result carries a TopicOfDay and an
 * OtherArticles. On success, DeletePatterns runs first on each article in OtherArticles.Articles
 * and then on the topic of the day. A failed Response is returned without changes.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class ArticlesAfterHours : ApiClient
    {
        private TopicOfDay topicOfDay;
        private OtherArticles otherArticles;

        public TopicOfDay TopicOfDay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return topicOfDay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                topicOfDay = value;
            }
        }

        public OtherArticles OtherArticles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return otherArticles;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                otherArticles = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Response<ArticlesAfterHours> GetCulinaryArticles(Int32 recipeId, String sort, Int32 page)
        {
            // The URL joins the culinary base address, the recipe id, a table string, the sort
            // value, a second table string and the page number; sort is inserted as given, with no
            // escaping.
            String URL = String.Concat(new Object[] { Adresy.LinkCulinaryArticleApi.adres, recipeId, StringTable.Strings.u62qixKY9I(32516), sort, StringTable.Strings.u62qixKY9I(32532), page });
            var response = this.GetData<ArticlesAfterHours>(URL);
            // Cleaning runs only when Status is true; a null OtherArticles, Articles list or
            // TopicOfDay in the JSON would throw here, which is outside GetData's catch.
            if (response.Status)
            {
                foreach (Article article in response.Content.OtherArticles.Articles)
                    article.DeletePatterns();
                response.Content.TopicOfDay.DeletePatterns();
            }
            return response;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Response<ArticlesAfterHours> GetArticles(Int32 categoryId)
        {
            // The category id is appended to the base address as one path segment.
            String URL = String.Concat(Adresy.LinkArticleApi.adres, "/", categoryId);
            // Same fetch-and-clean sequence as GetCulinaryArticles; for example, category 7
            // requests the article base address followed by "/7".
            var response = this.GetData<ArticlesAfterHours>(URL);
            if (response.Status)
            {
                foreach (Article article in response.Content.OtherArticles.Articles)
                    article.DeletePatterns();
                response.Content.TopicOfDay.DeletePatterns();
            }
            return response;
        }
    }
}
