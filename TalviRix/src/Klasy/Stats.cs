using Newtonsoft.Json;
using System.Net.Http;
using System.Runtime.CompilerServices;

namespace TalviRix.Klasy
{
    public class Stats : ApiClient
    {
        public string Service { get; set; }
        public int HowMany { get; set; }

        /// <summary>
        /// Used by the deserializer, which fills Service and HowMany from the answer.
        /// </summary>
        public Stats()
        {
        }

        /// <summary>
        /// Counter of one service, e.g. "zus".
        /// </summary>
        public Stats(string service)
        {
            Service = service;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Response<Stats> GetAmount()
        {
            // Service is appended to the address as one path segment, with no escaping.
            Response<Stats> response = GetData<Stats>(Adresy.LinkStats.adres + "/" + Service);
            if (response.Status)
            {
                // Copies the requested service into the result, replacing whatever the response
                // carried.
                response.Content.Service = Service;
            }
            return response;
        }
    }
}
