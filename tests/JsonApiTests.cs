using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using RefreshInterval;
using TalviRix.Klasy;
using TalviRix.Rejestr;
using TalviRix.Rejestr.Klucze;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Kanały JSON API czytane klasami programu (adresy z Klasy.Adresy) z zastępnika stubs/Services.
    /// </summary>
    public class JsonApiTests
    {
        /// <summary>
        /// Aktualności, sygnały dnia i foldery zakładek trzymają typy WPF (Visibility, Thickness), których
        /// Mono nie wczyta; ich kanały idą tu przez adresy i ApiClient do klas o tych samych polach.
        /// </summary>
        private class Wiadomosc
        {
            /// <summary>
            /// Only the fields that the assertions read are declared here.
            /// </summary>
            public int Id { get; set; }
            public string FormattedDate { get; set; }
        }

        /// <summary>
        /// A folder counts its bookmarks through a list of the same shape as a news item.
        /// </summary>
        private class Folder
        {
            public string Name { get; set; }
            public List<Wiadomosc> Bookmarks { get; set; }
        }

        [Fact]
        public void AktualnosciSygnalyZakladkiIKartki_PrzezAdresyProgramu()
        {
            using (ZastepnikUslug.StartUslugProgramu())
            {
                var api = new ApiClient();
                // The expected ids are in descending order, 103, 102, 101, which is the order the
                // client returns them in.
                Assert.Equal(new[] { 103, 102, 101 }, api.GetData<List<Wiadomosc>>(Adresy.LinkNews.adres).Content.Select(w => w.Id));
                // Kanał CBA: ten sam adres z tagiem (ListNews, Topics.CBA).
                var cba = api.GetData<List<Wiadomosc>>(Adresy.LinkNews.adres + "?tag=cba").Content;
                // The date is compared as the formatted text from the feed, not as a DateTime.
                Assert.Equal(new[] { "19 marca 2024", "18 marca 2024" }, cba.Select(w => w.FormattedDate));
                Assert.Equal(2, api.GetData<List<Wiadomosc>>(Adresy.LinkNewsBudget.adres).Content.Count);
                Assert.Equal(302, api.GetData<List<Wiadomosc>>(Adresy.LinkDailySignals.adres).Content[0].Id);
                // Foldery zakładek: adres z kluczem licencji (Logowanie.UstawAdresSpersonalizowanyZakladki).
                var foldery = api.GetData<List<Folder>>(Adresy.BookmarksFolders.adres + "klucz-platny").Content;
                // With the paid key, two folders come back, holding 2 and 1 bookmarks.
                Assert.Equal(new[] { 2, 1 }, foldery.Select(f => f.Bookmarks.Count));
                // The same address without a key yields a failed response, not an empty list.
                Assert.False(api.GetData<List<Folder>>(Adresy.BookmarksFolders.adres).Status);
                // Kartki z życzeniami: WishesCards czyta je do ObservableCollection, czego JavaScriptSerializer
                // Mono nie umie; klasa kartki jest ta sama.
                Assert.Equal(new[] { 1, 2 }, api.GetData<List<WishesCard>>(Adresy.LinkWishesCards.adres).Content.Select(k => k.Id));
            }
        }

        [Fact]
        public void WideoPodcastNowoscILicznikiNarzedzi_BladSerwisuDajeNieudanaOdpowiedz()
        {
            using (ZastepnikUslug.StartUslugProgramu())
            {
                // The constructor argument selects the feed: "api" returns the video and "podcast"
                // returns the podcast.
                Assert.Equal("Jak wystawić fakturę korygującą", new Media("api").GetMedia().Content.Title);
                Assert.Equal("Podcast: zmiany w VAT", new Media("podcast").GetMedia().Content.Title);
                // The @@br@@ marker stays in the name as literal text; the client does not turn it
                // into a line break.
                Assert.Equal("Nowość:@@br@@kartki z życzeniami", new GetNewestFeatures().GetDataNewestFeatures().Content.Nazwa);

                Response<Stats> zus = new Stats("zus").GetAmount();
                Assert.True(zus.Status);
                Assert.Equal("zus", zus.Content.Service);
                Assert.Equal(9, zus.Content.HowMany);
                // For an unknown service name, Status is false and Content is null, so callers
                // must check Status before reading Content.
                Response<Stats> nieznana = new Stats("nieznana").GetAmount();
                Assert.False(nieznana.Status);
                Assert.Null(nieznana.Content);
            }
        }

        [Fact]
        public void ListyForum_ZakladkaWybieraListe()
        {
            using (ZastepnikUslug.StartUslugProgramu())
            {
                // The constructor argument selects the list; an unknown name such as "inna" gives
                // a failed response.
                Assert.Equal("Korekta JPK po terminie", new ListForumPost("latest-topics").GetForumPost().Content[0].Name);
                Assert.Equal("Samochód w firmie od 2024", Assert.Single(new ListForumPost("most-popular").GetForumPost().Content).Name);
                // Link is a Uri that keeps the #3 fragment pointing at the comment.
                Assert.Equal(new Uri("http://localhost:44381/forum/temat/55.htm#3"), Assert.Single(new ListForumPost("latest-comments").GetForumPost().Content).Link);
                Assert.False(new ListForumPost("inna").GetForumPost().Status);

                // The parameterless constructor serves the topic sections and the observed topics,
                // which take their own address.
                var dzialy = new ListForumPost().GetForumPostTopic().Content;
                Assert.Equal(new[] { "VAT", "PIT" }, dzialy[0].Topics.Select(t => t.Name));
                var obserwowane = new ListForumPost().GetObservedForumPosts(Adresy.LinkForumObservedTopics.adres + "klucz").Content;
                Assert.Equal(2, obserwowane.Sum(o => o.NewPostCount));
                Assert.True(obserwowane[1].LastPost.LoggedUser);
                // The post date is read into a DateTime of 19 March 2024, 09:30.
                Assert.Equal(new DateTime(2024, 3, 19, 9, 30, 0), obserwowane[0].LastPost.PostDate);
            }
        }

        [Fact]
        public void ArtykulyIPrzepisyPoGodzinach_OczyszczoneIStronami()
        {
            using (ZastepnikUslug.StartUslugProgramu())
            {
                // The argument selects the article set; 2 and 3 give different topics of the day.
                Response<ArticlesAfterHours> dom = new ArticlesAfterHours().GetArticles(2);
                // The expected text is the cleaned form: the trailing space in the excerpt is
                // kept, and characters such as & and quotes appear literally.
                Assert.Equal("Od czego zacząć… ", dom.Content.TopicOfDay.Excerpt);
                Assert.Equal("Przycinanie & nawożenie.", dom.Content.TopicOfDay.Content);
                Assert.Equal("Bazylia, mięta i tymianek.", dom.Content.OtherArticles.Articles[0].Excerpt);
                Assert.Equal("Zioła \"na parapecie\".", dom.Content.OtherArticles.Articles[0].Content);
                Assert.Equal("Weekend w Sandomierzu", new ArticlesAfterHours().GetArticles(3).Content.TopicOfDay.Title);
                // DeletePatterns strips the wrapping div with its class, leaving only the inner
                // text "Sadzonki".
                var temat = new TopicOfDay { Excerpt = "<div class=\"wstep\">Sadzonki</div>" };
                temat.DeletePatterns();
                Assert.Equal("Sadzonki", temat.Excerpt);

                // Kierunek 1 (rosnąco) po tytule, po dwa przepisy na stronie; przepisem dnia jest najnowszy.
                Response<ArticlesAfterHours> strona1 = new ArticlesAfterHours().GetCulinaryArticles(1, "TYTUL", 1);
                // Arguments are direction, sort field and page. With two recipes per page and
                // three recipes in all, page 1 holds two recipes and PagesCount is 2.
                Assert.Equal(new[] { "Bigos myśliwski", "Sernik krakowski" }, strona1.Content.OtherArticles.Articles.Select(a => a.Title));
                Assert.Equal(2, strona1.Content.OtherArticles.PagesCount);
                Assert.Equal(703, strona1.Content.TopicOfDay.Id);
                // Page 2 holds the single remaining recipe.
                Assert.Equal("Zakwas, kiełbasa & jajko.", new ArticlesAfterHours().GetCulinaryArticles(1, "TYTUL", 2).Content.OtherArticles.Articles.Single().Content);
                // Direction 0 with the DATA sort puts 703 first, the same recipe that is the
                // recipe of the day.
                Assert.Equal(703, new ArticlesAfterHours().GetCulinaryArticles(0, "DATA", 1).Content.OtherArticles.Articles[0].Id);
                // Page 3 lies past PagesCount and gives a failed response.
                Assert.False(new ArticlesAfterHours().GetCulinaryArticles(1, "TYTUL", 3).Status);
            }
        }

        [Fact]
        public void KsiazkaKucharska_PrzepisDodanyIUsuniety()
        {
            // The same key string is written to the registry here and appended to the cookbook
            // address below.
            const string klucz = "klucz-ksiazki";
            using (RegistryKey rejestr = Registry.CurrentUser.CreateSubKey(Sciezki.SecurePath.Sciezka))
                rejestr.SetValue(Machine.PlatneKlucz.Klucz, klucz);
            try
            {
                using (ZastepnikUslug.StartUslugProgramu())
                {
                    // Adres książki, jak go składa okno przepisów: adres api.php z kluczem licencji.
                    string adres = Adresy.LinkCookbookApi.adres + klucz;
                    // Judging by the results below, second argument 1 adds a recipe to the book
                    // and 2 removes it.
                    new UpdateRecipe().SetUpdateRecipe(702, 1);
                    new UpdateRecipe().SetUpdateRecipe(701, 1);

                    // Sorted ascending by title, Bigos comes before Żurek.
                    var ksiazka = new MyCookbook().GetCookbook(adres, 1, "TYTUL");
                    Assert.Equal(new[] { "Bigos myśliwski", "Żurek na zakwasie" }, ksiazka.Content.Select(w => w.Article.Title));

                    new UpdateRecipe().SetUpdateRecipe(702, 2);
                    // After recipe 702 is removed, only 701 is left, even with sort direction 0.
                    Assert.Equal(701, new MyCookbook().GetCookbook(adres, 0, "TYTUL").Content.Single().Article.Id);
                }
            }
            finally
            {
                // Removes the program's registry key, so the licence value does not carry over
                // into other tests.
                RejestrTests.UsunKluczProgramu();
            }
        }

        [Fact]
        public void OdstepOdswiezania_ZSerwisuAlboDomyslny()
        {
            using (ZastepnikUslug.StartUslugProgramu())
                Assert.Equal(600, new IntervalClient().GetInterval());
            Assert.Equal(900, new IntervalClient().GetInterval());
        }
    }
}
