/*
 * Downloads an ASX XML document and returns the absolute addresses held in the href attributes of
 * REF elements inside ENTRY elements under a root ASX element. The whole response is read into
 * memory first, and an empty or all-blank response gives an empty list. Network errors, malformed
 * XML and any other exception are swallowed, so the result may be empty or only partly filled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using TalviRix.Radio.Interfaces;

namespace TalviRix.Radio.Helpers
{
    public class RmfOnlineServerListParser : IOnlineServerListParser
    {
        public List<Uri> Parse(Uri serverListAddress)
        {
            var uriCollection = new List<Uri>();

            try
            {
                using (Stream aStream = new WebClient().OpenRead(serverListAddress))
                {
                    using (TextReader reader = new StreamReader(aStream))
                    {
                        string pLSText = reader.ReadToEnd();

                        if (pLSText != null && !String.IsNullOrEmpty(pLSText.Trim()))
                        {
                            XmlDocument xmlDoc = new XmlDocument();
                            // With no resolver, loading does not fetch external DTDs or entities
                            // that the document refers to.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.LoadXml(pLSText);

                            // ASX names are matched in any case (XPath itself is case-sensitive),
                            // and only from the document root.
                            var listUrlNodes = xmlDoc.SelectNodes("*[translate(name(),'ASX','asx')='asx']/*[translate(name(),'ENTRY','entry')='entry']/*[translate(name(),'REF','ref')='ref']/@*[translate(name(),'HREF','href')='href']").Cast<XmlNode>();
                            if (listUrlNodes != null && listUrlNodes.Any())
                            {
                                // For an attribute node, InnerText is the attribute's value, so
                                // each string here is one href.
                                foreach (string hrefString in listUrlNodes.Select(x => x.InnerText))
                                {
                                    // Blank values are skipped before parsing; any value that
                                    // TryCreate does not accept as an absolute address is also
                                    // dropped.
                                    if (!String.IsNullOrEmpty(hrefString.Trim()))
                                    {
                                        Uri uri = null;
                                        if (Uri.TryCreate(hrefString, UriKind.Absolute, out uri))
                                        {
                                            uriCollection.Add(uri);
                                        }
                                    }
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

            // Addresses come back in the order their REF elements appear in the document.
            return uriCollection;
        }
    }
}
