/*
 * Downloads a text list from the given address and returns each absolute address found on its
 * File1 lines, reading one line at a time. Any error while downloading or reading is swallowed, so
 * the caller gets whatever was collected up to that point, which may be empty.
 */
using System;
using System.Collections.Generic;
using TalviRix.Radio.Interfaces;

namespace TalviRix.Radio.Helpers
{
    public class RadioZlotePrzebojeOnLineServerParser : IOnlineServerListParser
    {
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
                            // Only the File1 entry counts, its key in any case; the address is all
                            // after the first '=', so one with '=' in its query stays whole.
                            string[] sReadSplit = sReadLine.Split(new[] { '=' }, 2);
                            // Lines without '=' yield one piece and are skipped, as are keys such
                            // as File2.
                            if (sReadSplit.Length == 2 && string.Equals(sReadSplit[0].Trim(), "File1", StringComparison.OrdinalIgnoreCase))
                            {
                                // The value is trimmed first; relative or malformed addresses fail
                                // TryCreate and are dropped without an error.
                                if (Uri.TryCreate(sReadSplit[1].Trim(), UriKind.Absolute, out uri))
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

            // When more than one File1 line is present, every valid one is returned, in file
            // order.
            return uriCollection;
        }
    }
}
