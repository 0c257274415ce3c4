/*
 * Supplies clients for the login web service from a lazily created singleton. On first use of
 * Instance the constructor reads an endpoint address from an embedded app.config resource and
 * builds an HTTPS BasicHttpBinding, storing both in static fields. GetClient then combines the
 * two, or falls back to the client's parameterless constructor when no address was found or
 * construction throws.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Reflection;
using System.IO;
using System.Diagnostics.Eventing.Reader;
using TalreTra.LogowanieWebService;

namespace TalreTra
{
    public class LogowanieWebServiceConnectionProxy
    {

        private static EndpointAddress endpointAddress = null;
        private static BasicHttpBinding binding = null;
        private static object syncObject = new Object();
        /// <summary>
        /// volatile together with the lock below gives double-checked locking: the second null test
        /// inside the lock stops two threads that both saw null from each creating an instance.
        /// </summary>
        private static volatile LogowanieWebServiceConnectionProxy instance;

        public static LogowanieWebServiceConnectionProxy Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncObject)
                    {
                        if (instance == null) instance = new LogowanieWebServiceConnectionProxy();
                    }
                }
                return instance;
            }
        }

        private LogowanieWebServiceConnectionProxy()
        {
            // Both setters swallow their own errors, so a missing or unreadable resource leaves
            // endpointAddress null instead of failing construction.
            this.SetAddress();
            this.SetBinding();
        }

        private void SetAddress()
        {
            try
            {
                var stream = GetResourceContent("app.config");
                if (stream != null)
                {
                    var endpoint = GetAddresFromStream(stream);
                    if (!String.IsNullOrEmpty(endpoint))
                    {
                        endpointAddress = new EndpointAddress(endpoint);
                    }
                }
            }
            catch
            {
            }
        }

        private void SetBinding()
        {
            try
            {
                binding = new BasicHttpBinding();
                // Both limits are 65536000 bytes (62.5 MiB) and kept equal, which BasicHttpBinding
                // requires in its default buffered transfer mode.
                binding.MaxBufferSize = 65536000;
                binding.MaxReceivedMessageSize = 65536000;
                // Transport mode secures the channel with HTTPS.
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            catch
            {
            }
        }
        public logowaniePortTypeClient GetClient()
        {
            try
            {
                // With no address from the resource, the parameterless constructor takes endpoint
                // and binding from the application's own configuration.
                if (endpointAddress != null)
                {
                    return new logowaniePortTypeClient(binding, endpointAddress);
                }
                else
                {
                    return new logowaniePortTypeClient();
                }
            }
            catch
            {
                return new logowaniePortTypeClient();
            }
        }

        /// <summary>
        /// Returns readable resource.
        /// </summary>
        private Stream GetResourceContent(String resourceName)
        {
            Stream resourceStream = null;

            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                // Manifest resource names carry the assembly name as prefix, so for an assembly
                // named X the file must be embedded as X.app.config; only an exact match counts,
                // otherwise null is returned.
                String resource = Assembly.GetExecutingAssembly().GetManifestResourceNames().FirstOrDefault(x => x.Equals(myAssembly.GetName().Name + "." + resourceName));
                if (resource != null)
                {
                    resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resource);
                }
            }
            catch
            { }

            return resourceStream;
        }

        /// <summary>
        /// Returns the first endpoint address from specified stream.
        /// </summary>
        /// <param name="stream">Stream</param>
        private String GetAddresFromStream(Stream stream)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps the loader from fetching external DTDs or entities.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(stream);
                stream.Flush();
                stream.Position = 0;


                // Endpoints are scanned in document order and the first address attribute found is
                // returned, skipping endpoints without one; a parse error or no match gives an
                // empty string, which SetAddress ignores.
                var nodes = xmlDoc.GetElementsByTagName("endpoint");
                foreach (var node in nodes)
                {
                    foreach (XmlAttribute attribute in ((XmlNode)node).Attributes)
                    {
                        if (attribute.Name == "address")
                        {
                            return attribute.Value;
                        }
                    }
                }
            }
            catch
            { }

            return String.Empty;
        }

    }
}
