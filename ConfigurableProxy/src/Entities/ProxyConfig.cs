/*
 * Gathers the settings for one proxy setup: mode, auto-config URL, separate HTTP and SSL
 * addresses, a flag for reusing the HTTP address, exclusion patterns and credentials. Scalar
 * setters notify only on a real change, while the object-valued setters notify on every
 * assignment. Edits made inside an existing ProxyAddress or ProxyCredentials are not forwarded as
 * events of this class, so listeners that need them must subscribe to those objects.
 * ExcludePatternsList turns the comma-separated exclusion text into a trimmed list.
 */
using ConfigurableProxy.Enums;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;

namespace ConfigurableProxy.Entities
{
    public class ProxyConfig : INotifyPropertyChanged
    {
        #region Private attributes

        private ProxyCredentials _proxyCredentials;
        private ConfigType _configType;
        private string _autoConfigUrl;
        private ProxyAddress _httpAddress;
        private ProxyAddress _sSLAddress;
        private bool _useHTTPAdressAsDefault;
        private string _excludePatterns;


        #endregion

        #region Properties

        

        public ProxyCredentials ProxyCredentials
        {
            get { return _proxyCredentials; }
            set { 
                // There is no equality check here, so assigning the same instance still raises
                // ProxyCredentials.
                _proxyCredentials = value;
                NotifyPropertyChanged("ProxyCredentials");}
        }

        public ConfigType ConfigType
        {
            get { return _configType; }
            set { 
                if (_configType != value)
                {
                    _configType = value;
                    NotifyPropertyChanged("ConfigType");
                }
                }
        }

        public string AutoConfigUrl
        {
            get { return _autoConfigUrl; }
            set {
                if (string.Compare(_autoConfigUrl,value) != 0)
                {
                    _autoConfigUrl = value; 
                    NotifyPropertyChanged("AutoConfigUrl");
                }
            }
        }

        public ProxyAddress HTTPAddress
        {
            get { return _httpAddress; }
            set { 
                _httpAddress = value; 
                NotifyPropertyChanged("HTTPAddress");}
        }

        public ProxyAddress SSLAddress
        {
            get { return _sSLAddress; }
            set { 
                _sSLAddress = value; 
                NotifyPropertyChanged("SSLAddress");}
        }

        public bool UseHTTPAdressAsDefault
        {
            get { return _useHTTPAdressAsDefault; }
            set { 
                if (_useHTTPAdressAsDefault != value)
                {
                    _useHTTPAdressAsDefault = value; 
                    NotifyPropertyChanged("UseHTTPAdressAsDefault");
                }
            }
        }

        public string ExcludePatterns
        {
            get { return _excludePatterns; }
            set {
                if (string.Compare(_excludePatterns, value) != 0)
                {
                    _excludePatterns = value;
                    NotifyPropertyChanged("ExcludePatterns");
                }
                
            }
        }

        #endregion

        #region Constructor

        public ProxyConfig()
        {
            ConfigType = ConfigType.SYSTEM;
            AutoConfigUrl = string.Empty;
            // Each address gets its own instance, so the HTTP and SSL addresses start out non-null
            // and independent of each other.
            SSLAddress = new ProxyAddress();
            HTTPAddress = new ProxyAddress();
            UseHTTPAdressAsDefault = false;
            ExcludePatterns = string.Empty;
            ProxyCredentials = new ProxyCredentials();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Splits on commas and trims each entry, returning a fresh list on each call. Empty
        /// entries are kept, so "a.com, b.com," yields "a.com", "b.com" and "". A null or empty
        /// ExcludePatterns gives an empty list, while whitespace-only text gives one empty entry.
        /// </summary>
        public List<string> ExcludePatternsList()
        {
            List<string> list = new List<string>();
            if(!string.IsNullOrEmpty(this.ExcludePatterns))
            {
                list = this.ExcludePatterns.Split(',').ToList();
                list = list.Select(x => x.Trim()).ToList();
            }
            return list;
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes this as the sender along with the given name. Callers must pass the exact
        /// property name string, since bindings match on it.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
