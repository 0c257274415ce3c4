using System;
using System.Collections.Generic;
using TalviRix.Radio.Interfaces;

namespace TalviRix.Radio.Helpers
{
    public class RadioZlotePrzebojeOnLineServerParser : IOnlineServerListParser
    {
        /// <summary>
        /// Reads a plain-text playlist line by line; any network or parse failure is swallowed, so
        /// callers get an empty or partial list, never an exception.
        /// </summary>
        public List<Uri> Parse(Uri serverListAddress)
        {
            List<Uri> uriCollection = new List<Uri>();
            Uri uri = null;

            try
            {
                using (System.IO.Stream aStream = new System.Net.WebClient().OpenRead(serverListAddress))
                {
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(aStream))
                    {
                        string sReadLine;
                        while ((sReadLine = reader.ReadLine()) != null)
                        {
                            // Contains also matches File10, File11 and so on, so each of those
                            // lines adds its address too.
                            if (sReadLine.Contains("File1"))
                            {
                                string[] sReadSplit = sReadLine.Split('=');

                                if (sReadSplit != null && sReadSplit[1] != null && Uri.TryCreate(sReadSplit[1], UriKind.Absolute, out uri))
                                {
                                    uriCollection.Add(uri);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            return uriCollection;
        }
    }
}
