/*
 * Holds one wish card and posts it as JSON to a fixed service address, returning the HTTP outcome
 * as text. Send serializes the whole object and waits for the reply synchronously.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Net;

namespace App.WishCards
{
    class WishCard
    {
        [JsonProperty("cardId")]
        public int CardId { get; set; }
        [JsonProperty("addressee")]
        public string Addressee { get; set; }
        [JsonProperty("sender")]
        public string Sender { get; set; }
        [JsonProperty("content")]
        public string Content { get; set; }
        [JsonProperty("copy")]
        public bool Copy { get; set; }

        public WishCard(int cardId, string addressee, string sender, string content, bool copy)
        {
            CardId = cardId;
            Addressee = addressee;
            Sender = sender;
            Content = content;
            Copy = copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Send()
        {
            // A fresh HttpClient is built on each call and disposed by the using block, so nothing
            // is kept between sends.
            using (HttpClient httpClient = new HttpClient { BaseAddress = new Uri(TalviRix.Klasy.Adresy.LinkSendWishes.adres) })
            {
                httpClient.DefaultRequestHeaders.Add(Resources2.ResourceStrings.GetString(32392), Resources2.ResourceStrings.GetString(32420));
                // Serializing this object yields the keys cardId, addressee, sender, content and
                // copy, taken from the JsonProperty attributes.
                StringContent content = new StringContent(JsonConvert.SerializeObject(this), Encoding.UTF8, Resources2.ResourceStrings.GetString(32616));
                // Result blocks the caller until the reply arrives, and a network failure throws
                // an AggregateException instead of returning a status string.
                HttpResponseMessage response = httpClient.PostAsync(Resources2.ResourceStrings.GetString(32652), content).Result;
                HttpStatusCode statusCode = response.StatusCode;
                // A sent card gives just "OK", which callers take as success. Any other status
                // gives its name, a separator string, then the reason phrase, shown as the error.
                if (statusCode == HttpStatusCode.OK)
                    return statusCode.ToString();
                return string.Concat(statusCode.ToString(), Resources2.ResourceStrings.GetString(32678), response.ReasonPhrase);
            }
        }
    }
}
