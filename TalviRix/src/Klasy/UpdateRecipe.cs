/*
 * Sends one recipe's article id and a stored key to a remote cooking API, either to add it or to
 * remove it. SetUpdateRecipe fills both properties and then picks a call. Each call serializes the
 * whole object as the JSON body, adds a fixed "Klucz" header, blocks until the response arrives,
 * and returns its status code, which SetUpdateRecipe discards.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using TalviRix.Rejestr;
using Newtonsoft.Json;

namespace TalviRix.Klasy
{
    public class UpdateRecipe
    {


        /// <summary>
        /// The property names become the JSON field names in the request body, so renaming them
        /// changes what the server receives.
        /// </summary>
        public int articleId { get; set; }
        public string key { get; set; }

        public void SetUpdateRecipe(int articleId , int updateMethod)
        {
            this.articleId = articleId;
            this.key = ObslugaRejestru.PlatneKlucz;

            // Only 1 adds; 0, 2 or any other value deletes.
            if (updateMethod == 1)
            {
                AddRecipe();
            }
            else { DeleteRecipe(); }
            
        }


        public int AddRecipe()
        {
           
            HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(Adresy.LinkAfterWorkCookingRecipe.adres);
            client.DefaultRequestHeaders.Add("Klucz","API_KEY_PLACEHOLDER");

            

            var content = new StringContent(new JavaScriptSerializer().Serialize(this),
                                                    Encoding.UTF8,
                                                    "application/json");
            
            // Result blocks the calling thread, and a send failure surfaces as an
            // AggregateException.
            HttpResponseMessage response = client.PostAsync("api/CookingAPI", content).Result;
            // Non-success codes are returned, not thrown; for example, NotFound yields 404.
            return (int)response.StatusCode;
           
        }



        public int DeleteRecipe()
        {
            HttpClient client = new HttpClient();


            // A full request message is built because DeleteAsync takes no body. It targets the
            // base address itself rather than api/CookingAPI.
            HttpRequestMessage request = new HttpRequestMessage()
            {
                Method = HttpMethod.Delete,
                RequestUri = new Uri(Adresy.LinkAfterWorkCookingRecipe.adres),
                Content = new StringContent(JsonConvert.SerializeObject(this), Encoding.UTF8, "application/json")
            };

            request.Headers.Add("Klucz", "API_KEY_PLACEHOLDER");


            HttpResponseMessage response = client.SendAsync(request).Result;

            return (int)response.StatusCode;
        }

    }
}
