/*
 * Downloads a JSON document with one synchronous web request and deserializes it into the caller's
 * chosen type, wrapping the outcome in a Response whose flag reports success. An empty body and
 * any exception (network errors, error HTTP statuses that GetResponse throws as WebException, JSON
 * errors, bad casts) all end in a Response built with false.
 */
namespace TalviRix.Klasy
{
    using System;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;

    using TalviRix.Klasy;

    using System.Web.Script.Serialization;

    public class ApiClient
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Response<DataPackage> GetData<DataPackage>(String apiUrl)
        {
            try
            {
                WebRequest webRequest = WebRequest.Create(apiUrl);
                // The request method, the header name and the header value are all strings read
                // from StringTable.Strings.u62qixKY9I by id.
                webRequest.Method = StringTable.Strings.u62qixKY9I(32382);
                webRequest.Headers[StringTable.Strings.u62qixKY9I(32392)] = StringTable.Strings.u62qixKY9I(32420);

                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                String result = null;
                using (Stream stream = response.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(stream);
                    // The whole body is read into memory before any parsing starts.
                    result = sr.ReadToEnd();
                    sr.Close();
                }
                
                // A null or empty body counts as failure and is never handed to the serializer.
                if (String.IsNullOrEmpty(result))
                {
                    return new Response<DataPackage>(false);
                }

                // The length limit is set to the body's own length, which lifts the serializer's
                // default cap of 2,097,152 characters; for example, a 5,000,000-character body
                // gets a limit of 5,000,000.
                JavaScriptSerializer js = new JavaScriptSerializer() { MaxJsonLength = result.Length };
                return new Response<DataPackage>(true, (DataPackage)js.Deserialize(result, typeof(DataPackage)));
            }
            catch
            {               
                // Every failure ends here, so callers see only a false status and cannot tell the
                // cause.
                return new Response<DataPackage>(false);
            }
        }
    }
}
