/*
 * Picks an endpoint when constructed and later fetches a single MediaNews from it via the
 * inherited GetData.
 */
namespace TalviRix.Klasy
{
    public class Media:ApiClient
    {
        private string tmp;

        public Media(string media)
        {
            // Any value other than "api", including null, selects the podcast address.
            if(media == "api")
            {
                tmp = Adresy.LinkVideoHelperApi.adres;
            }
            else
            {
                tmp = Adresy.LinkLastPodcast.adres;
            }
        }

        public Response<MediaNews> GetMedia()
        {
           return  this.GetData<MediaNews>(tmp);
        }


    }
}
