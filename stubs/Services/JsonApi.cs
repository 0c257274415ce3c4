// Zastępnik: JSON API programu (aktualności, sygnały dnia, wideo i podcast, nowości, liczniki
// narzędzi, forum, zakładki, artykuły i przepisy "po godzinach", książka kucharska, kartki z
// życzeniami, odstęp odświeżania), mały działający zamiennik odpowiadający z pliku danych Api.json
// (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace Services
{
    /// <summary>
    /// Odpowiada pod "&lt;adres&gt;api/" według nazwy adresu (ostatni człon ścieżki) i wartości
    /// zapytania; to, czego nie ma, daje 404. Plik danych trzyma odpowiedzi pod nazwami adresów; pola
    /// spoza klas programu: Tagi aktualności (filtr "?tag="), Data przepisów (sortowanie po dacie).
    /// Książki kucharskie (według klucza licencji) i wysłane kartki trzyma w pamięci, póki działa.
    /// Odczytem jest każda metoda poza POST i DELETE: program podaje ją z tablicy napisów.
    /// </summary>
    public class JsonApi : UslugaHttp
    {
        private const string KoncowkaKsiazki = "myCookbook";

        /// <summary>
        /// Nazwy, pod którymi plik danych trzyma dane adresów złożonych, a nie gotowe odpowiedzi.
        /// </summary>
        private static readonly string[] Zlozone = { "LinkStats", "Article", "CulinaryArticle", "BookmarksFolders", "ForumObservedTopics" };

        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private readonly Dictionary<string, object> dane;
        private readonly Dictionary<string, List<Dictionary<string, object>>> ksiazki = new Dictionary<string, List<Dictionary<string, object>>>();
        private readonly List<Dictionary<string, object>> wyslaneKartki = new List<Dictionary<string, object>>();

        public JsonApi(string dane)
        {
            this.dane = (Dictionary<string, object>)json.DeserializeObject(dane);
        }

        public void Start(Uri adres)
        {
            Start("api/", adres);
        }

        protected override void Obsluz(HttpListenerContext kontekst)
        {
            HttpListenerRequest zapytanie = kontekst.Request;
            string[] sciezka = zapytanie.Url.AbsolutePath.Trim('/').Split('/');
            string nazwa = sciezka[sciezka.Length - 1];
            object odpowiedz;
            lock (dane)
            {
                if (zapytanie.HttpMethod == "POST")
                    odpowiedz = Dodaj(nazwa, Tresc(zapytanie));
                else if (zapytanie.HttpMethod == "DELETE")
                    odpowiedz = Usun(nazwa, Tresc(zapytanie));
                else
                    odpowiedz = Czytaj(sciezka.Length > 1 ? sciezka[sciezka.Length - 2] : null, nazwa, zapytanie.QueryString);
            }
            if (odpowiedz == null)
            {
                kontekst.Response.StatusCode = 404;
                return;
            }
            kontekst.Response.ContentType = "application/json; charset=utf-8";
            Odpowiedz(kontekst, json.Serialize(odpowiedz));
        }

        private Dictionary<string, object> Tresc(HttpListenerRequest zapytanie)
        {
            using (var czytnik = new StreamReader(zapytanie.InputStream, Encoding.UTF8))
                return json.DeserializeObject(czytnik.ReadToEnd()) as Dictionary<string, object>;
        }

        private object Czytaj(string rodzic, string nazwa, NameValueCollection parametry)
        {
            object wynik;
            // LinkStats/<usługa>: licznik jednej usługi.
            if (rodzic == "LinkStats")
            {
                var liczniki = (Dictionary<string, object>)dane["LinkStats"];
                return liczniki.TryGetValue(nazwa, out wynik) ? new Dictionary<string, object> { { "Service", nazwa }, { "HowMany", wynik } } : null;
            }
            // Article/<kategoria>: artykuł dnia i pozostałe artykuły kategorii.
            if (rodzic == "Article")
                return ((Dictionary<string, object>)dane["Article"]).TryGetValue(nazwa, out wynik) ? wynik : null;
            if (nazwa.StartsWith("CulinaryArticle"))
                return Przepisy(nazwa.Substring("CulinaryArticle".Length));
            if (nazwa.EndsWith(KoncowkaKsiazki))
                return KsiazkaKucharska(nazwa.Substring(0, nazwa.Length - KoncowkaKsiazki.Length), parametry);
            // Zakładki i obserwowane tematy forum: program dokleja do nazwy klucz licencji (i datę).
            if (nazwa.StartsWith("BookmarksFolders"))
                return nazwa.Length > "BookmarksFolders".Length ? dane["BookmarksFolders"] : null;
            if (nazwa.StartsWith("ForumObservedTopics"))
                return nazwa.Length > "ForumObservedTopics".Length ? dane["ForumObservedTopics"] : null;
            if (Zlozone.Contains(nazwa) || !dane.TryGetValue(nazwa, out wynik))
                return null;
            string tag = parametry["tag"];
            if (tag != null && wynik is object[])
                return ((object[])wynik).Where(w => Tagi(w).Contains(tag, StringComparer.OrdinalIgnoreCase)).ToArray();
            return wynik;
        }

        private static IEnumerable<string> Tagi(object wpis)
        {
            object tagi;
            return ((Dictionary<string, object>)wpis).TryGetValue("Tagi", out tagi) ? ((object[])tagi).Cast<string>() : Enumerable.Empty<string>();
        }

        /// <summary>
        /// Pole sortowania z zapytania (DATA, TYTUL, TAGI, TEKST) jako pole artykułu.
        /// </summary>
        private static string Pole(string pole)
        {
            return pole == "TYTUL" ? "Title" : pole == "TAGI" ? "CulinaryType" : pole == "TEKST" ? "Content" : "Data";
        }

        /// <summary>
        /// Kierunek 0 malejąco ("Malejąco" w oknie programu), inny rosnąco.
        /// </summary>
        private static IEnumerable<T> Sortuj<T>(IEnumerable<T> wpisy, int kierunek, Func<T, object> klucz)
        {
            return kierunek == 0 ? wpisy.OrderByDescending(klucz, Comparer<object>.Default) : wpisy.OrderBy(klucz, Comparer<object>.Default);
        }

        /// <summary>
        /// Strona przepisów: "&lt;kierunek&gt;&lt;napis 32516&gt;&lt;pole&gt;&lt;napis 32532&gt;&lt;strona&gt;" (napisy
        /// z tablicy programu); przepisem dnia jest najnowszy.
        /// </summary>
        private object Przepisy(string zapytanie)
        {
            string po = StringTable.Strings.u62qixKY9I(32516), przed = StringTable.Strings.u62qixKY9I(32532);
            int i = zapytanie.IndexOf(po), j = i < 0 ? -1 : zapytanie.IndexOf(przed, i + po.Length);
            int kierunek, strona;
            if (j < 0 || !int.TryParse(zapytanie.Substring(0, i), out kierunek) || !int.TryParse(zapytanie.Substring(j + przed.Length), out strona))
                return null;
            string pole = Pole(zapytanie.Substring(i + po.Length, j - i - po.Length));
            var przepisy = (Dictionary<string, object>)dane["CulinaryArticle"];
            var artykuly = ((object[])przepisy["Articles"]).Cast<Dictionary<string, object>>().ToList();
            int rozmiar = (int)przepisy["RozmiarStrony"], stron = (artykuly.Count + rozmiar - 1) / rozmiar;
            if (strona < 1 || strona > stron)
                return null;
            return new Dictionary<string, object>
            {
                { "TopicOfDay", Sortuj(artykuly, 0, a => a["Data"]).First() },
                { "OtherArticles", new Dictionary<string, object>
                    {
                        { "PagesCount", stron },
                        { "TotalItems", artykuly.Count },
                        { "Articles", Sortuj(artykuly, kierunek, a => a[pole]).Skip((strona - 1) * rozmiar).Take(rozmiar).ToArray() }
                    } }
            };
        }

        private List<Dictionary<string, object>> Ksiazka(string klucz)
        {
            List<Dictionary<string, object>> ksiazka;
            if (!ksiazki.TryGetValue(klucz, out ksiazka))
                ksiazki[klucz] = ksiazka = new List<Dictionary<string, object>>();
            return ksiazka;
        }

        /// <summary>
        /// Książka kucharska klucza licencji, który stoi w nazwie przed "myCookbook" (po "api.php", gdy
        /// jest). recipeId niesie kierunek sortowania, jak pierwsza wartość adresu przepisów: tak podają
        /// go okna programu; sort to pole.
        /// </summary>
        private object KsiazkaKucharska(string klucz, NameValueCollection parametry)
        {
            if (klucz.StartsWith("api.php"))
                klucz = klucz.Substring("api.php".Length);
            int kierunek;
            if (klucz.Length == 0 || !int.TryParse(parametry["recipeId"], out kierunek))
                return null;
            string pole = Pole(parametry["sort"]);
            return Sortuj(Ksiazka(klucz), kierunek, w => pole == "Data" ? w["CreateDate"] : ((Dictionary<string, object>)w["Article"])[pole]).ToArray();
        }

        /// <summary>
        /// Przepis z treści {"articleId", "key"} i klucz licencji; null, gdy którego brak.
        /// </summary>
        private Dictionary<string, object> Przepis(Dictionary<string, object> tresc, out string klucz)
        {
            object id, wartosc;
            klucz = tresc != null && tresc.TryGetValue("key", out wartosc) ? wartosc as string : null;
            if (string.IsNullOrEmpty(klucz) || !tresc.TryGetValue("articleId", out id))
                return null;
            return ((object[])((Dictionary<string, object>)dane["CulinaryArticle"])["Articles"]).Cast<Dictionary<string, object>>()
                .FirstOrDefault(a => Equals(a["Id"], id));
        }

        private object Dodaj(string nazwa, Dictionary<string, object> tresc)
        {
            string klucz;
            // Przepis do książki kucharskiej (program wysyła go pod "api/CookingAPI").
            if (nazwa == "CookingAPI")
            {
                var przepis = Przepis(tresc, out klucz);
                if (przepis == null)
                    return null;
                var ksiazka = Ksiazka(klucz);
                if (!ksiazka.Any(w => w["Article"] == przepis))
                    ksiazka.Add(new Dictionary<string, object> { { "Article", przepis }, { "CreateDate", DateTime.Now } });
                return przepis;
            }
            // Kartka z życzeniami: pod ścieżką z tablicy napisów programu (napis 32652).
            object id;
            if (nazwa == Resources2.ResourceStrings.GetString(32652) && tresc != null && tresc.TryGetValue("cardId", out id)
                && ((object[])dane["WishesCards"]).Any(k => Equals(((Dictionary<string, object>)k)["Id"], id))
                && new[] { "addressee", "sender" }.All(p => tresc.ContainsKey(p) && !string.IsNullOrEmpty(tresc[p] as string)))
            {
                wyslaneKartki.Add(tresc);
                return tresc;
            }
            return null;
        }

        private object Usun(string nazwa, Dictionary<string, object> tresc)
        {
            string klucz = null;
            var przepis = nazwa == "AfterWorkCookingRecipe" ? Przepis(tresc, out klucz) : null;
            if (przepis == null || Ksiazka(klucz).RemoveAll(w => w["Article"] == przepis) == 0)
                return null;
            return przepis;
        }
    }
}
