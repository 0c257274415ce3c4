/*
 * Implements IWebProxy by choosing a proxy for each destination from a ProxyConfig: fixed manual
 * addresses, a PAC script or auto-discovery, the last two through WinHttpBasedProxy. Resolved
 * proxies are kept in a UriCache. Any PropertyChanged on the config or on either of its two
 * addresses calls NeedToUpdateConfig on that cache. GetProxy tries the cache first, works out the
 * proxy on a miss and stores only non-null results, while IsBypassed matches exclusion patterns
 * separately.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security;
using ConfigurableProxy.Enums;
using AssemblyInfoProject;
using ConfigurableProxy.Tools.WinHttpBasedProxy;
using UriCaching;
namespace ConfigurableProxy.Entities
{
    public class ConfigurableProxy : IWebProxy
    {
        private readonly UriCache uriCache;
        public ProxyConfig Config
        {
            get
            {
                return config;
            }
            private set
            {
                config = (value);
            }
        }
        private ProxyConfig config;
        public ICredentials Credentials
        {
            get
            {
                return credentials;
            }
            set
            {
                credentials = value;
            }
        }
        private ICredentials credentials;
        public ConfigurableProxy(ProxyConfig config)
        {
            uriCache = new UriCache();
            Config = config;
            // Removing before adding keeps this instance's handler from being attached to Config
            // twice.
            Config.PropertyChanged -= OnConfigPropertyChanged;
            Config.PropertyChanged += OnConfigPropertyChanged;
            // Edits inside an address raise only on the address itself, so both are watched too.
            Config.HTTPAddress.PropertyChanged += OnConfigPropertyChanged;
            Config.SSLAddress.PropertyChanged += OnConfigPropertyChanged;
        }
        private void OnConfigPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // One handler serves the config and both addresses, so an edit in any of them reaches
            // the cache.
            uriCache.NeedToUpdateConfig();
        }
        public Uri GetProxy(Uri destination)
        {
            Uri proxy = null;
            try
            {
                // A cache hit is returned without reading Config at all.
                proxy = uriCache.Resolve(destination);
                if (proxy != null)
                {
                    return proxy;
                }
                if (Config.ConfigType == ConfigType.MANUAL)
                {
                    if (string.Compare(destination.Scheme, "http", true) == 0)
                    {
                        proxy = new Uri(string.Format("http://{0}{1}", Config.HTTPAddress.Address,
                            Config.HTTPAddress.Port > 0 ? ":" + Config.HTTPAddress.Port.ToString() : string.Empty));
                    }
                    else if (string.Compare(destination.Scheme, "https", true) == 0)
                    {
                        // When set, https traffic reuses the HTTP address instead of SSLAddress.
                        if (Config.UseHTTPAdressAsDefault)
                        {
                            proxy = new Uri(string.Format("http://{0}{1}", Config.HTTPAddress.Address,
                                Config.HTTPAddress.Port > 0 ? ":" + Config.HTTPAddress.Port.ToString() : string.Empty));
                        }
                        else
                        {
                            // The SSL proxy is still addressed with the http scheme. In MANUAL
                            // mode, schemes other than http and https, such as ftp, leave proxy
                            // null.
                            proxy = new Uri(string.Format("http://{0}{1}",
                                Config.SSLAddress.Address,
                                Config.SSLAddress.Port > 0 ? ":" + Config.SSLAddress.Port.ToString() : string.Empty));
                        }
                    }
                }
                else if (Config.ConfigType == ConfigType.AUTO_SCRIPT)
                {
                    // The product name from GetUserAgent is passed along as the user agent.
                    proxy = WinHttpBasedProxy.GetProxyForUrlUsingPac(destination, Config.AutoConfigUrl,
                        GetUserAgent());
                }
                else if (Config.ConfigType == ConfigType.AUTO_DISCOVER)
                {
                    proxy = WinHttpBasedProxy.GetProxyForUrlUsingAutoDiscover(destination, GetUserAgent());
                }
                // Null results are not stored, so a later call for the same destination works the
                // proxy out again.
                if (proxy != null)
                {
                    uriCache.Store(destination, proxy);
                }
            }
            catch
            {
                // Any exception, including a malformed address that Uri rejects, becomes null,
                // which callers of IWebProxy read as going direct.
                proxy = null;
            }
            return proxy;
        }
        /// <summary>
        /// Uses the entry assembly's product name, or the calling assembly's when there is no entry
        /// assembly. It returns an empty string when no info is found.
        /// </summary>
        private string GetUserAgent()
        {
            AssemblyInfoElement info = null;
            Assembly assembly = Assembly.GetEntryAssembly();
            if (assembly == null)
            {
                assembly = Assembly.GetCallingAssembly();
            }
            if (assembly != null)
            {
                info = new AssemblyInfoClass().Info(assembly);
            }
            if (info != null)
            {
                return info.AssemblyProduct;
            }
            return string.Empty;
        }
        public bool IsBypassed(Uri host)
        {
            bool result = false; ;


            var excludeList = Config.ExcludePatternsList();
            if (excludeList != null && excludeList.Any())
            {
                foreach (string exclude in excludeList)
                {
                    if (exclude.Length > 0 && host.AbsoluteUri.Contains(exclude))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
